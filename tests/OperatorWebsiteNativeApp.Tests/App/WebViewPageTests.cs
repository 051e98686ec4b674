using Operator.Website.NativeApp;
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
        private readonly AppFixture app;

        public WebViewPageTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task SignUpOpensTheWebPageWithItsTitleUrlAndCookies()
        {
            await ViewDriver.Home(app);
            await app.Ui(() => SystemResources.SignUp(typeof(MainPage)));
            var page = await ViewDriver.Opened<WebViewPage>(app);
            var model = await app.Ui(() => (WebViewPageViewModel)page.BindingContext);
            var web = await app.Ui(() => page.FindByName<WebViewControl>("MainWebView"));

            Assert.Equal("Sign Up", model.Title);
            Assert.Equal(app.BaseUrl + "/solmedex/signup", model.Url);
            Assert.Equal(app.BaseUrl + "/solmedex/signup", await app.Ui(() => ((UrlWebViewSource)web.Source).Url));
            Assert.Equal(typeof(MainPage).ToString(), model.OpenFrom);

            // The page gets the app's theme (by name), language and user as cookies of its host.
            var cookies = await app.Ui(() => web.Cookies.GetCookies(new Uri(app.BaseUrl)));
            Assert.Equal(((OSAppTheme)Settings.SelectedTheme).ToString().ToLower(), cookies["userTheme"].Value);
            Assert.Equal(Settings.CurrentLanguage, cookies["userLanguage"].Value);
            Assert.NotNull(cookies["user"]);

            // The page may post to the app, and the app's scripts for it reach its web view.
            await app.Ui(() => Assert.True(ViewDriver.Native(web).JavascriptInterfaces.ContainsKey("nativeapp")));
            var script = "window.postMessage({action:'ConfirmedOTP',data:{ Code:'123456'}})";
            await app.Ui(() => MessagingCenter.Send(new MessagingCenterEventArgs.EvaluateJavaScript(script), MessagingCenterProperty.EvaluateJavaScript));
            await app.WaitFor(() => ViewDriver.Scripts(web).Contains(script), "the script in the page");
            await ViewDriver.Home(app);
        }
    }
}
