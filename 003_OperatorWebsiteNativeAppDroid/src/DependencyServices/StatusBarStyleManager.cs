/*
 * Sets the Android status bar color and picks light or dark status bar icons for
 * IStatusBarStyleManager. All work is posted to the main thread, since window changes have to
 * happen there. Below API 21 it does nothing, and errors are logged.
 */
using System;
using System.Threading.Tasks;
using Android.OS;
using AndroidX.Core.View;
using Operator.Website.NativeApp.Droid.DependencyServices;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Xamarin.Essentials;
using Xamarin.Forms;

[assembly: Dependency(typeof(StatusBarStyleManager))]
namespace Operator.Website.NativeApp.Droid.DependencyServices
{
    public class StatusBarStyleManager : IStatusBarStyleManager
    {
        #region Methods

        public void SetColor(System.Drawing.Color color, bool isDarkMode)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    if ((int)Build.VERSION.SdkInt < 21)
                    {
                        return;
                    }

                    var activity = Platform.CurrentActivity;
                    var window = activity.Window;
                    // Drawing system bar backgrounds and clearing translucent status are both
                    // needed for SetStatusBarColor to take effect.
                    window.AddFlags(global::Android.Views.WindowManagerFlags.DrawsSystemBarBackgrounds);
                    window.ClearFlags(global::Android.Views.WindowManagerFlags.TranslucentStatus);

                    if ((int)Build.VERSION.SdkInt >= 23)
                    {
                        // Because the lambda is async, this 50 ms wait does not block the main
                        // thread; the icon style and then the color are applied only after it.
                        await Task.Delay(50);
                        // Light status bars mean dark icons, so they are requested when isDarkMode
                        // is false; this flag exists from API 23.
                        WindowCompat.GetInsetsController(window, window.DecorView).AppearanceLightStatusBars = !isDarkMode;
                    }

                    window.SetStatusBarColor(color.ToPlatformColor());
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        #endregion
    }
}
