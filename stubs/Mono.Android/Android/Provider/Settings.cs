// Stand-in for android.provider.Settings as bound by the Android runtime (Mono.Android): the
// system settings, of which only the app details screen action is named.
using Android.Runtime;

namespace Android.Provider
{
    /// <summary>
    /// System settings screens.
    /// </summary>
    [Register("android/provider/Settings", DoNotGenerateAcw = true)]
    public sealed class Settings : Java.Lang.Object
    {
        /// <summary>
        /// Intent action of the screen that shows one app's details.
        /// </summary>
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";

        private Settings()
        {
        }
    }
}
