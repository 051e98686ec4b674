/*
 * Signs in, opens the sign-up web page from the main page, and checks what reaches the page's view
 * model and web control. Then it plays the page's side of the phone check: it posts a VerifyPhone
 * message, finds the code the server sent, submits it, and waits for the code to come back to the
 * page. Sign-out runs in every case.
 */
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.ViewModels.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The in-app web page (WebViewPage) as the app opens it.
    /// </summary>
    [Collection("App")]
    public class WebViewPageTests
    {
        /// <summary>
        /// Injected by xUnit for the "App" collection, so signed-in state carries over to the other
        /// tests that share it.
        /// </summary>
        private readonly AppFixture app;

        public WebViewPageTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task SignUpOpensTheWebPageWithItsTitleUrlAndCookies()
        {
            await app.SignIn("alice", "Alice#2024");
            // Signing out in finally means a failed assertion cannot leave the shared fixture
            // signed in for the next test.
            try
            {
                await app.Ui(() => SystemResources.SignUp(typeof(MainPage)));
                var page = await ViewDriver.Opened<WebViewPage>(app);
                var model = await app.Ui(() => (WebViewPageViewModel)page.BindingContext);
                var web = await app.Ui(() => page.FindByName<WebViewControl>("MainWebView"));

                Assert.Equal("Sign Up", model.Title);
                Assert.Equal(app.BaseUrl + "/solmedex/signup", model.Url);
                // Matching the control's own source shows the URL reached the WebViewControl, not
                // only the view model.
                Assert.Equal(app.BaseUrl + "/solmedex/signup", await app.Ui(() => ((UrlWebViewSource)web.Source).Url));
                Assert.Equal(typeof(MainPage).ToString(), model.OpenFrom);

                // The page gets the app's theme (by name), language and user as cookies of its host.
                var cookies = await app.Ui(() => web.Cookies.GetCookies(new Uri(app.BaseUrl)));
                // The theme enum name is lower-cased, so OSAppTheme.Dark must arrive as "dark".
                Assert.Equal(((OSAppTheme)Settings.SelectedTheme).ToString().ToLower(), cookies["userTheme"].Value);
                Assert.Equal(Settings.CurrentLanguage, cookies["userLanguage"].Value);
                Assert.NotNull(cookies["user"]);

                // Plain text from the page changes nothing and logs no error.
                var errors = app.LoggedErrors.Count;
                await ViewDriver.PostFromPage(app, web, "hello");
                Assert.Equal(errors, app.LoggedErrors.Count);
                Assert.Same(page, await app.Ui(() => Shell.Current.CurrentPage));

                // The page asking to verify a number (past GoTo's 500 ms guard) gets back the code
                // sent to it, once entered.
                var tel = "+33600000020";
                await Task.Delay(600);
                await ViewDriver.PostFromPage(app, web, "{\"action\":\"VerifyPhone\",\"data\":{\"Telephone\":\"" + tel + "\"}}");
                await app.WaitFor(() => Shell.Current.CurrentPage is OtpAuthorizationPage, "the code dialog");
                // The last message to this number is used, so an older code sent to the same
                // telephone is not picked up.
                var code = app.Server(s => s.Outbox.Last(m => m.Destination == tel).Code);
                await Steps.SubmitOtp(app, code);
                // The expected script is compared as exact text, spacing included.
                await app.WaitFor(() => ViewDriver.Scripts(web).Contains("window.postMessage({action:'ConfirmedOTP',data:{ Code:'" + code + "'}})"), "the code in the page");
                await app.WaitFor(() => Shell.Current.CurrentPage == page, "the code dialog to close");
            }
            finally
            {
                await app.SignOut();
            }
        }
    }
}
