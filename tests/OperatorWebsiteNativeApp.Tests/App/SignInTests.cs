using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Profile;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class SignInTests
    {
        private static readonly HttpClient http = new HttpClient();

        private readonly AppFixture app;

        public SignInTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task PasswordSignInRefusesWrongPasswordAndSignsIn()
        {
            await SignedOut();
            var page = await Open<SignInPage>(() => Profile.SignInCommand.Execute(null));
            var signIn = (SignInViewModel)page.BindingContext;

            await app.Ui(() =>
            {
                signIn.Username = "alice";
                signIn.Password = "wrong";
                signIn.SignInCommand.Execute(null);
            });
            await app.WaitFor(() => signIn.IsIncorrectPasswordVisible, "the incorrect password message");

            await app.Ui(() =>
            {
                signIn.Password = "Alice#2024";
                signIn.SignInCommand.Execute(null);
            });
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            Assert.Equal(1001u, await Secure.GetUserId());
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 250.75, "the balance");
        }

        [Fact]
        public async Task OtpPageRefusesWrongCodeResendsCallsAndAcceptsTheCode()
        {
            await SignedOut();
            var signIn = (SignInViewModel)(await Open<SignInPage>(() => Profile.SignInCommand.Execute(null))).BindingContext;
            var otpPage = await Open<OtpAuthorizationPage>(() =>
            {
                signIn.Username = "bob";
                signIn.Password = "Bob#2024";
                signIn.SignInCommand.Execute(null);
            });
            var otp = (OtpAuthorizationViewModel)otpPage.BindingContext;
            var first = await app.LastCode("bob");
            Assert.True(await app.Ui(() => otp.IsOtpVisible && otp.Items.Count == first.Length));

            await app.Ui(() =>
            {
                otp.TempText = first == "000000" ? "111111" : "000000";
                otp.SubmitCommand.Execute(null);
            });
            await app.WaitFor(() => otp.Items.All(i => !i.IsValid), "the code marked wrong");
            Assert.False(SystemResources.Resources.IsAuthorized);

            await app.Ui(() => otp.ResendCodeCommand.Execute(null));
            await app.WaitFor(() => otp.IsSent, "the resend confirmed");
            var resent = await LastMessage("bob");
            Assert.NotEqual(first, (string)resent["code"]);
            await app.Ui(() => otp.UsePhoneCallCommand.Execute(null));
            var call = await NextMessage("bob", resent);
            Assert.Equal("voice", (string)call["channel"]);

            var code = (string)call["code"];
            await app.Ui(() =>
            {
                otp.TempText = code;
                otp.SubmitCommand.Execute(null);
            });
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            Assert.Equal(1002u, await Secure.GetUserId());
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 1200, "the balance");
        }

        #region Helpers

        private static ProfileViewModel Profile => (ProfileViewModel)ConfigHelper.Static.Config.NavBarItems
            .First(i => i.ItemType == NavBarItemTypeEnum.Profile).ContentView.BindingContext;

        /// <summary>
        /// Signs out when signed in, goes home and answers "no" to biometric activation offers.
        /// </summary>
        private async Task SignedOut()
        {
            await app.StartCompleted();
            Settings.BiometricAuthentication = 2;
            await app.Ui(() => CoreClientHelper.SignOut(false));
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized, "signed out");
            await Task.Delay(600);
            await app.Ui(() => { SystemResources.GoHome(); });
            await app.WaitFor(() => Shell.Current.CurrentPage is MainPage && PopupNavigation.Instance.PopupStack.Count == 0, "MainPage");
        }

        /// <summary>
        /// Runs the navigation (at least 600 ms after the previous one) and waits for the page.
        /// </summary>
        private async Task<T> Open<T>(Action navigate) where T : Page
        {
            await Task.Delay(600);
            await app.Ui(navigate);
            await app.WaitFor(() => Shell.Current.CurrentPage is T, typeof(T).Name);
            return (T)await app.Ui(() => Shell.Current.CurrentPage);
        }

        private async Task<JObject> LastMessage(string user)
        {
            var outbox = JArray.Parse(await http.GetStringAsync(app.BaseUrl + "/outbox"));
            return (JObject)outbox.Last(m => (string)m["user"] == user);
        }

        /// <summary>
        /// Waits for a message to the user newer than the one given.
        /// </summary>
        private async Task<JObject> NextMessage(string user, JObject previous)
        {
            for (var i = 0; i < 150; i++)
            {
                var last = await LastMessage(user);
                if ((int)last["id"] != (int)previous["id"])
                    return last;
                await Task.Delay(100);
            }
            throw new TimeoutException("No new message to " + user);
        }

        #endregion
    }
}
