// Stand-in for Google Play services' GoogleApiAvailability (Android.Gms.Common). Plain: the
// stand-in device has no Play services, so no error can be resolved by the user and no dialog is
// shown.
using Android.App;
using Android.Runtime;

namespace Android.Gms.Common
{
    /// <summary>
    /// Checks and help for Play services errors.
    /// </summary>
    [Register("com/google/android/gms/common/GoogleApiAvailability", DoNotGenerateAcw = true)]
    public class GoogleApiAvailability : Java.Lang.Object
    {
        private static readonly GoogleApiAvailability instance = new GoogleApiAvailability();

        private GoogleApiAvailability()
        {
        }

        public static GoogleApiAvailability Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Whether the user could fix the error, e.g. by updating Play services; never here.
        /// </summary>
        public virtual bool IsUserResolvableError(int errorCode)
        {
            return false;
        }

        /// <summary>
        /// Shows the dialog for a resolvable error; returns false, as no error is resolvable here.
        /// </summary>
        public virtual bool ShowErrorDialogFragment(Activity activity, int errorCode, int requestCode)
        {
            return false;
        }
    }
}
