/*
 * The kind of alert, one of five values.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public enum AlertTypeEnum
    {
        Normal,
        Success,
        Error,
        Confirmation,
        NoClose
    }
}
