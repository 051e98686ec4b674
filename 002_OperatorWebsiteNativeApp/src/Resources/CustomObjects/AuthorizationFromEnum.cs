namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// The part of the app that asked the user to sign in.
    /// </summary>
    public enum AuthorizationFromEnum
    {
        Normal,
        Home,
        Sport,
        Live,
        MyBets
    }
}
