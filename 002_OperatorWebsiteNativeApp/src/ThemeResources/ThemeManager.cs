/*
 * Switches the app's theme. It replaces the application's merged resource dictionaries with the
 * light or dark dictionary from configuration, stores the choice in Settings.SelectedTheme, and
 * then gives the new primary background color to a platform status bar service. LoadTheme is the
 * startup path: when nothing is stored it uses the OS-requested theme, then calls ChangeTheme.
 * ChangeStatusBarColor reads both Settings.SelectedTheme and the "ColorBackgroundPrimary"
 * resource, so it must run after ChangeTheme has set them. Every method logs any exception and
 * does not rethrow it.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ThemeResources {
    public class ThemeManager {

        public static void ChangeTheme(OSAppTheme theme) {
            try {
                var resourceDictionaryCollection = Xamarin.Forms.Application.Current.Resources.MergedDictionaries;
                if (resourceDictionaryCollection != null) {
                    // Clearing first leaves exactly one theme dictionary merged, but it also
                    // removes any other merged dictionaries.
                    resourceDictionaryCollection.Clear();

                    // The raw value is stored, so Unspecified stays Unspecified even though the
                    // light dictionary is loaded for it below.
                    Settings.SelectedTheme = (int)theme;
                    switch (theme) {
                        case OSAppTheme.Light:
                            resourceDictionaryCollection.Add(ConfigHelper.Static.Config.LightTheme);
                            break;
                        case OSAppTheme.Dark:
                            resourceDictionaryCollection.Add(ConfigHelper.Static.Config.DarkTheme);
                            break;
                        default:
                            resourceDictionaryCollection.Add(ConfigHelper.Static.Config.LightTheme);
                            break;
                    }
                }

                // This runs even when the collection was null, in which case it uses whatever
                // SelectedTheme was already stored.
                ChangeStatusBarColor();
            } catch (System.Exception ex) {
                SystemResources.LogError(ex);
            }
        }

        public static void LoadTheme() {
            try {
                // Nothing has been chosen yet, so the OS-requested theme becomes the stored
                // choice.
                if (Settings.SelectedTheme == (int)OSAppTheme.Unspecified) {
                    Settings.SelectedTheme = (int)Xamarin.Forms.Application.Current.RequestedTheme;
                }

                ChangeTheme((OSAppTheme)Settings.SelectedTheme);

                // ChangeTheme already updated the status bar, so this sets the same color a second
                // time.
                ChangeStatusBarColor();
            } catch (System.Exception ex) {
                SystemResources.LogError(ex);
            }
        }

        public static void ChangeStatusBarColor() {
            try {
                var statusBar = DependencyService.Get<IStatusBarStyleManager>();
                if (statusBar == null) {
                    return;
                }

                var theme = (OSAppTheme)Settings.SelectedTheme;
                var color = (Color)Xamarin.Forms.Application.Current.Resources["ColorBackgroundPrimary"];
                // Every theme other than Dark, including Unspecified, is reported as not dark.
                var isDark = theme == OSAppTheme.Dark;

                statusBar.SetColor(color, isDark);
            } catch (System.Exception ex) {
                SystemResources.LogError(ex);
            }
        }
    }
}
