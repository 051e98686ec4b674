// Stand-in for the Plugin.Settings library: CrossSettings, the entry point that hands out the settings.
using System;
using System.Threading;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings
{
    /// <summary>
    /// Gives the app's settings. The data folder is chosen when Current is first used: the
    /// OPERATOR_APP_DATA environment variable if set, else LocalApplicationData/OperatorWebsiteNativeApp.
    /// </summary>
    public static class CrossSettings
    {
        static readonly Lazy<ISettings> implementation = new Lazy<ISettings>(() => new SettingsImplementation(), LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// The settings of the app, kept in files under the data folder.
        /// </summary>
        public static ISettings Current => implementation.Value;
    }
}
