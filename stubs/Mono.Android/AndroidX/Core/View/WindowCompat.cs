// Stand-in for AndroidX Core's WindowCompat and WindowInsetsControllerCompat (AndroidX.Core.View):
// the status bar look of a window, kept on the window since no screen exists.
using System;
using Android.Runtime;
using Android.Views;

namespace AndroidX.Core.View
{
    /// <summary>
    /// Window helpers of AndroidX Core.
    /// </summary>
    [Register("androidx/core/view/WindowCompat", DoNotGenerateAcw = true)]
    public class WindowCompat : Java.Lang.Object
    {
        private WindowCompat()
        {
        }

        /// <summary>
        /// The controller of the window's system bars.
        /// </summary>
        public static WindowInsetsControllerCompat GetInsetsController(Window window, Android.Views.View view)
        {
            if (window == null)
                throw new ArgumentNullException(nameof(window));
            return new WindowInsetsControllerCompat(window, view);
        }
    }

    /// <summary>
    /// Controls the look of a window's system bars.
    /// </summary>
    [Register("androidx/core/view/WindowInsetsControllerCompat", DoNotGenerateAcw = true)]
    public sealed class WindowInsetsControllerCompat : Java.Lang.Object
    {
        private readonly Window window;

        public WindowInsetsControllerCompat(Window window, Android.Views.View view)
        {
            this.window = window ?? throw new ArgumentNullException(nameof(window));
        }

        /// <summary>
        /// True for dark status bar icons on a light background.
        /// </summary>
        public bool AppearanceLightStatusBars
        {
            get { return window.LightStatusBars; }
            set { window.LightStatusBars = value; }
        }
    }
}
