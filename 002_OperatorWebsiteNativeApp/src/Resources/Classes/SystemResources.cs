/*
 * Shared, change-notifying store for app-wide state: device metrics, session and auth values,
 * sport web view position and tracking IDs. Static helpers for date formatting, Shell navigation,
 * nav-bar URL mapping and Sentry error logging sit beside it. Every static helper works on the
 * static Resources instance, and bindings observe it because each property setter raises
 * PropertyChanged. Navigation keeps a private page list: GoTo appends the current page, GoBack
 * drops the last entry and GoHome clears it, so forward and back calls must pair for the list to
 * follow the Shell stack. Most helpers catch their own exceptions, usually log them through
 * LogError, and return a fallback instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Sentry;
using Xamarin.Essentials;
using Xamarin.Forms;
using Page = Xamarin.Forms.Page;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Each property setter stores the value and raises PropertyChanged without comparing it to the
    /// old value, so assigning the same value still notifies listeners.
    /// </summary>
    public class SystemResources : ObservableObject
    {
        #region "parameters"

        private EnvironmentType _mainEnvironment;
        /// <summary>
        /// Starts at 24 so layouts have a top inset before the real safe-area value is assigned.
        /// </summary>
        private double _safeAreaTopHeight = 24;
        private double _safeAreaBottomHeight;
        private double _deviceHeight;
        private double _deviceWidth;
        private bool _isPopupDialogOpen;
        private object _pageParam;

        private string _sportAuthToken;
        private DateTime _sportAuthTokenSetDate;
        private DateTime? _lastLoginDateTime;
        private DateTime? _realityCheckDueDate;
        private DateTime? _sessionExpirationDate;

        private bool _isOtpOpen;
        private bool _isAuthorized;
        private string _userCookieJson;
        private BalanceObject _currentBalance;
        private AuthorizationFromEnum _authorizationFrom;
        private bool _appIsRunning;
        public static ITransactionTracer LoadHomePageTimeTransaction;
        public static string SentryDeviceTypeTag = "app_type";
        #endregion
        /// <summary>
        /// Starts true, so bindings treat the app as connected until something reports otherwise;
        /// IsGeoLocationGranted below defaults the same way.
        /// </summary>
        private bool _hasInternet = true;
        private bool _keyboardIsVisible = false;
        private bool _isGeoLocationGranted = true;
        private string _currentSportPageUrl;
        private string _currentSportRoute;
        private double _sportWebViewScrollY;
        private string _adjustIDFA;
        private string _adjustAAID;
        /// <summary>
        /// Pages the user navigated away from through GoTo, oldest first; GoBack removes from the
        /// end and GoHome replaces the list with an empty one.
        /// </summary>
        private List<Page> NavigationPages = new List<Xamarin.Forms.Page>();
        /// <summary>
        /// Null until the first GoTo, which the double-tap check in GoTo depends on.
        /// </summary>
        private DateTime? LastTap = null;
        /// <summary>
        /// The single instance all static helpers in this class read and write.
        /// </summary>
        public static SystemResources Resources { get; } = new SystemResources();
        public static OtpHelper Otp { get; } = new OtpHelper();

        public SystemResources()
        {

        }

        public EnvironmentType MainEnvironment
        {
            get => _mainEnvironment;
            set
            {
                _mainEnvironment = value;
                OnPropertyChanged(nameof(MainEnvironment));
            }
        }

        public double SafeAreaTopHeight
        {
            get => _safeAreaTopHeight;
            set
            {
                _safeAreaTopHeight = value;
                OnPropertyChanged(nameof(SafeAreaTopHeight));
            }
        }

        public double SafeAreaBottomHeight
        {
            get => _safeAreaBottomHeight;
            set
            {
                _safeAreaBottomHeight = value;
                OnPropertyChanged(nameof(SafeAreaBottomHeight));
            }
        }

        public double DeviceHeight
        {
            get => _deviceHeight;
            set
            {
                _deviceHeight = value;
                OnPropertyChanged(nameof(DeviceHeight));
            }
        }

        public double DeviceWidth
        {
            get => _deviceWidth;
            set
            {
                _deviceWidth = value;
                OnPropertyChanged(nameof(DeviceWidth));
            }
        }

        public bool IsPopupDialogOpen
        {
            get => _isPopupDialogOpen;
            set
            {
                _isPopupDialogOpen = value;
                OnPropertyChanged(nameof(IsPopupDialogOpen));
            }
        }

        public object PageParam
        {
            get => _pageParam;
            set
            {
                _pageParam = value;
                OnPropertyChanged(nameof(PageParam));
            }
        }

        public string SportAuthToken
        {
            get => _sportAuthToken;
            set
            {
                _sportAuthToken = value;
                OnPropertyChanged(nameof(SportAuthToken));
            }
        }

        public DateTime SportAuthTokenSetDate
        {
            get => _sportAuthTokenSetDate;
            set
            {
                _sportAuthTokenSetDate = value;
                OnPropertyChanged(nameof(SportAuthTokenSetDate));
            }
        }

        public DateTime? LastLoginDateTime
        {
            get => _lastLoginDateTime;
            set
            {
                _lastLoginDateTime = value;
                OnPropertyChanged(nameof(LastLoginDateTime));
            }
        }

        public DateTime? RealityCheckDueDate
        {
            get => _realityCheckDueDate;
            set
            {
                _realityCheckDueDate = value;
                OnPropertyChanged(nameof(RealityCheckDueDate));
            }
        }

        public DateTime? SessionExpirationDate
        {
            get => _sessionExpirationDate;
            set
            {
                _sessionExpirationDate = value;
                OnPropertyChanged(nameof(SessionExpirationDate));
            }
        }

        public bool IsOtpOpen
        {
            get => _isOtpOpen;
            set
            {
                _isOtpOpen = value;
                OnPropertyChanged(nameof(IsOtpOpen));
            }
        }

        public bool HasInternet
        {
            get => _hasInternet;
            set
            {
                _hasInternet = value;
                OnPropertyChanged(nameof(HasInternet));
            }
        }

        public bool IsAuthorized
        {
            get => _isAuthorized;
            set
            {
                _isAuthorized = value;
                OnPropertyChanged(nameof(IsAuthorized));
            }
        }

        public string UserCookieJson
        {
            get => _userCookieJson;
            set
            {
                _userCookieJson = value;
                OnPropertyChanged(nameof(UserCookieJson));
            }
        }

        public BalanceObject CurrentBalance
        {
            get => _currentBalance;
            set
            {
                _currentBalance = value;
                OnPropertyChanged(nameof(CurrentBalance));
            }
        }

        public AuthorizationFromEnum AuthorizationFrom
        {
            get => _authorizationFrom;
            set
            {
                _authorizationFrom = value;
                OnPropertyChanged(nameof(AuthorizationFrom));
            }
        }

        public bool AppIsRunning
        {
            get => _appIsRunning;
            set
            {
                _appIsRunning = value;
                OnPropertyChanged(nameof(AppIsRunning));
            }
        }

        public bool KeyboardIsVisible
        {
            get => _keyboardIsVisible;
            set
            {
                _keyboardIsVisible = value;
                OnPropertyChanged(nameof(KeyboardIsVisible));
            }
        }

        public string CurrentSportPageUrl
        {
            get => _currentSportPageUrl;
            set
            {
                _currentSportPageUrl = value;
                OnPropertyChanged(nameof(CurrentSportPageUrl));
            }
        }

        public string CurrentSportRoute
        {
            get => _currentSportRoute;
            set
            {
                _currentSportRoute = value;
                OnPropertyChanged(nameof(CurrentSportRoute));
            }
        }

        public bool IsGeoLocationGranted
        {
            get => _isGeoLocationGranted;
            set
            {
                _isGeoLocationGranted = value;
                OnPropertyChanged(nameof(IsGeoLocationGranted));
            }
        }

        public double SportWebViewScrollY
        {
            get => _sportWebViewScrollY;
            set
            {
                _sportWebViewScrollY = value;
                OnPropertyChanged(nameof(SportWebViewScrollY));
            }
        }
        /// <summary>
        /// While Settings.IsTrackingAllowed is false, the getter returns the empty GUID string
        /// instead of the stored value; the setter still stores and notifies either way.
        /// </summary>
        public string AdjustIDFA
        {
            get
            {
                if (Settings.IsTrackingAllowed == false)
                    return Guid.Empty.ToString();

                return _adjustIDFA;
            }
            set
            {
                _adjustIDFA = value;
                OnPropertyChanged(nameof(AdjustIDFA));
            }
        }
        public string AdjustAAID 
        { 
            get
            { 
                return _adjustAAID; 
            }
            set 
            { 
                _adjustAAID = value; OnPropertyChanged(nameof(AdjustAAID)); 
            } 
        }

        #region "actions and events"

        /// <summary>
        /// Raised only when RaiseOnBackButtonPressed is called; having no subscribers is allowed
        /// because of the null-conditional invoke.
        /// </summary>
        public event Action OnBackButtonPressed;

        public void RaiseOnBackButtonPressed()
        {
            OnBackButtonPressed?.Invoke();
        }

        /// <summary>
        /// Receives the runtime type of the page that GoBack just left, raised after its navigation
        /// has been awaited.
        /// </summary>
        public event Action<Type> PageClosed;
        public void RaisePageClosed(Type type)
        {
            PageClosed?.Invoke(type);
        }

        #endregion

        #region formatting

        /// <summary>
        /// Pads the day to two digits and takes the month name from GetMonth, so day 5 becomes
        /// "05". A FormatedDateType without a case, or an exception, yields an empty string.
        /// </summary>
        public static string GetFormatedDate(DateTime date, FormatedDateType dateType)
        {
            try
            {
                switch (dateType)
                {
                    case FormatedDateType.dd_MMMM_yyyy:
                        return $"{date.Day.ToString().PadLeft(2, '0')} {GetMonth(date.Month, true)}, {date.Year}";
                    case FormatedDateType.dd_MMM_yyyy:
                        return $"{date.Day.ToString().PadLeft(2, '0')} {GetMonth(date.Month, false)}, {date.Year}";
                    case FormatedDateType.MMMM_dd_yyyy:
                        return $"{GetMonth(date.Month, true)} {date.Day.ToString().PadLeft(2, '0')}, {date.Year}";
                    case FormatedDateType.MMM_dd_yyyy:
                        return $"{GetMonth(date.Month, false)} {date.Day.ToString().PadLeft(2, '0')}, {date.Year}";
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return "";
        }

        /// <summary>
        /// Full names come from LanguageHelper under the keys shown; the short form is the first
        /// three characters of that localized string. A month outside 1–12 returns an empty string.
        /// If a localized name is shorter than three characters, Substring throws, the exception is
        /// logged, and the result is also empty.
        /// </summary>
        public static string GetMonth(int month, bool full)
        {
            try
            {
                switch (month)
                {
                    case 1:
                        return full ? LanguageHelper.GetString("Jenuary") : LanguageHelper.GetString("Jenuary").Substring(0, 3);
                    case 2:
                        return full ? LanguageHelper.GetString("February") : LanguageHelper.GetString("February").Substring(0, 3);
                    case 3:
                        return full ? LanguageHelper.GetString("March") : LanguageHelper.GetString("March").Substring(0, 3);
                    case 4:
                        return full ? LanguageHelper.GetString("April") : LanguageHelper.GetString("April").Substring(0, 3);
                    case 5:
                        return full ? LanguageHelper.GetString("May") : LanguageHelper.GetString("May").Substring(0, 3);
                    case 6:
                        return full ? LanguageHelper.GetString("June") : LanguageHelper.GetString("June").Substring(0, 3);
                    case 7:
                        return full ? LanguageHelper.GetString("July") : LanguageHelper.GetString("July").Substring(0, 3);
                    case 8:
                        return full ? LanguageHelper.GetString("August") : LanguageHelper.GetString("August").Substring(0, 3);
                    case 9:
                        return full ? LanguageHelper.GetString("September") : LanguageHelper.GetString("September").Substring(0, 3);
                    case 10:
                        return full ? LanguageHelper.GetString("Octomber") : LanguageHelper.GetString("Octomber").Substring(0, 3);
                    case 11:
                        return full ? LanguageHelper.GetString("November") : LanguageHelper.GetString("November").Substring(0, 3);
                    case 12:
                        return full ? LanguageHelper.GetString("December") : LanguageHelper.GetString("December").Substring(0, 3);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return "";
        }

        /// <summary>
        /// Upper-cases only the first character and leaves the rest unchanged, so "hello world"
        /// becomes "Hello world". Null or empty input returns string.Empty.
        /// </summary>
        public static string PascalCase(string text)
        {
            try
            {
                if (!string.IsNullOrEmpty(text))
                {
                    var p = text.ToCharArray();
                    p[0] = char.ToUpper(p[0]);
                    return new string(p);
                }
            }
            catch { }

            return string.Empty;
        }

        #endregion

        #region navigation


        /// <summary>
        /// Goes back one Shell level, or to url when one is given. It tells the current page's view
        /// model it is disappearing, pops the tracked page list, and raises PageClosed with the
        /// page type once navigation finishes.
        /// </summary>
        public static async Task GoBack(string url = null)
        {
            try
            {
                //back from current page to previous page
                var page = Shell.Current.CurrentPage;

                if (page.BindingContext != null)
                {
                    // A direct cast, so a binding context that is not a BaseViewModel throws
                    // before any navigation; the catch logs it.
                    BaseViewModel viewModel = (BaseViewModel)page.BindingContext;
                    viewModel.RaiseOnDisappearing();
                }
                // The last tracked page is removed before navigating, so a failed GoToAsync still
                // leaves it out of the list.
                if (Resources.NavigationPages.Count > 0)
                    Resources.NavigationPages.RemoveAt(Resources.NavigationPages.Count - 1); //remove previous page from list
                if (string.IsNullOrEmpty(url))
                    await Shell.Current.GoToAsync("..");
                else
                    await Shell.Current.GoToAsync(url);                
                Resources.RaisePageClosed(page.GetType());
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Raises OnDisappearing on the view model of every tracked page, not only the visible one,
        /// then empties the list and navigates to the absolute MainPage route.
        /// </summary>
        public static async Task GoHome()
        {
            try
            {
                //back from current page to home page
                foreach (var page in Resources.NavigationPages)
                {
                    // A null BindingContext casts to null and is skipped by the null-conditional
                    // call; a non-BaseViewModel context throws and stops the loop.
                    BaseViewModel viewModel = (BaseViewModel)page.BindingContext;
                    viewModel?.RaiseOnDisappearing();
                }
                Resources.NavigationPages = new List<Page>(); //clear pages

                // The "//" prefix makes this an absolute Shell route rather than a push onto the
                // current stack.
                await Shell.Current.GoToAsync($"//MainPage");

            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Calls within 500 ms of the previous accepted call return without navigating. On the
        /// first call LastTap is null, so the subtraction yields null, the comparison is false and
        /// the call passes. PageParam is set before navigation so the target page can read it when
        /// it loads.
        /// </summary>
        public static void GoTo(string url, object param = null)
        {
            try
            {
                //prevent to get button press twice in less than 0.5 sec
                if ((DateTime.Now - Resources.LastTap) <= TimeSpan.FromMilliseconds(500))
                    return;

                Resources.LastTap = DateTime.Now;

                Resources.PageParam = param;
                // Only queues navigation on the main thread and does not wait for it; any
                // exception from GoToAsync is raised inside that lambda, not caught here.
                MainThread.BeginInvokeOnMainThread(async () => await Shell.Current.GoToAsync(url));
                //keep current page because we may need current page to close
                var page = Shell.Current.CurrentPage;
                // The page read here is recorded in NavigationPages, and its view model gets
                // OnAppearing. The cast throws for a binding context that is not a BaseViewModel,
                // after navigation has already been queued and before the page is added to the
                // list.
                if (page.BindingContext != null)
                {
                    BaseViewModel viewModel = (BaseViewModel)page.BindingContext;
                    viewModel.RaiseOnAppearing();
                }
                Resources.NavigationPages.Add(page); //add current page to list                
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Lets code outside the class raise PropertyChanged on the shared instance for any
        /// property name, including computed ones such as AdjustIDFA.
        /// </summary>
        public static void UpdatePropery(string propertyName)
        {
            Resources.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// A non-empty navigateTo wins over openType; an item without a case returns string.Empty.
        /// </summary>
        public static string GetSportPageName(NavBarItemTypeEnum openType, string navigateTo = "")
        {
            if (!string.IsNullOrEmpty(navigateTo))
                return navigateTo;

            switch (openType)
            {
                case NavBarItemTypeEnum.Home:
                    return "OPEN_HOME";
                case NavBarItemTypeEnum.Sport:
                    return "OPEN_SPORTS";
                case NavBarItemTypeEnum.Live:
                    return "OPEN_LIVE";
                case NavBarItemTypeEnum.MyBets:
                    return "OPEN_MYBETS";
                case NavBarItemTypeEnum.Promos:
                    return "OPEN_PROMOS";
            }
            return string.Empty;
        }

        #endregion

        /// <summary>
        /// async void, so callers cannot await it or see failures; errors from loading locations
        /// are only logged.
        /// </summary>
        public static async void SignUp(Type openFrom)
        {
            try
            {
                var locations = await LocalData.GetWebViewLocations();
                // If no Register location exists, item is null and the URL below is just
                // ConfigData.BaseWebUrl.
                WebViewLocationItem item = locations.FirstOrDefault(s => s.WebViewLocationType == WebViewLocationEnum.Register);
                // Passes title, URL and the calling type to WebViewPage as query parameters;
                // GoTo's double-tap guard still applies.
                GoTo($"{nameof(WebViewPage)}?Title={LanguageHelper.GetString("SignUp")}&Url={ConfigData.BaseWebUrl}{item?.Url}&OpenFrom={openFrom}");
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Sends the exception to Sentry and does nothing else, so callers continue after logging.
        /// </summary>
        public static void LogError(Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }


        /// <summary>
        /// Matches by substring in a fixed order and returns the first hit. For example, a URL
        /// containing "/historydetail" maps to MyBets. Null, empty or unmatched URLs give null.
        /// </summary>
        public static NavBarItemTypeEnum? GetNavBarItemFromUrl(string url)
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                    return null;

                if (url.Contains("/home/wrapper/dashboard"))
                    return NavBarItemTypeEnum.Home;
                if (url.Contains("/home/wrapper/sports"))
                    return NavBarItemTypeEnum.Sport;
                if (url.Contains("/home/inplay"))
                    return NavBarItemTypeEnum.Live;
                if (url.Contains("/home/history") || url.Contains("/historydetail"))
                    return NavBarItemTypeEnum.MyBets;
                if (url.Contains("/home/promotions"))
                    return NavBarItemTypeEnum.Promos;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Gives the path that GetNavBarItemFromUrl maps back to the same item; an unlisted value
        /// returns string.Empty.
        /// </summary>
        public static string GetUrlFromNavBarItem(NavBarItemTypeEnum item)
        {
            try
            {
                switch (item)
                {
                    case NavBarItemTypeEnum.Home: return "/home/wrapper/dashboard";
                    case NavBarItemTypeEnum.Sport: return "/home/wrapper/sports";
                    case NavBarItemTypeEnum.Live: return "/home/inplay";
                    case NavBarItemTypeEnum.MyBets: return "/home/history";
                    case NavBarItemTypeEnum.Promos: return "/home/promotions";
                    default: return string.Empty;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// With openInApp true, title is used as a LanguageHelper key and the page opens through
        /// GoTo; otherwise url goes to the system browser.
        /// </summary>
        public static async void OpenWebView(bool openInApp, string url, string title = null)
        {
            try
            {
                if (openInApp)
                {
                    var param = new BasePageParamObject()
                    {
                        Title = LanguageHelper.GetString(title),
                        Url = url
                    };
                    SystemResources.GoTo(nameof(WebViewPage), param);
                }
                else
                {
                    // External launch mode hands the URL to the default browser app instead of an
                    // in-app browser view.
                    await Browser.OpenAsync(url, BrowserLaunchMode.External);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
