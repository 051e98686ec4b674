/*
 * Sets and reads the app's display culture through the Xamarin Community Toolkit
 * LocalizationResourceManager, keeping the chosen language code in Settings.CurrentLanguage.
 * LoadLanguage picks the start-up culture, ChangeLanguage switches and stores it, and GetString
 * reads text in whatever culture is current.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Xamarin.CommunityToolkit.Helpers;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class LanguageHelper
    {
		/// <summary>
		/// Text resource keys named in code, so a key is checked by the compiler.
		/// </summary>
		public enum Keys
		{
			ChangePassword,
			Deposit,
			NotificationSettings,
			PersonalInformation,
			ResponsibleGaming,
			TransactionHistory,
			Withdraw
		}

		/// <summary>
		/// A language the user picked wins. Otherwise a configured default is used, lower-cased,
		/// and with no default the stored current code is used. A code that GetCultureInfo cannot
		/// resolve throws and is only logged, leaving the culture unchanged.
		/// </summary>
		public static void LoadLanguage()
		{
			try
			{
				if (Settings.LanguageIsChanged)
					LocalizationResourceManager.Current.CurrentCulture = CultureInfo.GetCultureInfo(Settings.CurrentLanguage);
				else
				{
					if (string.IsNullOrEmpty(Settings.DefaultLanguage))
						LocalizationResourceManager.Current.CurrentCulture = CultureInfo.GetCultureInfo(Settings.CurrentLanguage);
					else
					{
						LocalizationResourceManager.Current.CurrentCulture = CultureInfo.GetCultureInfo(Settings.DefaultLanguage.ToLower());
					}
				}
			}
			catch (Exception ex)
			{				
				SystemResources.LogError(ex);
			}
		}

		public static void ChangeLanguage(LanguageConfig lang)
		{
			try
			{
				if (lang == null)
					return;

				// The culture is applied before the code is saved, so a code that fails to resolve
				// is never stored.
				LocalizationResourceManager.Current.CurrentCulture = CultureInfo.GetCultureInfo(lang.Alpha2Code);
				Settings.CurrentLanguage = lang.Alpha2Code;
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}
		}

		public static ObservableCollection<LanguageConfig> GetLanguages()
		{
			var languages = ConfigHelper.Static.Config.SupportedLanguages;

			return languages;
		}

		public static LanguageConfig GetCurrentLanguage()
		{
			try
			{
				var languages = ConfigHelper.Static.Config.SupportedLanguages;

				// Matches Alpha2Code exactly, case included, and returns null when no configured
				// language has the stored code.
				var currentLanguage = languages.FirstOrDefault(s => s.Alpha2Code == Settings.CurrentLanguage);

				return currentLanguage;
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}

			return null;
		}

		public static string GetString(string key)
		{
			try
			{
				if (string.IsNullOrEmpty(key))
					return "";

				var value = LocalizationResourceManager.Current.GetValue(key);

				// A missing or empty translation returns the key itself, so GetString("Foo") with
				// no Foo resource yields "Foo".
				return !string.IsNullOrEmpty(value) ? value : key;
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
				return key;
			}
		}		
	}
}
