// Stand-in for AndroidX Core's ContextCompat (AndroidX.Core.Content): the namespace that app code
// imports. None of its helpers is used by the app.
using Android.Runtime;

namespace AndroidX.Core.Content
{
    /// <summary>
    /// Context helpers of AndroidX Core.
    /// </summary>
    [Register("androidx/core/content/ContextCompat", DoNotGenerateAcw = true)]
    public class ContextCompat : Java.Lang.Object
    {
        protected ContextCompat()
        {
        }
    }
}
