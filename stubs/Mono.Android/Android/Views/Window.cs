// Stand-in for android.view.Window as bound by the Android runtime (Mono.Android): an activity's
// window. No screen exists, so it keeps its flags and status bar colour and look as set.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;

namespace Android.Views
{
    /// <summary>
    /// The top-level window of an activity.
    /// </summary>
    [Register("android/view/Window", DoNotGenerateAcw = true)]
    public class Window : Java.Lang.Object
    {
        private View decorView;

        internal Window(Context context)
        {
            Context = context;
            Attributes = new WindowManagerLayoutParams();
        }

        internal const int ScreenWidth = 1080;
        internal const int ScreenHeight = 2340;

        public Context Context { get; }

        /// <summary>
        /// Pixels that the shown soft keyboard covers at the bottom; 0 while it is hidden.
        /// </summary>
        internal int SoftInputHeight { get; private set; }

        /// <summary>
        /// Shows or hides the soft keyboard over the window, and tells the decor view's layout
        /// listeners as a layout pass would.
        /// </summary>
        internal void SetSoftInputHeight(int height)
        {
            if (SoftInputHeight == height)
                return;
            SoftInputHeight = height;
            DecorView.ViewTreeObserver.DispatchOnGlobalLayout();
        }

        /// <summary>
        /// The window's layout parameters, with its flags.
        /// </summary>
        public WindowManagerLayoutParams Attributes { get; }

        /// <summary>
        /// The top-level view of the window, made on first use.
        /// </summary>
        public View DecorView
        {
            get
            {
                if (decorView == null)
                    decorView = new View(Context) { OwnerWindow = this };
                return decorView;
            }
        }

        /// <summary>
        /// ARGB of the status bar background.
        /// </summary>
        public int StatusBarColor { get; private set; } = unchecked((int)0xFF000000);

        /// <summary>
        /// True when the status bar draws dark icons for a light background.
        /// </summary>
        internal bool LightStatusBars { get; set; }

        public void AddFlags(WindowManagerFlags flags)
        {
            Attributes.Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Attributes.Flags &= ~flags;
        }

        public virtual void SetStatusBarColor(Color color)
        {
            StatusBarColor = color.ToArgb();
        }
    }

    /// <summary>
    /// Layout parameters of a window.
    /// </summary>
    [Register("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
    public class WindowManagerLayoutParams : Java.Lang.Object
    {
        public WindowManagerFlags Flags { get; set; }
    }

    /// <summary>
    /// Window flags.
    /// </summary>
    [Flags]
    public enum WindowManagerFlags
    {
        TranslucentStatus = 0x04000000,
        DrawsSystemBarBackgrounds = unchecked((int)0x80000000)
    }
}
