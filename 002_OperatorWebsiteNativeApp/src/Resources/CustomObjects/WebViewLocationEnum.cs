namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Keys of the web-view locations in the configuration feed.
    /// </summary>
    public enum WebViewLocationEnum
    {
        AboutUs,
        Rules,
        Register,
        SessionLimitation,
        FinancialLimits,
        ActivityCheck,
        SelfExclusion
    }
}
