/*
 * Stores app preferences as key/value pairs through CrossSettings, using each property's own name
 * as its key. Getters return a fixed default while no value is stored. Setters go through the
 * private Set overloads, which take the key from the calling property's name and then raise
 * OnSettingsChanged with that same name. CurrentLanguage is the only setter with steps of its own.
 */
using System;
using System.Runtime.CompilerServices;
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// The app's stored preferences, kept through CrossSettings. Every setter raises
    /// OnSettingsChanged with the property name, so views and view models can follow a change.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Read on each access rather than cached in a field.
        /// </summary>
        private static ISettings AppSettings => CrossSettings.Current;

        /// <summary>
        /// Handlers receive the changed property's name; as a static event, it keeps its handlers
        /// until they are removed.
        /// </summary>
        public static event Action<string> OnSettingsChanged;

        #region Language and theme

        public static string CurrentLanguage
        {
            // Falls back to "en" until a language is stored.
            get => AppSettings.GetValueOrDefault(nameof(CurrentLanguage), "en");
            // Order matters here: the value is stored, then LanguageIsChanged is set and fires its
            // own change event, and only then does CurrentLanguage fire, so a handler of that
            // second event sees both values already stored.
            set
            {
                AppSettings.AddOrUpdateValue(nameof(CurrentLanguage), value);
                LanguageIsChanged = true;
                // Inside the setter, CallerMemberName supplies "CurrentLanguage" as the name.
                Changed();
            }
        }

        /// <summary>
        /// The language of the configuration feed, used until the user picks one.
        /// </summary>
        public static string DefaultLanguage
        {
            get => AppSettings.GetValueOrDefault(nameof(DefaultLanguage), string.Empty);
            set => Set(value);
        }

        /// <summary>
        /// True once the user has chosen a language; from then on that choice wins over the default.
        /// </summary>
        public static bool LanguageIsChanged
        {
            get => AppSettings.GetValueOrDefault(nameof(LanguageIsChanged), false);
            set => Set(value);
        }

        /// <summary>
        /// An OSAppTheme value: 0 follows the system, 1 light, 2 dark.
        /// </summary>
        public static int SelectedTheme
        {
            get => AppSettings.GetValueOrDefault(nameof(SelectedTheme), 0);
            set => Set(value);
        }

        #endregion

        #region Start and tracking

        public static bool IsFirstLoad
        {
            // Starts as true and stays true until something stores false.
            get => AppSettings.GetValueOrDefault(nameof(IsFirstLoad), true);
            set => Set(value);
        }

        public static bool IsTrackingModalShowed
        {
            get => AppSettings.GetValueOrDefault(nameof(IsTrackingModalShowed), false);
            set => Set(value);
        }

        public static bool IsTrackingAllowed
        {
            get => AppSettings.GetValueOrDefault(nameof(IsTrackingAllowed), false);
            set => Set(value);
        }

        public static string PushToken
        {
            get => AppSettings.GetValueOrDefault(nameof(PushToken), string.Empty);
            set => Set(value);
        }

        #endregion

        #region User

        /// <summary>
        /// 0 not asked yet, 1 on, 2 off.
        /// </summary>
        public static int BiometricAuthentication
        {
            get => AppSettings.GetValueOrDefault(nameof(BiometricAuthentication), 0);
            set => Set(value);
        }

        public static bool ShowBalanceAmount
        {
            get => AppSettings.GetValueOrDefault(nameof(ShowBalanceAmount), true);
            set => Set(value);
        }

        public static int UserCurrencyId
        {
            get => AppSettings.GetValueOrDefault(nameof(UserCurrencyId), 0);
            set => Set(value);
        }

        #endregion

        #region From the configuration feed

        public static int OtpLength
        {
            // 6 here and 18 below are the defaults returned until the configuration feed stores
            // its own values.
            get => AppSettings.GetValueOrDefault(nameof(OtpLength), 6);
            set => Set(value);
        }

        public static int MinAgeForRegistration
        {
            get => AppSettings.GetValueOrDefault(nameof(MinAgeForRegistration), 18);
            set => Set(value);
        }

        public static bool UserCanChangeAddress
        {
            get => AppSettings.GetValueOrDefault(nameof(UserCanChangeAddress), false);
            set => Set(value);
        }

        public static bool UserCanChangeEmail
        {
            get => AppSettings.GetValueOrDefault(nameof(UserCanChangeEmail), false);
            set => Set(value);
        }

        public static bool UserCanChangeMobile
        {
            get => AppSettings.GetValueOrDefault(nameof(UserCanChangeMobile), false);
            set => Set(value);
        }

        public static bool UserCanChangeCurrency
        {
            get => AppSettings.GetValueOrDefault(nameof(UserCanChangeCurrency), false);
            set => Set(value);
        }

        #endregion

        /// <summary>
        /// The key comes from CallerMemberName, which inside a property setter is the property's
        /// name, the same string the getter reads with nameof; called from anywhere else without a
        /// name, the value would be stored under the caller's name. The overload is chosen by the
        /// value's static type, so each property stores its own kind of value.
        /// </summary>
        private static void Set(string value, [CallerMemberName] string name = "")
        {
            AppSettings.AddOrUpdateValue(name, value);
            Changed(name);
        }

        private static void Set(bool value, [CallerMemberName] string name = "")
        {
            AppSettings.AddOrUpdateValue(name, value);
            Changed(name);
        }

        private static void Set(int value, [CallerMemberName] string name = "")
        {
            AppSettings.AddOrUpdateValue(name, value);
            Changed(name);
        }

        /// <summary>
        /// Without an argument, the name is the calling member's, so both the Set overloads and the
        /// CurrentLanguage setter report the property name.
        /// </summary>
        private static void Changed([CallerMemberName] string name = "")
        {
            OnSettingsChanged?.Invoke(name);
        }
    }
}
