namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// The kind of script PostMessageHelper builds for a web page.
    /// </summary>
    public enum PostMessageEnum
    {
        Language,
        Theme,
        Action,
        Token,
        NavigationBack,
        OpenPage
    }
}
