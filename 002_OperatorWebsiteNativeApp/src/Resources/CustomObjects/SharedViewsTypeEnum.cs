namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Which screen a shared view is placed on.
    /// </summary>
    public enum SharedViewsTypeEnum
    {
        Profile,
        Kyc
    }
}
