// Stand-in for the android.content.pm constants as bound by the Android runtime (Mono.Android):
// the values that the app's manifest attributes and permission callbacks use.
namespace Android.Content.PM
{
    /// <summary>
    /// Requested orientation of an activity.
    /// </summary>
    public enum ScreenOrientation
    {
        Portrait = 1
    }

    /// <summary>
    /// How a new start of an activity is handled.
    /// </summary>
    public enum LaunchMode
    {
        SingleTop = 1
    }

    /// <summary>
    /// Result of a permission request.
    /// </summary>
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}
