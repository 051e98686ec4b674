// Stand-in for android.os.Bundle as bound by the Android runtime (Mono.Android): the saved state
// handed to activity callbacks. The stand-in host starts activities fresh, with no saved state.
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// Saved instance state.
    /// </summary>
    [Register("android/os/Bundle", DoNotGenerateAcw = true)]
    public sealed class Bundle : Java.Lang.Object
    {
        public Bundle()
        {
        }
    }
}
