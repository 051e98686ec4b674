namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Actions sent to the web pages by name; the member name is the wire value.
    /// </summary>
    public enum PostMessageTypeNume
    {
        logout
    }
}
