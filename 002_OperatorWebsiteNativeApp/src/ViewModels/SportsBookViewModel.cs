/*
 * Hosts a locally bundled sportsbook page in a web view and keeps it in step with the native app.
 * Native-to-web traffic is script text built by PostMessageHelper and run through
 * EvaluateJavaScriptCommand. That command is never set in this class, so every post is dropped
 * until something outside assigns it. Web-to-native traffic arrives as strings on
 * IncomePostMessageCommand, which parses them with WebResponseHelper and dispatches by action to
 * navigation, balance, login, sharing and nav-bar messages. Sign-in, theme and language changes
 * arrive through static events the constructor subscribes to.
 */
#region Using Directives

using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Resources.Languages;
using Singular.CorePlatform.NativeClientAPI.Models.API.Common;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Common;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Essentials;
using Xamarin.Forms;

#endregion

namespace Operator.Website.NativeApp.ViewModels
{
    public class SportsBookViewModel : BaseViewModel
    {
        #region Fields

        private NavBarItemTypeEnum _currentPageType;
        private GetUserInfoResponse _userInfo;
        private UrlWebViewSource _sportSource;
        private bool _canGoBack;
        private bool _isRefreshing;
        private Command _evaluateJavaScriptCommand;
        private Command _goBackCommand;
        private bool _isBalanceBusy;
        /// <summary>
        /// Set by PostLanguage and RefreshCommand. The next UserUnauthorized message from the page
        /// clears it and, if the user is signed in, re-sends the token instead of signing the user
        /// out.
        /// </summary>
        private bool ManuallyReloadPage = false;
        private Command _getCookiesCommand;
        private double _bannerHeight = 60;
        /// <summary>
        /// Starts enabled. The page's ScrollRefreshStatus messages switch it off and on.
        /// </summary>
        private bool _isPullToRefreshEnable = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters: the shared page URL is set from the still-unset page type before the page
        /// loads. LoadSportPage assigns the source and posts the language, which also raises
        /// ManuallyReloadPage. An exception anywhere is logged, and any subscriptions after the
        /// failing step are never registered.
        /// </summary>
        public SportsBookViewModel()
        {
            try
            {
                // CurrentPageType still holds the enum's default value here, because nothing has
                // assigned _currentPageType yet.
                SystemResources.Resources.CurrentSportPageUrl = SystemResources.GetSportPageName(CurrentPageType);

                LoadSportPage();

                MessagingCenter.Subscribe<SportsBookNavigateToPage>(this, MessagingCenterProperty.SportsBookNavigateToPage, (result) =>
                {
                    // The type is stored first so that GoToPage builds its URL from the newly
                    // requested tab.
                    CurrentPageType = result.NavBarItemType;
                    // True when the new type is Home, Sport, Live, MyBets or Promos. Any other
                    // type, such as None, still updates CurrentPageType but posts nothing to the
                    // page.
                    if (
                       !(CurrentPageType != NavBarItemTypeEnum.Home
                        && CurrentPageType != NavBarItemTypeEnum.Sport
                        && CurrentPageType != NavBarItemTypeEnum.Live
                        && CurrentPageType != NavBarItemTypeEnum.MyBets)
                        || CurrentPageType == NavBarItemTypeEnum.Promos)
                        GoToPage(result.NavigateTo);
                }, null);

                // Only IsAuthorized changes are handled. On sign-in, LoadUserInfo runs first
                // because it may fetch the token that SportLogin then posts.
                SystemResources.Resources.PropertyChanged += async (s, w) =>
                {
                    if (w.PropertyName == nameof(SystemResources.Resources.IsAuthorized))
                    {
                        if (IsAuthorized)
                        {
                            await LoadUserInfo();
                            await SportLogin();
                        }
                        else
                        {
                            // On sign-out the page is told to log out. The stored token and its
                            // set date are then cleared, so LoadUserInfo fetches a new token on
                            // the next sign-in.
                            var (postMessage, post) = PostMessageHelper.GetActionPostMessage(Resources.CustomObjects.PostMessageTypeNume.logout);
                            EvaluateJavaScriptCommand?.Execute(post);
                            SystemResources.Resources.SportAuthToken = null;
                            SystemResources.Resources.SportAuthTokenSetDate = default(DateTime);
                        }
                    }
                };
                // Only theme and language changes are forwarded to the page; other setting names
                // are ignored.
                Resources.Classes.Settings.OnSettingsChanged += (name) =>
                {
                    if (name == nameof(Resources.Classes.Settings.SelectedTheme))
                    {
                        PostTheme();
                    }
                    else if (name == nameof(Resources.Classes.Settings.CurrentLanguage))
                    {
                        PostLanguage();
                    }
                };
                // When the profile or sign-in page closes, the balance bindings are re-read by
                // raising their change notifications.
                SystemResources.Resources.PageClosed += (pageType) =>
                {
                    if (pageType == typeof(ProfilePage)
                        || pageType == typeof(Pages.Authorization.SignInPage))
                    {
                        OnPropertyChanged(nameof(ShowBalanceAmount));
                        OnPropertyChanged(nameof(CurrentBalance));
                    }
                };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion


        #region Bindable Properties

        public NavBarItemTypeEnum CurrentPageType
        {
            get => _currentPageType;
            // There is no equality check. Every assignment raises a change and recomputes
            // CurrentSportPageUrl, so the shared URL always follows the current tab.
            set
            {
                _currentPageType = value;
                OnPropertyChanged(nameof(CurrentPageType));
                SystemResources.Resources.CurrentSportPageUrl = SystemResources.GetSportPageName(CurrentPageType);
            }
        }

        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged(nameof(UserInfo));
            }
        }

