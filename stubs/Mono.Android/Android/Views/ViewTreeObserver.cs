// Stand-in for android.view.ViewTreeObserver as bound by the Android runtime (Mono.Android): tells
// listeners that the view tree was laid out again (here: when the soft keyboard shows or hides).
using System;
using Android.Runtime;

namespace Android.Views
{
    [Register("android/view/ViewTreeObserver", DoNotGenerateAcw = true)]
    public sealed class ViewTreeObserver : Java.Lang.Object
    {
        public event EventHandler GlobalLayout;

        internal void DispatchOnGlobalLayout()
        {
            GlobalLayout?.Invoke(this, EventArgs.Empty);
        }
    }
}
