// Stand-in for Google Play services' CommonStatusCodes (Android.Gms.Common.Apis): the class that
// app code imports statically. None of its codes is used by the app.
using Android.Runtime;

namespace Android.Gms.Common.Apis
{
    /// <summary>
    /// Status codes shared by the Play services APIs.
    /// </summary>
    [Register("com/google/android/gms/common/api/CommonStatusCodes", DoNotGenerateAcw = true)]
    public class CommonStatusCodes : Java.Lang.Object
    {
        protected CommonStatusCodes()
        {
        }
    }
}
