/*
 * Tests the two helpers that translate between the app and its web pages.
 * WebResponseHelper.GetResponse turns a posted JSON message into a response whose Action, Url,
 * Status, CanGoBack, Amount and counts depend on the payload's JSON kind. PostMessageHelper builds
 * the JavaScript the app evaluates, returned as a kind and script text, with values quoted inside
 * single-quoted strings. The second test waits for the app's start because the scripts read the
 * current settings, and it restores the theme it changes.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The rules of the messages exchanged with web pages: WebResponseHelper reads what a page
    /// posts, PostMessageHelper writes the scripts the app runs in a page.
    /// </summary>
    [Collection("App")]
    public class WebMessageTests
    {
        private readonly AppFixture app;

        public WebMessageTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void PageMessagesAreReadByTheirPayloadKind()
        {
            // The action is matched whatever its case; a text payload is a URL.
            var text = WebResponseHelper.GetResponse("{\"action\":\"redirecturl\",\"payload\":\"https://site/promo\"}");
            // "redirecturl" in lower case still maps to RedirectUrl.
            Assert.Equal(SportsWebTypesEnum.RedirectUrl, text.Action);
            Assert.Equal("https://site/promo", text.Url);

            // Json.NET reads numbers as long or double: the action still comes through.
            Assert.Equal(SportsWebTypesEnum.ScrollY, WebResponseHelper.GetResponse("{\"action\":\"ScrollY\",\"payload\":120}").Action);
            Assert.Equal(SportsWebTypesEnum.ScrollY, WebResponseHelper.GetResponse("{\"action\":\"ScrollY\",\"payload\":12.5}").Action);

            var flag = WebResponseHelper.GetResponse("{\"action\":\"InternetConnection\",\"payload\":true}");
            Assert.Equal(SportsWebTypesEnum.InternetConnection, flag.Action);
            // A boolean payload fills Status.
            Assert.True(flag.Status);

            var item = WebResponseHelper.GetResponse("{\"action\":\"DidNavigate\",\"payload\":{\"url\":\"/home/history\",\"canGoBack\":false,\"amount\":2.5}}");
            Assert.Equal(SportsWebTypesEnum.DidNavigate, item.Action);
            Assert.Equal("/home/history", item.Url);
            Assert.False(item.CanGoBack);
            Assert.Equal(2.5, item.Amount);
            // CanGoBack is nullable and stays null when the payload object has no canGoBack key.
            Assert.Null(WebResponseHelper.GetResponse("{\"action\":\"DidNavigate\",\"payload\":{}}").CanGoBack);

            // An unknown action keeps the payload; no action or no JSON at all gives an empty answer.
            var unknown = WebResponseHelper.GetResponse("{\"action\":\"Dance\",\"payload\":{\"inPlayCount\":4}}");
            Assert.Equal(SportsWebTypesEnum.Unknown, unknown.Action);
            // Even with an unknown action, known payload keys such as inPlayCount are still read.
            Assert.Equal(4, unknown.InPlayCount);
            Assert.Equal(SportsWebTypesEnum.Unknown, WebResponseHelper.GetResponse("{\"payload\":\"x\"}").Action);
            // Text that is not JSON returns an Unknown response instead of throwing.
            Assert.Equal(SportsWebTypesEnum.Unknown, WebResponseHelper.GetResponse("not json").Action);
        }

        [Fact]
        public async Task ScriptsForPagesCarryTheirValuesSafely()
        {
            // The scripts read Settings, so the app must have started first.
            await app.StartCompleted();
            var language = Settings.CurrentLanguage;
            // The current language is appended as a lang query to the given URL.
            Assert.Equal((PostMessageEnum.Language, "window.location.replace('file:///android_asset/SNGSB/index.html?lang=" + language + "')"),
                PostMessageHelper.GetLangPostMessage("file:///android_asset/SNGSB/index.html"));
            // The single quote in the URL is escaped with a backslash, so it cannot close the
            // script's quoted string.
            Assert.Equal((PostMessageEnum.Language, "window.location.replace('https://site/it\\'s')"), PostMessageHelper.GetRefreshPostMessage("https://site/it's"));

            // The theme goes by name.
            var theme = Settings.SelectedTheme;
            try
            {
                // SelectedTheme holds the OSAppTheme value as an int.
                await app.Ui(() => Settings.SelectedTheme = (int)OSAppTheme.Dark);
                Assert.Equal("window.postMessage({action: 'themeChange', payload: {theme: 'dark'}})", PostMessageHelper.GetThemePostMessage().message);
                await app.Ui(() => Settings.SelectedTheme = (int)OSAppTheme.Light);
                Assert.Equal("window.postMessage({action: 'themeChange', payload: {theme: 'light'}})", PostMessageHelper.GetThemePostMessage().message);
            }
            finally
            {
                // Puts back the theme this test changed, even when an assertion failed.
                await app.Ui(() => Settings.SelectedTheme = theme);
            }

            // Quotes, backslashes and line breaks cannot end the script's string.
            Assert.Equal("window.postMessage({action: 'login', payload: {token: 'a\\'b\\\\c\\nd'}})", PostMessageHelper.GetTokenPostMessage("a'b\\c\nd").message);
            // true sends the value as a route, false as a uri.
            Assert.Equal("window.postMessage({action: 'openPage',payload: {route: 'OPEN_LIVE'}})", PostMessageHelper.GetOpenPagePostMessage("OPEN_LIVE", true).message);
            Assert.Equal("window.postMessage({action: 'openPage',payload: {uri: '/home/shortlist'}})", PostMessageHelper.GetOpenPagePostMessage("/home/shortlist", false).message);
            Assert.Equal((PostMessageEnum.Action, "window.postMessage({ action: 'logout' });"), PostMessageHelper.GetActionPostMessage(PostMessageTypeNume.logout));
            Assert.Equal((PostMessageEnum.NavigationBack, "window.postMessage({action: 'navigateBack'})"), PostMessageHelper.GetNavigationBackPostMessage());
        }
    }
}
