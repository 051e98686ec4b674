/*
 * Backs a settings and links screen. It exposes bindable state for language, theme, biometric
 * login and tracking consent, loads footer link data from an embedded JSON resource, and offers
 * commands that open in-app web views, switch nav bar tabs through MessagingCenter, or open
 * external apps and store pages. The constructor sets up the theme flag, biometric state and
 * language list, then subscribes to Settings.OnSettingsChanged so a language change reloads the
 * footer and the localized biometric label. Persistent values live in Resources.Classes.Settings.
 * Every command, and each private method except GetUrlFromLinkItem, catches exceptions and passes
 * them to SystemResources.LogError.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ThemeResources;
using Plugin.Fingerprint.Abstractions;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;

namespace Operator.Website.NativeApp.ViewModels
{
    public class MoreViewModel : BaseViewModel
    {
        #region Private Fields

        /// <summary>
        /// Built by LoadLanguages. There is one item per language from LanguageHelper.GetLanguages,
        /// and at most the item matching Settings.CurrentLanguage starts with IsSelected true.
        /// </summary>
        private ObservableCollection<CustomSegmentedControlItem> _languageList;
        private CustomSegmentedControlItem _selectedLanguage;
        private bool _isDarkTheme;
        private bool _isBiometricAuthActive;
        /// <summary>
        /// Set to false by SetBiometrics when the device reports neither face nor fingerprint
        /// authentication, so the view can disable the biometric switch.
        /// </summary>
        private bool _isBiometricAuthEnabled;
        private string _biometricText;
        /// <summary>
        /// Holds the footer data read from the embedded JSON. It is null until LoadRenvavexFooter
        /// succeeds, and GetUrlFromLinkItem depends on it for any link with a nonzero baseUrlId.
        /// </summary>
        private SolmeDexFooterObject _solmeDexFooter;

        #endregion

        #region Constructors

        public MoreViewModel()
        {
            try
            {
                // SelectedTheme is stored as an int, so it is compared with OSAppTheme.Dark cast
                // to int; any other stored value, including Light or Unspecified, leaves the dark
                // switch off.
                IsDarkTheme = Resources.Classes.Settings.SelectedTheme == (int)OSAppTheme.Dark;
                SetBiometrics();
                // LoadLanguages assigns SelectedLanguage, whose setter runs ChangeLanguage. That
                // call is harmless here because the chosen item already equals
                // Settings.CurrentLanguage, so no language change is triggered.
                LoadLanguages();

                // The handler receives the changed setting's name and only reacts to
                // CurrentLanguage. It reassigns SolmeDexFooter, which raises PropertyChanged for
                // it, and re-reads BiometricText through LanguageHelper in the new language.
                Resources.Classes.Settings.OnSettingsChanged += (name) =>
                {
                    if (name == nameof(Resources.Classes.Settings.CurrentLanguage))
                    {
                        LoadRenvavexFooter();
                        SetBiometrics();
                    }
                };

                // The footer is loaded last, after the subscription, so the first SolmeDexFooter
                // value is already in place before the view reads it.
                LoadRenvavexFooter();
            }
            catch (Exception ex)
            {
                Resources.Classes.SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Public Properties

        public ObservableCollection<CustomSegmentedControlItem> LanguageList
        {
            get { return _languageList; }
            set
            {
                _languageList = value;
                OnPropertyChanged();
            }
        }

        public CustomSegmentedControlItem SelectedLanguage
        {
            get { return _selectedLanguage; }
            set
            {
                _selectedLanguage = value;
                OnPropertyChanged();
                // Every assignment, including a null from LoadLanguages when no item is selected,
                // goes through ChangeLanguage; that method returns early on null and skips the
                // switch when the language is already current.
                ChangeLanguage();
            }
        }

        public bool IsDarkTheme
        {
            get => _isDarkTheme;
            set
            {
                _isDarkTheme = value;
                OnPropertyChanged();
            }
        }

        public bool IsBiometricAuthActive
        {
            get => _isBiometricAuthActive;
            set
            {
                _isBiometricAuthActive = value;
                OnPropertyChanged();
            }
        }

        public bool IsBiometricAuthEnabled
        {
            get => _isBiometricAuthEnabled;
            set
            {
                _isBiometricAuthEnabled = value;
                OnPropertyChanged();
            }
        }

        public string BiometricText
        {
            get => _biometricText;
            set
            {
                _biometricText = value;
                OnPropertyChanged();
            }
        }

        public SolmeDexFooterObject SolmeDexFooter
        {
            get => _solmeDexFooter;
            set
            {
                _solmeDexFooter = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This value is not kept in a field; it is read from and written to
        /// Settings.IsTrackingAllowed, so the setter persists the switch state immediately.
        /// </summary>
        public bool AllowTraking
        {
            get => Resources.Classes.Settings.IsTrackingAllowed;
            set
            {
                Resources.Classes.Settings.IsTrackingAllowed = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Maps each active language to a segmented-control item. TextKey is the PascalCase form of
        /// the three-letter code and UniqueId is the two-letter code. Selection is decided by
        /// comparing the two-letter code with Settings.CurrentLanguage.
        /// </summary>
        private void LoadLanguages()
        {
            try
            {
                var activeLanguages = LanguageHelper.GetLanguages();
                LanguageList = activeLanguages.Select(s => new CustomSegmentedControlItem
                {
                    TextKey = s.Alpha3Code.PascalCase(),
                    UniqueId = s.Alpha2Code,
                    IsSelected = Resources.Classes.Settings.CurrentLanguage == s.Alpha2Code
                }).ToObservable();
                // If no language matches CurrentLanguage, FirstOrDefault yields null and no
                // segment is selected.
                SelectedLanguage = LanguageList.FirstOrDefault(s => s.IsSelected);
            }
            catch (Exception ex)
            {
                Resources.Classes.SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Resolves the selected segment back to a language and switches to it only if it differs
        /// from the current one. Calling LanguageHelper.ChangeLanguage is what later fires
        /// OnSettingsChanged for CurrentLanguage.
        /// </summary>
        private void ChangeLanguage()
        {
            try
            {
                if (SelectedLanguage == null)
                    return;

                var activeLanguages = LanguageHelper.GetLanguages();
                // The lookup lowercases both sides, so a TextKey that differs from Alpha3Code only
                // in letter case still matches. For example, a TextKey that is the PascalCase form
                // of a lowercase code matches that code.
                var selectedLanguage = activeLanguages
                    .FirstOrDefault(s => s.Alpha3Code.ToLower() == SelectedLanguage.TextKey.ToLower());
                // This guard stops the constructor's initial SelectedLanguage assignment, and any
                // reselection of the same segment, from re-applying the current language.
                if (Resources.Classes.Settings.CurrentLanguage != selectedLanguage.Alpha2Code)
                {
                    LanguageHelper.ChangeLanguage(selectedLanguage);
                }
            }
            catch (Exception ex)
            {
                Resources.Classes.SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// This is async void, so callers do not wait for it. IsBiometricAuthActive and
        /// IsBiometricAuthEnabled are set synchronously, while BiometricText is filled in only
        /// after BiometricType completes.
        /// </summary>
        private async void SetBiometrics()
        {
            try
            {
                // The stored flag uses 1 for on and 2 for off (see BiometricAuthCommand), so any
                // value other than 1, such as 0 or 2, shows the switch as off.
                IsBiometricAuthActive = Resources.Classes.Settings.BiometricAuthentication == 1;
                // This is reset to true on every call so that a previous false does not stick;
                // only the unrecognized-type branch below turns it off again.
                IsBiometricAuthEnabled = true;
                AuthenticationType bioType = await BiometricHelper.BiometricType();
                if (bioType == AuthenticationType.Face)
                    BiometricText = LanguageHelper.GetString("FaceID");
                else if (bioType == AuthenticationType.Fingerprint)
                    BiometricText = LanguageHelper.GetString("TouchID");
                else
                {
                    // A type that is neither Face nor Fingerprint gets the generic label and
                    // disables the switch.
                    BiometricText = LanguageHelper.GetString("FaceIDTouchID");
                    IsBiometricAuthEnabled = false;
                }
            }
            catch (Exception ex)
            {
                Resources.Classes.SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Reads the footer JSON compiled into the same assembly as MainPage. The resource name is
        /// the assembly's short name followed by the fixed path, so for an assembly named A the
        /// name is "A.Resources.Configs.Renvavex_Footer.json".
        /// </summary>
        private void LoadRenvavexFooter()
        {
            try
            {
                var assembly = typeof(MainPage).GetTypeInfo().Assembly;
                // GetManifestResourceStream returns null when no resource has that name. The
                // StreamReader constructor then throws ArgumentNullException, the catch logs it,
                // and SolmeDexFooter keeps its previous value.
                Stream stream = assembly.GetManifestResourceStream($"{assembly.GetName().Name}" + ".Resources.Configs.Renvavex_Footer.json");
                using (var reader = new StreamReader(stream))
                {
                    // The Error handler marks each deserialization error as handled, so Json.NET
                    // skips a malformed member and still returns the rest of the object instead of
                    // throwing.
                    SolmeDexFooter = JsonConvert.DeserializeObject<SolmeDexFooterObject>(reader.ReadToEnd(), new JsonSerializerSettings
                    {
                        Error = (sender, error) => error.ErrorContext.Handled = true
                    });
                }
            }
            catch (Exception ex)
            {
                Resources.Classes.SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Builds the target URL for a footer link. A baseUrlId of 0 means the link is used as it
        /// stands. Otherwise the link is appended to the base URL with that id, using the prod or
        /// stg value for the current MainEnvironment.
        /// </summary>
        private string GetUrlFromLinkItem(LinkItem linkItem)
        {
            if (linkItem.baseUrlId == 0)
                return linkItem.link;
            else
            {
                // Example: baseUrlId 3 matches the entry with id 3. In Production the result is
                // that entry's prod value followed by link; in Development it is the stg value
                // followed by link.
                var baseUrl = SolmeDexFooter.baseUrls.FirstOrDefault(s => s.id == linkItem.baseUrlId);
                if (baseUrl != null)
                {
                    if (SystemResources.Resources.MainEnvironment == EnvironmentType.Production)
                    {
                        return baseUrl.prod + linkItem.link;
                    }
                    else if (SystemResources.Resources.MainEnvironment == EnvironmentType.Development)
                    {
                        return baseUrl.stg + linkItem.link;
                    }
                }
                // The method falls back to an empty string when no base URL has the id, or when
                // MainEnvironment is neither Production nor Development.
                return "";
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read of this property, like every command property below, creates a new Command
        /// instance. The command reads IsDarkTheme, which the view is expected to have already
        /// updated, and applies that theme.
        /// </summary>
        public Command DarkThemeToggledCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        if (IsDarkTheme)
                            ThemeManager.ChangeTheme(OSAppTheme.Dark);
                        else
                            ThemeManager.ChangeTheme(OSAppTheme.Light);

                        // After the theme is applied, SetBiometrics runs again, which re-reads the
                        // stored biometric flag and reloads BiometricText.
                        SetBiometrics();
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        /// <summary>
        /// This runs the biometric prompt for the switch's current IsBiometricAuthActive value. On
        /// success that value is stored as 1 or 2. On failure the flag is inverted, undoing the
        /// value set before the command ran.
        /// </summary>
        public Command BiometricAuthCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        var bio = await BiometricHelper.BiometricAuthenticate();
                        // On a successful prompt, the current switch state is persisted without
                        // being changed.
                        if (bio.Authenticated)
                            Resources.Classes.Settings.BiometricAuthentication = IsBiometricAuthActive ? 1 : 2;
                        else if (bio.Status == FingerprintAuthenticationResultStatus.Denied)
                        {
                            // When access is denied, the user may choose to open the app's system
                            // settings through the platform IAppSettings service. The
                            // null-conditional call does nothing when no implementation is
                            // registered.
                            bool accessToSettings = await AlertHelper.ShowConfirmationAsync(LanguageHelper.GetString("BiometricAuthorizationIsDenide"), "Yes", "No");
                            if (accessToSettings)
                                DependencyService.Get<IAppSettings>()?.OpenAppSettings();

                            // On denial the switch is flipped back and the reverted state is
                            // persisted.
                            IsBiometricAuthActive = !IsBiometricAuthActive;
                            Resources.Classes.Settings.BiometricAuthentication = IsBiometricAuthActive ? 1 : 2;
                        }
                        else if (bio.Status == FingerprintAuthenticationResultStatus.NotAvailable)
                        {
                            bool accessToSettings = await AlertHelper.ShowConfirmationAsync(LanguageHelper.GetString("BiometricAuthorizationIsNotAvailable"), "Yes", "No");
                            if (accessToSettings)
                                DependencyService.Get<IAppSettings>()?.OpenAppSettings();

                            // Unlike the denied branch, this branch reverts only the on-screen
                            // flag and does not write Settings.BiometricAuthentication.
                            IsBiometricAuthActive = !IsBiometricAuthActive;
                        }
                        else
                        {
                            // Any other status, such as a cancelled prompt, reverts the switch and
                            // persists the reverted state.
                            IsBiometricAuthActive = !IsBiometricAuthActive;
                            Resources.Classes.Settings.BiometricAuthentication = IsBiometricAuthActive ? 1 : 2;
                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command PromoCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Navigation is left to whatever subscribes to NavBarItemClick: the
                        // message selects the Promos tab with an empty path.
                        MessagingCenter.Send(new MessagingCenterEventArgs.NavBarItemClick(NavBarItemTypeEnum.Promos, ""), MessagingCenterProperty.NavBarItemClick);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command FAQCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // The FAQ address comes from SolmeDexStaticData for UrlType.FAQ and is
                        // shown under the localized "Faq" title.
                        var param = new BasePageParamObject
                        {
                            Title = LanguageHelper.GetString("Faq"),
                            Url = SolmeDexStaticData.GetUrl(UrlType.FAQ),
                        };
                        SystemResources.GoTo("WebViewPage", param);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command AboutUsCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Looks up the AboutUs entry among the stored web view locations. If none
                        // exists, the command does nothing.
                        var locations = await LocalData.GetWebViewLocations();
                        var item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.AboutUs);
                        // The title and the URL (BaseWebUrl followed by the location's relative
                        // Url) are passed in the route's query string, not in a parameter object,
                        // and the object argument is null.
                        if (item != null)
                            SystemResources.GoTo($"WebViewPage?Title=" +
                            $"{LanguageHelper.GetString("AboutUs") }&Url={ConfigData.BaseWebUrl + item.Url}", null);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command ContactUsCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // This opens the contact page through OpenWebView instead of GoTo. The
                        // leading true and the trailing null are passed straight through to
                        // SystemResources.
                        SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.ContactUs), null);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command RulesCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // This mirrors AboutUsCommand for the Rules location. If there is no Rules
                        // entry, no navigation happens.
                        var locations = await LocalData.GetWebViewLocations();
                        var item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.Rules);
                        if (item != null)
                            SystemResources.GoTo($"WebViewPage?Title=" +
                                $"{LanguageHelper.GetString("Rules") }&Url={ConfigData.BaseWebUrl + item.Url}", null);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command SocialNetworkCommand
        {
            get
            {
                // Expects a LinkItem parameter and ignores anything else. It first tries to open a
                // native app through a custom URI scheme chosen by a keyword in the link, then
                // falls back to the browser.
                return new Command(async (item) =>
                {
                    try
                    {
                        if (item is LinkItem link)
                        {
                            bool result = false;
                            if (link.link.Contains("twitter"))
                            {
                                // Launcher.TryOpenAsync returns false when no installed app
                                // handles the scheme, which leaves result false so the browser
                                // fallback runs.
                                result = await Launcher.TryOpenAsync(new Uri("twitter://user?username=renvavex_sport"));
                            }
                            else if (link.link.Contains("instagram"))
                            {
                                result = await Launcher.TryOpenAsync(new Uri("instagram://user?username=renvavex_sport"));
                            }

                            // Links that contain neither keyword never set result, so they always
                            // open in the browser.
                            if (!result)
                                await Browser.OpenAsync(link.link);

                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command LegalTermsItemCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        if (item is LinkItem linkItem)
                        {
                            // A link flagged redirectInSports is sent to the Home tab with the
                            // link as its path, and no web view is opened.
                            if (linkItem.redirectInSports)
                            {
                                MessagingCenter.Send(new MessagingCenterEventArgs.NavBarItemClick(NavBarItemTypeEnum.Home, linkItem.link), MessagingCenterProperty.NavBarItemClick);
                            }
                            else
                            {
                                var param = new BasePageParamObject
                                {
                                    Title = LanguageHelper.GetString(linkItem.name),
                                    Url = GetUrlFromLinkItem(linkItem),
                                };
                                SystemResources.GoTo("WebViewPage", param);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command LegalImageItemCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // A LegalImage's link is opened directly in a web view with no title. The
                        // URL is not resolved through GetUrlFromLinkItem.
                        if (item is LegalImage linkItem)
                        {
                            var param = new BasePageParamObject
                            {
                                Url = linkItem.link,
                            };
                            SystemResources.GoTo("WebViewPage", param);
                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command ContactInfoCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // A Contactinfo wraps a LinkItem, whose name and URL are resolved the same
                        // way as in LegalTermsItemCommand.
                        if (item is Contactinfo linkItem)
                        {
                            var param = new BasePageParamObject
                            {
                                Title = LanguageHelper.GetString(linkItem.linkItem.name),
                                Url = GetUrlFromLinkItem(linkItem.linkItem)
                            };
                            SystemResources.GoTo("WebViewPage", param);
                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command StatisticsCommand
        {
            get
            {
                // The command parameter is ignored; it always opens the fixed statistics page
                // under the localized title.
                return new Command(async (item) =>
                {
                    try
                    {
                        var param = new BasePageParamObject
                        {
                            Title = LanguageHelper.GetString("Statistics"),
                            Url = "https://s5.sir.sportradar.com/renvavex/en"
                        };
                        SystemResources.GoTo("WebViewPage", param);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command DraftsCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // Switches to the MyBets tab with the drafts history path. The parameter
                        // is unused.
                        MessagingCenter.Send(new MessagingCenterEventArgs.NavBarItemClick(NavBarItemTypeEnum.MyBets, "/home/history/drafts"), MessagingCenterProperty.NavBarItemClick);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command LivescoreCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // The page name and relative URL come from the loaded config's
                        // MenuLivescore entry. The URL is prefixed with BaseWebUrl, and the page
                        // name chooses the destination instead of a fixed WebViewPage.
                        var livescore = ConfigHelper.Static.Config.MenuLivescore;
                        var param = new BasePageParamObject
                        {
                            Title = LanguageHelper.GetString("Livescore"),
                            Url = ConfigData.BaseWebUrl + livescore.Url,
                        };
                        SystemResources.GoTo(livescore.Page, param);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command FavoritesCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // Switches to the Home tab with the shortlist path, which the message's
                        // subscriber interprets.
                        MessagingCenter.Send(new MessagingCenterEventArgs.NavBarItemClick(NavBarItemTypeEnum.Home, "/home/shortlist"), MessagingCenterProperty.NavBarItemClick);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command RenvavexBannerCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        // IsIos, from the base view model, chooses between the iOS and Android
                        // store listings. BrowserLaunchMode.External opens the listing outside the
                        // app.
                        if (IsIos)
                            await Browser.OpenAsync("https://apps.apple.com/fr/app/renvavex-fr-pari-hippique-turf/id369344998", BrowserLaunchMode.External);
                        else
                            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=fr.renvavex.hippique", BrowserLaunchMode.External);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command RenvavexPokerBannerCommand
        {
            get
            {
                return new Command(async (item) =>
                {
                    try
                    {
                        // Uses the same platform split as RenvavexBannerCommand for a different
                        // pair of store listings.
                        if (IsIos)
                            await Browser.OpenAsync("https://apps.apple.com/fr/app/renvavex-poker-spins-et-cash-game/id662106709", BrowserLaunchMode.External);
                        else
                            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=fr.renvavex.poker", BrowserLaunchMode.External);
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }
        public Command AnjTextCommand
        {
            get
            {
                return new Command((item) =>
                {
                    try
                    {
                        // The bound parameter is used as the web view URL only when it is a
                        // string; other parameters are ignored.
                        if (item is string link)
                        {
                            var param = new BasePageParamObject { Url = link };
                            SystemResources.GoTo("WebViewPage", param);
                        }
                    }
                    catch (Exception ex)
                    {
                        Resources.Classes.SystemResources.LogError(ex);
                    }
                });
            }
        }


        #endregion
    }
}
