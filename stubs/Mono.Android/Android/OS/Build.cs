// Stand-in for android.os.Build as bound by the Android runtime (Mono.Android): the stand-in
// device's system version. The device reports API level 33.
using Android.Runtime;

namespace Android.OS
{
    /// <summary>
    /// Facts about the device build.
    /// </summary>
    [Register("android/os/Build", DoNotGenerateAcw = true)]
    public class Build : Java.Lang.Object
    {
        /// <summary>
        /// The system version; app code compares SdkInt with API levels.
        /// </summary>
        [Register("android/os/Build$VERSION", DoNotGenerateAcw = true)]
        public class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt
            {
                get { return BuildVersionCodes.Tiramisu; }
            }
        }
    }

    /// <summary>
    /// API levels by name; only the stand-in device's own level is listed.
    /// </summary>
    public enum BuildVersionCodes
    {
        Tiramisu = 33
    }
}
