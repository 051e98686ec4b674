/*
 * Tests that drive the app's "More" view through the shared app fixture. Each test calls OpenMore
 * to reach the view, finds controls with ViewDriver, acts on the UI thread through app.Ui, and
 * then polls with app.WaitFor until the result shows. One test taps every menu and footer entry
 * and checks the title and URL of the web page it opens. Another checks that the theme and
 * language switches reach the settings, the resources, the status bar, the sportsbook web view and
 * the stored settings file. A third checks that some entries open the sportsbook instead of a web
 * page.
 */
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.ControlTemplates;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.Views;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The "More" tab of the nav bar: its links, theme and language switches.
    /// </summary>
    [Collection("App")]
    public class MoreMenuTests
    {
        /// <summary>
        /// Footer entries are expected to open pages under this fixed base, while the menu items
        /// are expected under app.BaseUrl.
        /// </summary>
        private const string FooterBase = "http://127.0.0.1:5080";

        /// <summary>
        /// xUnit injects one fixture into every class in the "App" collection, so these tests share
        /// one running app and never run in parallel with each other.
        /// </summary>
        private readonly AppFixture app;

        public MoreMenuTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task EachLinkOpensItsWebPage()
        {
            var more = await OpenMore();
            // Each entry holds a finder rather than a view, so the lookup runs inside app.Ui at
            // the moment of the tap.
            Func<string, Func<View>> menuItem = key => () => ViewDriver.Find<CustomMenuArrowItem>(more, i => i.Text == LanguageHelper.GetString(key));
            // The poker term sits inside a collapsed expander, so the finder first taps the
            // expander's header grid (the grid with a gesture recognizer) and only then looks up
            // the link grid named FooterLearnPoker.
            Func<Func<View>> footerTerm = () => () =>
            {
                ViewDriver.Tap(ViewDriver.Find<Grid>(ViewDriver.Find<CustomExpanderControl>(more, e => e.Header == LanguageHelper.GetString("FooterPoker")), g => g.GestureRecognizers.Count > 0));
                return ViewDriver.Find<Grid>(more, g => g.BindingContext is Operator.Website.NativeApp.Resources.CustomObjects.Link l && l.name == "FooterLearnPoker");
            };
            var footer = ViewDriver.Find<RenvavexMenuFooter>(more);
            // Each row pairs a view finder with the title and URL the opened page must show. A
            // null title is expected for the two legal entries, but the Contact Us menu item
            // expects "" and not null. The footer's contact grid, by contrast, expects the
            // localised ContactUs string.
            var links = new (Func<View> View, string Title, string Url)[]
            {
                (menuItem("Faq"), LanguageHelper.GetString("Faq"), app.BaseUrl + "/solmedex/faq"),
                (menuItem("AboutUs"), LanguageHelper.GetString("AboutUs"), app.BaseUrl + "/solmedex/about-us"),
                (menuItem("ContactUs"), "", app.BaseUrl + "/solmedex/contact-us"),
                (menuItem("Rules"), LanguageHelper.GetString("Rules"), app.BaseUrl + "/solmedex/rules"),
                (menuItem("Statistics"), LanguageHelper.GetString("Statistics"), "https://s5.sir.sportradar.com/renvavex/en"),
                (menuItem("Livescore"), LanguageHelper.GetString("Livescore"), app.BaseUrl + "/solmedex/livescore"),
                (footerTerm(), LanguageHelper.GetString("FooterLearnPoker"), FooterBase + "/solmedex/poker/learn"),
                (() => ViewDriver.Find<Grid>(footer, g => g.BindingContext is Operator.Website.NativeApp.Resources.CustomObjects.Contactinfo), LanguageHelper.GetString("ContactUs"), FooterBase + "/solmedex/contact-us"),
                (() => ViewDriver.Find<Grid>(footer, g => g.BindingContext is Operator.Website.NativeApp.Resources.CustomObjects.LegalImage), null, FooterBase + "/solmedex/legal"),
                (() => ViewDriver.Find<StackLayout>(footer, s => s.GestureRecognizers.Count > 0), null, FooterBase + "/solmedex/legal"),
            };

            foreach (var link in links)
            {
                // The finder is called inside app.Ui, so the view lookup and the tap both happen
                // on the UI thread.
                await app.Ui(() => ViewDriver.Tap(link.View()));
                var page = await ViewDriver.Opened<WebViewPage>(app);
                // The view model's URL is set after the page opens, so it is polled before the
                // values are read.
                await app.WaitFor(() => ((WebViewPageViewModel)page.BindingContext).Url != null, "the page's URL");
                var model = (WebViewPageViewModel)page.BindingContext;
                // Title and URL are compared as one tuple, so a failure reports both values.
                Assert.Equal((link.Title, link.Url), (model.Title, model.Url));
                // The test returns to the main page before the next entry is tapped from the same
                // captured More view.
                await ViewDriver.Home(app);
            }
            // The test leaves the Home item selected, because OpenMore needs to tap Home before
            // More.
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
        }

        [Fact]
        public async Task ThemeAndLanguageSwitchesApplyAndAreStored()
        {
            var more = await OpenMore();
            // The sportsbook web view is captured so the scripts injected into it can be checked
            // later.
            var web = await ViewDriver.SportsBookWebView(app);
            // The switch is the CustomSwitch inside the toggled item whose text is the localised
            // DarkTheme label.
            var theme = await app.Ui(() => ViewDriver.Find<CustomSwitch>(ViewDriver.Find<CustomToggledItem>(more, t => t.Text == LanguageHelper.GetString("DarkTheme"))));
            // Language buttons are found by the UniqueId of their segmented-control item, for
            // example "fr" or "en".
            Func<string, Button> language = code => ViewDriver.Find<Button>(more, b => b.BindingContext is CustomSegmentedControlItem item && item.UniqueId == code);
            // The finally block switches back to light theme and English even if an assertion
            // fails, because the next tests share this app.
            try
            {
                await app.Ui(() => theme.IsToggled = true);
                // Settings stores the theme as the integer value of OSAppTheme.
                Assert.Equal((int)OSAppTheme.Dark, Settings.SelectedTheme);
                Assert.Contains(ConfigHelper.Static.Config.DarkTheme, await app.Ui(() => Application.Current.Resources.MergedDictionaries.ToList()));
                // The Forms colour is converted to System.Drawing.Color and then to an ARGB int,
                // which is the form the Android window's StatusBarColor is compared in.
                var dark = ((System.Drawing.Color)(Color)ConfigHelper.Static.Config.DarkTheme["ColorBackgroundPrimary"]).ToArgb();
                await app.WaitFor(() => app.Device.Activity.Window.StatusBarColor == dark, "the dark status bar");
                // The theme change reaches the sportsbook as a posted message script, which may be
                // injected after the switch returns, so it is polled.
                await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action: 'themeChange', payload: {theme: 'dark'}})"), "the theme sent to the sportsbook");

                await app.Ui(() => ViewDriver.Click(language("fr")));
                Assert.Equal("fr", Settings.CurrentLanguage);
                Assert.Equal("fr", LocalizationResourceManager.Current.CurrentCulture.Name);
                // The nav bar label changes with the culture: in French the Home item reads
                // "Accueil".
                Assert.Equal("Accueil", await app.Ui(() => ViewDriver.NavBarItem(NavBarItemTypeEnum.Home).Text));
                // A language change reloads the sportsbook page with the new lang parameter.
                await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.location.replace('file:///android_asset/SNGSB/index.html?lang=fr')"), "the sportsbook in French");

                // Both choices are in the settings file that the next start reads.
                var stored = JObject.Parse(File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("OPERATOR_APP_DATA"), "settings.json")));
                // Values are read back as strings, and "2" matches the Dark value checked as an
                // integer above.
                Assert.Equal(("2", "fr", "True"), ((string)stored["SelectedTheme"], (string)stored["CurrentLanguage"], (string)stored["LanguageIsChanged"]));
            }
            finally
            {
                await app.Ui(() => theme.IsToggled = false);
                await app.Ui(() => ViewDriver.Click(language("en")));
            }
            // These checks run after the finally block and confirm that the restore itself worked:
            // light theme, English and an English Home label.
            Assert.Equal((int)OSAppTheme.Light, Settings.SelectedTheme);
            Assert.Equal("en", Settings.CurrentLanguage);
            Assert.Equal("Home", await app.Ui(() => ViewDriver.NavBarItem(NavBarItemTypeEnum.Home).Text));
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
        }

        [Fact]
        public async Task SportsLinksOpenInTheSportsbook()
        {
            // Tapping an entry switches the view away from More, so OpenMore is called again
            // before each later entry.
            var more = await OpenMore();
            var web = await ViewDriver.SportsBookWebView(app);

            await app.Ui(() => ViewDriver.Tap(ViewDriver.Find<CustomMenuArrowItem>(more, i => i.Text == LanguageHelper.GetString("Favorites"))));
            // Favorites opens no page; the sportsbook is shown and then told by script which page
            // to open.
            await app.WaitFor(() => ViewDriver.Main.SportsBookIsVisible, "the sportsbook");
            await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action: 'openPage',payload: {uri: '/home/shortlist'}})"), "the favourites");

            // Promo selects the nav bar's promotions item, whose page the sportsbook opens.
            more = await OpenMore();
            await app.Ui(() => ViewDriver.Tap(ViewDriver.Find<CustomMenuArrowItem>(more, i => i.Text == LanguageHelper.GetString("Promo"))));
            await app.WaitFor(() => ViewDriver.Main.SportsBookIsVisible && ViewDriver.NavBarItem(NavBarItemTypeEnum.Promos).IsSelected, "the promotions item");
            await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action: 'openPage',payload: {route: 'OPEN_PROMOS'}})"), "the promotions");

            // A footer link marked for the sportsbook goes there instead of a web page.
            more = await OpenMore();
            // The expander tap and the link tap run in one UI call, so the link grid is looked up
            // right after the expander opens.
            await app.Ui(() =>
            {
                ViewDriver.Tap(ViewDriver.Find<Grid>(ViewDriver.Find<CustomExpanderControl>(more, e => e.Header == LanguageHelper.GetString("FooterBettingGuide")), g => g.GestureRecognizers.Count > 0));
                ViewDriver.Tap(ViewDriver.Find<Grid>(more, g => g.BindingContext is Operator.Website.NativeApp.Resources.CustomObjects.Link l && l.name == "FooterTodaysPredictions"));
            });
            await app.WaitFor(() => ViewDriver.Main.SportsBookIsVisible, "the sportsbook");
            await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action: 'openPage',payload: {uri: '/home/predictions/today'}})"), "today's predictions");
            // The current Shell page is still MainPage, so no web page was pushed for this footer
            // link.
            Assert.IsType<Operator.Website.NativeApp.MainPage>(await app.Ui(() => Shell.Current.CurrentPage));
            // The test pauses 600 ms before the next test navigates, the same wait the recovery
            // tests make after navigation.
            await Task.Delay(600);
        }

        /// <summary>
        /// Goes home and taps the nav bar's "More" item (after Home, as a tap on the current item
        /// does nothing).
        /// </summary>
        private async Task<MoreView> OpenMore()
        {
            await ViewDriver.Home(app);
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.Home);
            // The None item is tapped here to reach the "More" item.
            await ViewDriver.TapNavBar(app, NavBarItemTypeEnum.None);
            // Assert.IsType both checks the current view and returns it typed as MoreView.
            return await app.Ui(() => Assert.IsType<MoreView>(ViewDriver.Main.CurrentView));
        }
    }
}
