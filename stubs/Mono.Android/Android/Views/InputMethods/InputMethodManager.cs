// Stand-in for android.view.inputmethod.InputMethodManager as bound by the Android runtime
// (Mono.Android): the soft keyboard. Showing it covers the lower part of the activity's window.
using Android.App;
using Android.Runtime;

namespace Android.Views.InputMethods
{
    [Register("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
    public sealed class InputMethodManager : Java.Lang.Object
    {
        /// <summary>
        /// Height in pixels of the stand-in keyboard.
        /// </summary>
        public const int KeyboardHeight = 840;

        /// <summary>
        /// Shows the keyboard over the window of the view's activity.
        /// </summary>
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            if (!(view?.Context is Activity activity))
                return false;
            activity.Window.SetSoftInputHeight(KeyboardHeight);
            return true;
        }

        /// <summary>
        /// Hides the keyboard over the window of the view's activity.
        /// </summary>
        public bool HideSoftInputFromWindow(View view, HideSoftInputFlags flags)
        {
            if (!(view?.Context is Activity activity))
                return false;
            activity.Window.SetSoftInputHeight(0);
            return true;
        }
    }

    public enum ShowFlags
    {
        Implicit = 1,
        Forced = 2
    }

    public enum HideSoftInputFlags
    {
        None = 0,
        ImplicitOnly = 1,
        NotAlways = 2
    }
}
