/*
 * Checks two Android services of the app on the running device: a theme change through
 * ThemeManager must recolour the status bar, and showing or hiding the soft keyboard must update
 * SystemResources' KeyboardIsVisible flag. Both tests first wait for StartCompleted and then act
 * and read on the UI thread through app.Ui.
 */
using Android.Content;
using Android.Views.InputMethods;
using AndroidX.Core.View;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.ThemeResources;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class AndroidServicesTests
    {
        private readonly AppFixture app;

        public AndroidServicesTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task ThemeChangeColoursTheStatusBarThroughTheAndroidService()
        {
            await app.StartCompleted();
            var window = app.Device.Activity.Window;
            var before = await app.Ui(() => Settings.SelectedTheme);
            try
            {
                foreach (var theme in new[] { OSAppTheme.Dark, OSAppTheme.Light })
                {
                    await app.Ui(() => ThemeManager.ChangeTheme(theme));
                    // The theme's primary background, converted so its ARGB value can be compared
                    // with the window's status bar colour.
                    System.Drawing.Color background = await app.Ui(() => (Color)Application.Current.Resources["ColorBackgroundPrimary"]);
                    // Polled until both hold; the light-status-bar appearance must be on for the
                    // Light theme and off for Dark.
                    await app.WaitFor(() => window.StatusBarColor == background.ToArgb()
                        && WindowCompat.GetInsetsController(window, window.DecorView).AppearanceLightStatusBars == (theme == OSAppTheme.Light),
                        "the " + theme + " status bar");
                }
            }
            finally
            {
                // Puts back the theme selected before the test, even when a check fails.
                await app.Ui(() => ThemeManager.ChangeTheme((OSAppTheme)before));
            }
        }

        [Fact]
        public async Task KeyboardShownAndHiddenIsToldToTheApp()
        {
            await app.StartCompleted();
            var activity = app.Device.Activity;
            var keyboard = (InputMethodManager)activity.GetSystemService(Context.InputMethodService);

            await app.Ui(() => keyboard.ShowSoftInput(activity.Window.DecorView, ShowFlags.Implicit));
            // Read without waiting, so the flag must already be set by the time the next UI-thread
            // call runs.
            Assert.True(await app.Ui(() => SystemResources.Resources.KeyboardIsVisible));
            await app.Ui(() => keyboard.HideSoftInputFromWindow(activity.Window.DecorView, HideSoftInputFlags.None));
            Assert.False(await app.Ui(() => SystemResources.Resources.KeyboardIsVisible));
        }
    }
}
