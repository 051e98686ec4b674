namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Place of an item in a grouped list, which decides its rounded corners.
    /// </summary>
    public enum CustomItemPositionEnum
    {
        Alone,
        First,
        Middle,
        Last
    }
}
