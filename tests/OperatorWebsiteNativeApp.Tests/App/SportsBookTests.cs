/*
 * Exercises the sportsbook web view of the main page and holds ViewDriver, the helper the app
 * tests share to drive views. The tests tap the nav bar, hand JSON messages to the bridge object
 * that 003's renderer registers as "nativeapp", and check both the app's state and the scripts the
 * native web view has evaluated. ViewDriver creates the Android renderer for a web view when none
 * exists, so bridge and script log are available without the view being shown. Most helpers wrap
 * their work in app.Ui and then pause, because several navigations ignore input that comes within
 * 500 ms of the previous one.
 */
using CoreApi;
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Droid.Renderers;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.Views;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The sportsbook web view of the main page: its local page, the nav bar driving it and the
    /// messages its page posts through 003's bridge.
    /// </summary>
    [Collection("App")]
    public class SportsBookTests
    {
        private readonly AppFixture app;

        public SportsBookTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task LocalPageFollowsTheNavBar()
        {
            await ViewDriver.Home(app);
            var web = await ViewDriver.SportsBookWebView(app);

            // The local page under the platform's base URL ships as an asset of the Android head.
            var source = (UrlWebViewSource)web.Source;
            // The web view loads the local page packaged with the Android head.
            Assert.Equal("file:///android_asset/SNGSB/index.html", source.Url);
            // RepositoryRoot lets the test find the asset file in the Android project's folder.
            Assert.True(File.Exists(Path.Combine(ViewDriver.RepositoryRoot, "003_OperatorWebsiteNativeAppDroid", "Assets", "SNGSB", "index.html")));

            // At each page start the renderer seeds the page's storage with the theme by name.
            var script = await app.Ui(() =>
            {
                // Calling OnPageStarted directly stands in for a page load, and the renderer's
                // script for it is the last one evaluated.
                var control = ViewDriver.Native(web);
                control.WebViewClient.OnPageStarted(control, source.Url, null);
                return control.EvaluatedScripts.Last();
            });
            // The stored theme is an int cast to OSAppTheme, so Dark gives the text "dark".
            Assert.Contains("setItem('theme', '" + ((OSAppTheme)Settings.SelectedTheme).ToString().ToLower() + "')", script);
            Assert.Contains("window.domain='" + app.BaseUrl + "'", script);

            // Home is tapped first so the Sport tap is a change of tab and makes the page open the
            // sports route.
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Sport);
            await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action: 'openPage',payload: {route: 'OPEN_SPORTS'}})"), "the sports page to be opened");
            Assert.Equal("OPEN_SPORTS", SystemResources.Resources.CurrentSportPageUrl);
            Assert.Equal(NavBarItemTypeEnum.Sport, await app.Ui(() => ViewDriver.SportsBook.CurrentPageType));
            // Returns to the home tab so later tests start there.
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
        }

        [Fact]
        public async Task PageMessagesOfASignedOutUser()
        {
            await app.SignOut();
            await ViewDriver.Home(app);
            var web = await ViewDriver.SportsBookWebView(app);
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
            Assert.Equal(NavBarItemTypeEnum.Home, await app.Ui(() => ViewDriver.SportsBook.CurrentPageType));

            // The home page's events loaded (no Sentry transaction here) and a location change
            // change nothing.
            var errors = app.LoggedErrors.Count;
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"OnEventsLoad\"}");
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"LocationChange\",\"payload\":\"https://site/home\"}");
            Assert.Equal(errors, app.LoggedErrors.Count);

            // The counts in the payload become the badges of the Live and MyBets nav bar items.
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"NavBarCount\",\"payload\":{\"inPlayCount\":3,\"myBetsCount\":2}}");
            Assert.Equal(3, await app.Ui(() => ViewDriver.NavBarItem(NavBarItemTypeEnum.Live).Count));
            Assert.Equal(2, await app.Ui(() => ViewDriver.NavBarItem(NavBarItemTypeEnum.MyBets).Count));

            // A route of the page moves the nav bar to its tab.
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"DidNavigate\",\"payload\":{\"url\":\"https://site/home/inplay/football\",\"canGoBack\":true}}");
            // canGoBack from the payload is copied to the view model.
            Assert.True(await app.Ui(() => ViewDriver.SportsBook.CanGoBack));
            // An "inplay" route moves the nav bar to the Live tab.
            Assert.Equal(NavBarItemTypeEnum.Live, await app.Ui(() => ViewDriver.SportsBook.CurrentPageType));
            Assert.True(await app.Ui(() => ViewDriver.NavBarItem(NavBarItemTypeEnum.Live).IsSelected));
            Assert.Equal("https://site/home/inplay/football", SystemResources.Resources.CurrentSportRoute);

            // While signed out, Login opens the web sign-in page; Home then returns for the next
            // message.
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"Login\"}");
            await app.WaitFor(() => Shell.Current.CurrentPage is SolmeDexLoginPage, "the web sign-in page");
            await ViewDriver.Home(app);

            await ViewDriver.PostFromPage(app, web, "{\"action\":\"OpenDeposit\"}");
            await app.WaitFor(() => Shell.Current.CurrentPage is WebViewPage, "the deposit page");
            var deposit = await app.Ui(() => (WebViewPageViewModel)Shell.Current.CurrentPage.BindingContext);
            Assert.Equal("Deposit", deposit.Title);
            Assert.Equal(app.BaseUrl + "/solmedex/account/deposit", deposit.Url);

            // Resets the badges to zero so later tests do not see this test's counts.
            await ViewDriver.Home(app);
            await ViewDriver.PostFromPage(app, web, "{\"action\":\"NavBarCount\",\"payload\":{\"inPlayCount\":0,\"myBetsCount\":0}}");
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
        }

        [Fact]
        public async Task PageMessagesOfASignedInUser()
        {
            // The server's state is taken from its service container so balances can be changed
            // without going through the app.
            var state = (CoreApiState)app.Server.Services.GetService(typeof(CoreApiState));
            await app.SignOut();
            await ViewDriver.Home(app);
            var web = await ViewDriver.SportsBookWebView(app);
            // The token comes from the web sign-in over HTTP and is set before the app's own
            // sign-in.
            var token = await ViewDriver.SportToken(app, "alice", "Alice#2024");
            await app.Ui(() => SystemResources.Resources.SportAuthToken = token);
            await app.SignIn("alice", "Alice#2024");
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 250.75, "the balance");
            try
            {
                // A bet placed in the page (1.50 taken on the server) reloads the balance.
                lock (state.Sync)
                    state.FindById(1001).Balances.First(b => b.CurrencyId == 1).Amount -= 1.5;
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"BetPlaced\",\"payload\":{\"betId\":7,\"amount\":150,\"currency\":1,\"sportName\":\"Football\"}}");
                // 250.75 less the 1.5 taken above is 249.25, so this value only appears once the
                // balance is loaded again.
                await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 249.25, "the new balance");

                // The page asking for a sign-in gets the token.
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"Login\"}");
                // Counting scripts that carry the token and requiring at least two makes the wait
                // pass only once the token has been sent again.
                await app.WaitFor(() => ViewDriver.Scripts(web).Count(s => s.Contains("token: '" + token + "'")) >= 2, "the token to be sent again");

                // After a reload the first unauthorized answer re-sends the token; the next signs out.
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"Refresh\"}");
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"UserUnauthorized\"}");
                // A third token script shows the first unauthorized answer after the reload
                // re-sent the token instead of signing out.
                await app.WaitFor(() => ViewDriver.Scripts(web).Count(s => s.Contains("token: '" + token + "'")) >= 3, "the token after the reload");
                Assert.True(SystemResources.Resources.IsAuthorized);
                var logout = "window.postMessage({ action: 'logout' });";
                // The number of logout scripts before the second unauthorized answer; the wait
                // below needs one more.
                var logouts = await app.Ui(() => ViewDriver.Scripts(web).Count(s => s == logout));
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"UserUnauthorized\"}");
                await app.WaitFor(() => !SystemResources.Resources.IsAuthorized, "the sign-out");
                await app.WaitFor(() => ViewDriver.Scripts(web).Count(s => s == logout) > logouts, "the page to be logged out");
            }
            finally
            {
                // The balance is set back even when an assertion failed, so other tests see the
                // starting amount.
                lock (state.Sync)
                    state.FindById(1001).Balances.First(b => b.CurrencyId == 1).Amount = 250.75;
                await app.SignOut();
            }
        }
    }

    /// <summary>
    /// Drives the app's views as a user (and, for web pages, the page) would: taps, clicks, the nav
    /// bar, page messages through the Android head's bridge, sign-in and sign-out.
    /// </summary>
    internal static class ViewDriver
    {
        /// <summary>
        /// Cookies are not kept by the handler, so each SportToken call signs in without a cookie
        /// left from an earlier call.
        /// </summary>
        private static readonly HttpClient http = new HttpClient(new HttpClientHandler { UseCookies = false });

        public static string RepositoryRoot
        {
            get
            {
                // Walks up from the test binaries' folder until one holds the solution file; if
                // none does, GetDirectoryName reaches null and Path.Combine throws instead of
                // returning.
                var folder = AppContext.BaseDirectory;
                while (!File.Exists(Path.Combine(folder, "OperatorWebsiteNativeApp.sln")))
                    folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
                return folder;
            }
        }

        /// <summary>
        /// Lazy depth-first walk over the logical children: each child comes before its own
        /// descendants.
        /// </summary>
        public static IEnumerable<Element> Descendants(Element root)
        {
            foreach (Element child in ((IElementController)root).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                    yield return descendant;
            }
        }

        public static T Find<T>(Element root, Func<T, bool> match = null) where T : Element
        {
            // A null match takes the first element of the type; with no match at all First throws,
            // failing the test.
            return Descendants(root).OfType<T>().First(e => match == null || match(e));
        }

        public static void Tap(View view)
        {
            // Raises every tap recognizer on the view; a view without one is left untouched.
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(view);
        }

        public static void Click(Button button)
        {
            ((IButtonController)button).SendClicked();
        }

        /// <summary>
        /// Follows the Shell's current item, section and content down to its page; the cast throws
        /// when the current content is not the main page.
        /// </summary>
        public static MainPage MainPage => (MainPage)((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).Page;

        public static MainPageViewModel Main => (MainPageViewModel)MainPage.BindingContext;

        /// <summary>
        /// The sportsbook view model is the BindingContext of the SportsBookView inside the main
        /// page.
        /// </summary>
        public static SportsBookViewModel SportsBook => (SportsBookViewModel)Find<SportsBookView>(MainPage).BindingContext;

        public static NavBarItem NavBarItem(NavBarItemTypeEnum type) => Main.NavBarItems.First(i => i.ItemType == type);

        /// <summary>
        /// Taps the nav bar item and waits past the nav bar's 500 ms guard.
        /// </summary>
        public static async Task TapNavBar(AppFixture app, NavBarItemTypeEnum type)
        {
            // The tappable nav bar cell is the Grid bound to the item that carries gesture
            // recognizers; grids bound to it without recognizers are skipped.
            await app.Ui(() => Tap(Find<Grid>(MainPage, g => g.BindingContext == NavBarItem(type) && g.GestureRecognizers.Count > 0)));
            await Task.Delay(600);
        }

        /// <summary>
        /// Closes the popups, goes to the main page and waits past GoTo's 500 ms guard.
        /// </summary>
        public static async Task Home(AppFixture app)
        {
            // Waits for the app's start before touching any page.
            await app.StartCompleted();
            await app.Device.RunOnUiThread(async () =>
            {
                // Pops every popup without animation, since they sit above the Shell and would
                // hide the main page.
                while (PopupNavigation.Instance.PopupStack.Count > 0)
                    await PopupNavigation.Instance.PopAsync(false);
                await SystemResources.GoHome();
                return true;
            });
            await app.WaitFor(() => Shell.Current.CurrentPage is MainPage, "the main page");
            await Task.Delay(600);
        }

        public static async Task<T> Opened<T>(AppFixture app) where T : Page
        {
            // Uses the type's name as the wait's description.
            await app.WaitFor(() => Shell.Current.CurrentPage is T, typeof(T).Name);
            return await app.Ui(() => (T)Shell.Current.CurrentPage);
        }

        /// <summary>
        /// The native web view of 003's renderer for the element, made as the platform makes it when
        /// the element is shown.
        /// </summary>
        public static Android.Webkit.WebView Native(WebView element)
        {
            // Creates the renderer with the Forms context when the element has none yet, so its
            // native control exists even if the element was never displayed.
            var renderer = (WebViewRenderer)(Platform.GetRenderer(element) ?? Platform.CreateRendererWithContext(element, Xamarin.Forms.Forms.Context));
            return renderer.Control;
        }

        public static async Task<WebViewControl> SportsBookWebView(AppFixture app)
        {
            return await app.Ui(() =>
            {
                var web = Find<SportsBookView>(MainPage).FindByName<WebViewControl>("MainWebView");
                // Called only for its side effect: the native view and its bridge must exist
                // before messages are posted.
                Native(web);
                return web;
            });
        }

        public static IReadOnlyList<string> Scripts(WebView element)
        {
            // The renderer's log of scripts evaluated in the page, in order.
            return Native(element).EvaluatedScripts;
        }

        /// <summary>
        /// Gives the message to the bridge that the renderer exposed to the page as "nativeapp".
        /// </summary>
        public static async Task PostFromPage(AppFixture app, WebView element, string message)
        {
            // The registered bridge object is cast to 003's JSBridge and handed the raw message;
            // the 300 ms pause gives the app time to act on it.
            await app.Ui(() => ((WebViewControlRenderer.JSBridge)Native(element).JavascriptInterfaces["nativeapp"]).Message(message));
            await Task.Delay(300);
        }

        /// <summary>
        /// The sport token that the SolmeDex web sign-in page leaves in its "usertoken" cookie.
        /// </summary>
        public static async Task<string> SportToken(AppFixture app, string user, string password)
        {
            var response = await http.PostAsync(app.BaseUrl + "/solmedex/login", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["username"] = user,
                ["password"] = password
            }));
            // Throws when the response has no Set-Cookie header or no usertoken cookie, so a
            // failed sign-in fails the test here.
            var cookie = response.Headers.GetValues("Set-Cookie").First(c => c.StartsWith("usertoken="));
            // From "usertoken=abc; Path=/" this keeps "abc": the name is cut off and everything
            // from the first ';' is dropped.
            return cookie.Substring("usertoken=".Length).Split(';')[0];
        }
    }
}
