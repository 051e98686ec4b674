namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// The verification step a KycActionResult comes from.
    /// </summary>
    public enum KycPageTypeEnum
    {
        PersonalDetail,
        Address,
        Document,
        Email,
        EmailSent,
        Phone
    }
}