        public UrlWebViewSource SportSource
        {
            get => _sportSource;
            set
            {
                _sportSource = value;
                OnPropertyChanged(nameof(SportSource));
            }
        }

        public bool CanGoBack
        {
            get => _canGoBack;
            set
            {
                _canGoBack = value;
                OnPropertyChanged(nameof(CanGoBack));
            }
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set
            {
                _isRefreshing = value;
                OnPropertyChanged(nameof(IsRefreshing));
            }
        }

        /// <summary>
        /// Receives the second item of each PostMessageHelper tuple; the first item is never used
        /// in this class.
        /// </summary>
        public Command EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged(nameof(EvaluateJavaScriptCommand));
            }
        }

        public Command GoBackCommand
        {
            get => _goBackCommand;
            set
            {
                _goBackCommand = value;
                OnPropertyChanged(nameof(GoBackCommand));
            }
        }

        public bool IsBalanceBusy
        {
            get => _isBalanceBusy;
            set
            {
                _isBalanceBusy = value;
                OnPropertyChanged(nameof(IsBalanceBusy));
            }
        }

        /// <summary>
        /// Executed with a null argument when the page sends AcceptCookieResponse.
        /// </summary>
        public Command GetCookiesCommand
        {
            get => _getCookiesCommand;
            set
            {
                _getCookiesCommand = value;
                OnPropertyChanged(nameof(GetCookiesCommand));
            }
        }

        public double BannerHeight
        {
            get => _bannerHeight;
            set
            {
                _bannerHeight = value;
                OnPropertyChanged(nameof(BannerHeight));
            }
        }

        public bool IsPullToRefreshEnable
        {
            get => _isPullToRefreshEnable;
            set
            {
                _isPullToRefreshEnable = value;
                OnPropertyChanged(nameof(IsPullToRefreshEnable));
            }
        }
        
        #endregion


        #region Private Methods

        /// <summary>
        /// Called on sign-in. It fetches a sport token if none is stored, reloads the balance and
        /// shows any player message. The cast throws if the core call returns another response
        /// type; that exception, like any other here, is caught and logged.
        /// </summary>
        private async Task LoadUserInfo()
        {
            try
            {
                IsBalanceBusy = true;
                // A sign-in in the app (not through the web login) brings no sport token, so one
                // is asked of the core API for the signed-in user.
                if (string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                    SystemResources.Resources.SportAuthToken = ((GetServiceAuthTokenResponse)await CoreClientHelper.Execute(CoreClientEnum.GetServiceAuthToken,
                        new Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests.GetServiceAuthTokenRequest { UserId = await Secure.GetUserId() }))?.Token.ToString();
                // Passes false here, while the bet, cash-out and balance branch of
                // IncomePostMessageCommand passes true.
                await LoadServiceDataHelper.LoadBalance(false);
                var playerMessage = await SolmeDexServiceHelper.GetPlayerMessage();
                // An alert is shown only for a non-empty message. A null response object is
                // tolerated through the null-conditional access.
                if (!string.IsNullOrEmpty(playerMessage?.Message))
                    AlertHelper.ShowAlert(playerMessage.Message, Resources.CustomObjects.AlertTypeEnum.Normal);
                IsBalanceBusy = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Resets the source to the local page and re-posts the language. It runs at construction,
        /// on the page's Refresh action and when the page reports that the connection has returned.
        /// Assigning SportSource raises a change even when the URL is the same.
        /// </summary>
        private void LoadSportPage()
        {
            try
            {
                SportSource = GetLocalSportWeb();
                PostLanguage();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void GoToPage(string navigateTo)
        {
            try
            {
                // The target URL is derived from the current tab plus navigateTo.
                var navigateUrl = SystemResources.GetSportPageName(CurrentPageType, navigateTo);
                // The flag is true when no target is given, for example the empty string that
                // LogoCommand sends with its Home click.
                var (postMessage, post) = PostMessageHelper.GetOpenPagePostMessage(navigateUrl, string.IsNullOrEmpty(navigateTo));
                EvaluateJavaScriptCommand?.Execute(post);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Builds the message from a freshly computed local page URL rather than from SportSource.
        /// The manual-reload flag is raised before posting, so an unauthorized report after the
        /// page reloads is answered by re-login.
        /// </summary>
        private void PostLanguage()
        {
            try
            {
                var sportPage = GetLocalSportWeb();
                ManuallyReloadPage = true;
                // If GetLocalSportWeb returned null, a null URL is passed to the helper.
                var (postMessage, post) = PostMessageHelper.GetLangPostMessage(sportPage?.Url);
                EvaluateJavaScriptCommand?.Execute(post);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void PostTheme()
        {
            try
            {
                var (postMessage, post) = PostMessageHelper.GetThemePostMessage();
                EvaluateJavaScriptCommand?.Execute(post);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Does nothing when the user is signed out or no token is stored. The token is normally
        /// filled in by LoadUserInfo beforehand.
        /// </summary>
        private async Task SportLogin()
        {
            if (!SystemResources.Resources.IsAuthorized)
                return;
            try
            {
                if (!string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken))
                {
                    var (postMessage, post) = PostMessageHelper.GetTokenPostMessage(SystemResources.Resources.SportAuthToken);
                    EvaluateJavaScriptCommand?.Execute(post);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Builds a file path from the platform base URL. For example, a base of "base" gives
        /// "base/SNGSB/index.html" on platforms that use '/'.
        /// </summary>
        private UrlWebViewSource GetLocalSportWeb()
        {
            try
            {
                var html = DependencyService.Get<Resources.DependencyServices.IBaseUrl>()?.Get();
                // If the dependency service is missing or returns null, Path.Combine throws
                // ArgumentNullException. The exception is logged and null is returned, so
                // SportSource becomes null.
                return new UrlWebViewSource { Url = Path.Combine(html, "SNGSB", "index.html") };
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                return null;
            }
        }
        #endregion


        #region Commands

        public Command SignInCommand
        {
            // Each read of the property builds a new Command. The route carries the localized
            // "SignIn" string as its Title query value.
            get => new Command(async authFrom =>
            {
                try
                {
                    SystemResources.GoTo(nameof(Pages.Authorization.SolmeDexLoginPage) + $"?Title={LanguageHelper.GetString("SignIn")}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        public Command NavigationBackCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // Asks the page to go back in its own history rather than in native
                    // navigation. This pairs with CanGoBack, which is updated on DidNavigate.
                    var (postMessage, post) = PostMessageHelper.GetNavigationBackPostMessage();
                    EvaluateJavaScriptCommand?.Execute(post);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command IncomePostMessageCommand
        {
            // The parameter must be a string: any other type throws InvalidCastException, which is
            // caught and logged below. Each branch handles one action, and actions with no branch
            // are ignored.
            get => new Command(async param =>
            {
                try
                {
                    var result = WebResponseHelper.GetResponse((string)param);
                    if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.Login)
                    {
                        // If the user is already signed in natively, the stored token is simply
                        // posted again; otherwise native sign-in is opened.
                        if (SystemResources.Resources.IsAuthorized)
                        {
                            await SportLogin();
                        }
                        else
                        {
                            var authFrom = Resources.CustomObjects.AuthorizationFromEnum.Normal;
                            // Maps the current tab to a sign-in origin. Promos, None and any other
                            // type keep Normal.
                            switch (CurrentPageType)
                            {
                                case NavBarItemTypeEnum.Home:
                                    authFrom = Resources.CustomObjects.AuthorizationFromEnum.Home;
                                    break;
                                case NavBarItemTypeEnum.Sport:
                                    authFrom = Resources.CustomObjects.AuthorizationFromEnum.Sport;
                                    break;
                                case NavBarItemTypeEnum.Live:
                                    authFrom = Resources.CustomObjects.AuthorizationFromEnum.Live;
                                    break;
                                case NavBarItemTypeEnum.MyBets:
                                    authFrom = Resources.CustomObjects.AuthorizationFromEnum.MyBets;
                                    break;
                            }
                            SignInCommand.Execute(authFrom);
                        }
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.OnEventsLoad)
                    {
                        if (CurrentPageType == NavBarItemTypeEnum.Home)
                        {
                            // The load-time transaction is finished only once, on the first events
                            // load of the home page. Later loads, or loads while another tab is
                            // current, leave it untouched; with Sentry off there is none.
                            if (SystemResources.LoadHomePageTimeTransaction != null && !SystemResources.LoadHomePageTimeTransaction.IsFinished)
                            {
                                SystemResources.LoadHomePageTimeTransaction.SetTag("currentPage", CurrentPageType.ToString());
                                SystemResources.LoadHomePageTimeTransaction.Finish();
                            }
                        }
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.LocationChange)
                    {
                        return;
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.DidNavigate)
                    {
                        // A missing CanGoBack value counts as false.
                        CanGoBack = result.CanGoBack ?? false;
                        SystemResources.Resources.CurrentSportRoute = result.Url;
                        var item = SystemResources.GetNavBarItemFromUrl(result.Url);
                        // Checks the tab that was current before this navigation, not the item.
                        // Example: if the current tab is None and the URL maps to Sport, None is
                        // broadcast and CurrentPageType stays None.
                        if (item != null
                            && (!(CurrentPageType != NavBarItemTypeEnum.Home
                                && CurrentPageType != NavBarItemTypeEnum.Sport
                                && CurrentPageType != NavBarItemTypeEnum.Live
                                && CurrentPageType != NavBarItemTypeEnum.MyBets)
                                || CurrentPageType == NavBarItemTypeEnum.Promos))
                        {
                            CurrentPageType = item.Value;
                            MessagingCenter.Send(new ChangeNavBarItem(item.Value), MessagingCenterProperty.ChangeNavBarItem);
                        }
                        else
                            MessagingCenter.Send(new ChangeNavBarItem(NavBarItemTypeEnum.None), MessagingCenterProperty.ChangeNavBarItem);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.BetPlaced
                        || result.Action == Resources.CustomObjects.SportsWebTypesEnum.CashedOut
                        || result.Action == Resources.CustomObjects.SportsWebTypesEnum.BalanceChange)
                    {
                        if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.BetPlaced)
                        {
                            // The currency is null when the config has no currency list or no
                            // currency id matches; a null abbreviation is then passed on.
                            var currency = Resources.Helpers.ConfigHelper.Static.Config.Currencies?.FirstOrDefault(s => s.Id == result.Currency);
                            // Divides by 100: an Amount of 1250 gives 12.5.
                            var amount = result.Amount / 100.0;
                            DependencyService.Get<Resources.DependencyServices.IAdjustService>()?.SetPlaceBet(amount, currency?.Abbreviation, result.BetId.ToString(), result.SportName);
                        }
                        // The balance is reloaded after each of the three actions, not only after
                        // a bet.
                        await Resources.Helpers.LoadServiceDataHelper.LoadBalance(true);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.NavBarCount)
                    {
                        // Two badge updates are sent, one for Live with the in-play count and one
                        // for MyBets with the bet count.
                        MessagingCenter.Send(new NavBarItemCount(NavBarItemTypeEnum.Live, result.InPlayCount), MessagingCenterProperty.NavBarItemCount);
                        MessagingCenter.Send(new NavBarItemCount(NavBarItemTypeEnum.MyBets, result.MyBetsCount), MessagingCenterProperty.NavBarItemCount);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.UserUnauthorized)
                    {
                        // Just after a language post or refresh, one unauthorized report is
                        // absorbed: the flag is cleared and the token re-posted.
                        if (ManuallyReloadPage)
                        {
                            ManuallyReloadPage = false;
                            if (SystemResources.Resources.IsAuthorized)
                                await SportLogin();
                        }
                        else if (SystemResources.Resources.IsAuthorized)
                        {
                            // Without a pending manual reload, an unauthorized report while signed
                            // in signs the user out natively.
                            Resources.Helpers.CoreClientHelper.SignOut(false);
                        }
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.ShareLink)
                    {
                        var request = new ShareTextRequest
                        {
                            Uri = result.Url,
                            Title = result.Title,
                            Subject = result.Subject
                        };
                        await Share.RequestAsync(request);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.RedirectUrl)
                    {
                        var passData = new Resources.CustomObjects.BasePageParamObject
                        {
                            Url = result.Url
                        };
                        // The page's redirect URL opens in the native web view page, with no title
                        // set.
                        SystemResources.GoTo(nameof(Pages.Common.WebViewPage), passData);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.OpenDeposit)
                    {
                        DepositCommand?.Execute(null);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.InternetConnection)
                    {
                        // When the connection returns, the page is reloaded before HasInternet is
                        // raised; on loss, only the flag is cleared.
                        if (result.Status)
                        {
                            LoadSportPage();
                            SystemResources.Resources.HasInternet = true;
                        }
                        else
                        {
                            SystemResources.Resources.HasInternet = false;
                        }
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.Refresh)
                    {
                        LoadSportPage();
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.AcceptCookieResponse)
                    {
                        GetCookiesCommand?.Execute(null);
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.ScrollY)
                    {
                        // Reuses the Amount field unscaled, so a message value of 300 is stored as
                        // 300.
                        SystemResources.Resources.SportWebViewScrollY = result.Amount;
                    }
                    else if (result.Action == Resources.CustomObjects.SportsWebTypesEnum.ScrollRefreshStatus)
                    {
                        // The page's status is inverted: true disables pull-to-refresh and false
                        // enables it.
                        IsPullToRefreshEnable = !result.Status;
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }

            });
        }
        public Command IncomeCookiesCommand
        {
            get => new Command(param =>
            {
            });
        }
        public Command ProfileCommand
        {
            get => new Command(() =>
            {
                try
                {
                    SystemResources.GoTo(nameof(Pages.Profile.ProfilePage));
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        public Command DepositCommand
        {
            // Opens the deposit URL from static data in the native web view page, with a localized
            // title.
            get => new Command(() =>
            {
                try
                {
                    var passData = new Resources.CustomObjects.BasePageParamObject
                    {
                        Title = LanguageHelper.GetString("Deposit"),
                        Url = Resources.Configs.SolmeDexStaticData.GetUrl(Resources.Configs.UrlType.Deposit)
                    };
                    SystemResources.GoTo(nameof(Pages.Common.WebViewPage), passData);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command RefreshCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // IsRefreshing is raised and lowered within the same call around the post. If
                    // SportSource is null, reading Url throws, and the exception is logged.
                    IsRefreshing = true;
                    // Raised so that the page's unauthorized report after the reload triggers
                    // re-login instead of sign-out.
                    ManuallyReloadPage = true;
                    var (postMessage, post) = PostMessageHelper.GetRefreshPostMessage(SportSource.Url);
                    EvaluateJavaScriptCommand?.Execute(post);
                    IsRefreshing = false;
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command GamblingInvolvesCommand
        {
            get => new Command(() =>
            {
                try
                {
                    var passData = new Resources.CustomObjects.BasePageParamObject
                    {
                        Title = LanguageHelper.GetString("GamblingInvolves"),
                        Url = Resources.Configs.SolmeDexStaticData.GetUrl(Resources.Configs.UrlType.GamblingInvolves),
                    };
                    SystemResources.GoTo(nameof(Pages.Common.WebViewPage), passData);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command ForbidenCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // Opens the configured age-restriction URL through
                    // SystemResources.OpenWebView, with false as its first argument.
                    SystemResources.OpenWebView(false, MainConfig.Forbiden18yUrl);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        
        public Command LogoCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // Broadcasts the same click a Home nav-bar tap would send, with an empty
                    // target.
                    MessagingCenter.Send(new NavBarItemClick(NavBarItemTypeEnum.Home,""), MessagingCenterProperty.NavBarItemClick);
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
