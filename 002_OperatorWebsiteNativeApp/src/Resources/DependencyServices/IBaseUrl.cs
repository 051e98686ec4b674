namespace Operator.Website.NativeApp.Resources.DependencyServices
{
    /// <summary>
    /// Base address of the web pages that ship inside the app package.
    /// </summary>
    public interface IBaseUrl
    {
        string Get();
    }
}
