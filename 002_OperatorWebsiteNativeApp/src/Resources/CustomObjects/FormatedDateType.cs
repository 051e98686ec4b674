/*
 * Four date layouts named after .NET patterns: MMMM is the full month name, MMM the abbreviated
 * one.
 */
namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public enum FormatedDateType
    {
        dd_MMMM_yyyy,
        dd_MMM_yyyy,
        MMMM_dd_yyyy,
        MMM_dd_yyyy
    }
}
