// Stand-in for the support library's ContextCompat (Android.Support.V4.Content): the namespace that
// app code imports. None of its helpers is used by the app.
using Android.Runtime;

namespace Android.Support.V4.Content
{
    /// <summary>
    /// Context helpers of the support library.
    /// </summary>
    [Register("android/support/v4/content/ContextCompat", DoNotGenerateAcw = true)]
    public class ContextCompat : Java.Lang.Object
    {
        protected ContextCompat()
        {
        }
    }
}
