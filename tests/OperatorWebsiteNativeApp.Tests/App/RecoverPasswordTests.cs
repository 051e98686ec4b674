/*
 * Tests password recovery from the sign-in page against the test account "dave". StartRecovery
 * signs out if needed, opens the recovery page and submits the user name, then returns the view
 * model at its options step. Each test then picks a channel, confirms it, submits a code with a
 * new password, and checks the result through real sign-ins or the account data. A finally block
 * puts the account's password back so later tests can sign in with the known one.
 */
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.RecoverPassword;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.RecoverPassword;
using Singular.CorePlatform.NativeClientAPI.Models;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// Password recovery from the sign-in page: user name, channel, the address confirmed, then
    /// the code sent with the new password.
    /// </summary>
    [Collection("App")]
    public class RecoverPasswordTests
    {
        private readonly AppFixture app;

        public RecoverPasswordTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Signed out, the profile tab's sign-in button, then "forgot password"; the user name is
        /// typed and the options step loaded.
        /// </summary>
        private async Task<RecoverPasswordViewModel> StartRecovery(string user)
        {
            await ViewDriver.Home(app);
            // The sign-in button is reached only when signed out, so a session left by an earlier
            // test is ended first.
            if (await app.Ui(() => SystemResources.Resources.IsAuthorized))
                await app.SignOut();
            var profile = await Steps.ShowProfileTab(app);
            var signIn = await Steps.Tap<SignInPage>(app, () => profile.SignInCommand);
            var page = await Steps.Tap<RecoverPasswordPage>(app, () => ((SignInViewModel)signIn.BindingContext).ForgotPasswordCommand);
            // The view model is read on the UI thread and then driven through its properties and
            // commands, not through the page's controls.
            var recovery = await app.Ui(() => (RecoverPasswordViewModel)page.BindingContext);
            await app.Ui(() =>
            {
                recovery.UserIdentifier = user;
                recovery.NextCommand.Execute(null);
            });
            // PagePosition 1 with a loaded Email marks the options step: the account's address and
            // masked mobile are known.
            await app.WaitFor(() => recovery.PagePosition == 1 && recovery.Email != null, "the options step");
            // The code page opens by navigation, which drops a second one within 0.5 s.
            await Task.Delay(600);
            return recovery;
        }

        private async Task<StatusCode?> SignIn(string user, string password)
        {
            // Login runs on the UI thread and returns the platform's status code, so a refused
            // password shows as a value and not as an exception.
            return await app.Device.RunOnUiThread(() => LoginHelper.Login(user, password));
        }

        [Fact]
        public async Task PasswordIsRecoveredWithTheCodeSentByEmail()
        {
            var recovery = await StartRecovery("dave");
            try
            {
                // The mobile number comes back masked, leaving only the email to be confirmed in
                // full.
                Assert.Equal(("dave@example.com", "+30 691 234 ****"), await app.Ui(() => (recovery.Email, recovery.Mobile)));
                // All four steps run in one UI call: choose email, go on, type the full address,
                // go on to the code step.
                await app.Ui(() =>
                {
                    recovery.EmailTappedCommand.Execute(null);
                    recovery.NextCommand.Execute(null);
                    recovery.EnteredEmail = "dave@example.com";
                    recovery.NextCommand.Execute(null);
                });
                await Steps.SubmitCodeSent(app, "dave", newPassword: "Dave#2025");
                await app.WaitFor(() => Shell.Current.CurrentPage is Operator.Website.NativeApp.MainPage, "the main page");

                // After the reset the old password is refused and the new one accepted.
                Assert.Equal(StatusCode.InvalidUserPassword, await SignIn("dave", "Dave#2024"));
                Assert.Equal(StatusCode.Ok, await SignIn("dave", "Dave#2025"));
                await app.WaitFor(() => SystemResources.Resources.IsAuthorized, "dave signed in");
                // A popup appears after sign-in and is awaited before going home and signing out.
                await app.WaitFor(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0, "dave's player message");
                await ViewDriver.Home(app);
                await app.SignOut();
            }
            finally
            {
                // The password is put back in the account data directly, whether or not the reset
                // succeeded.
                Steps.Account(app, "dave", a => a.Password = "Dave#2024");
            }
        }

        [Fact]
        public async Task WrongLastDigitsAndAWrongCodeAreRefusedThenTheRightCodeResets()
        {
            var recovery = await StartRecovery("dave");
            try
            {
                await app.Ui(() =>
                {
                    recovery.MobileTappedCommand.Execute(null);
                    recovery.NextCommand.Execute(null);
                    // "1111" does not match the mobile's last digits, so the next step must refuse
                    // it.
                    recovery.LastFourDigit = "1111";
                    recovery.NextCommand.Execute(null);
                });
                // IsInputDataValid turning false means the step stayed in place rather than moving
                // to the code page.
                await app.WaitFor(() => !recovery.IsInputDataValid, "the digits refused");

                await app.Ui(() =>
                {
                    recovery.LastFourDigit = "5678";
                    recovery.NextCommand.Execute(null);
                });
                // The code "0000" is wrong; every code box must be marked invalid and the password
                // left unchanged.
                await Steps.SubmitOtp(app, "0000", newPassword: "Dave#2025");
                var otp = await app.Ui(() => (OtpAuthorizationViewModel)Shell.Current.CurrentPage.BindingContext);
                await app.WaitFor(() => otp.Items.All(i => !i.IsValid), "the code refused");
                Steps.Account(app, "dave", a => Assert.Equal("Dave#2024", a.Password));

                // The right code on the same page resets the password.
                await Steps.SubmitCodeSent(app, "dave", newPassword: "Dave#2025");
                await app.WaitFor(() => Shell.Current.CurrentPage is Operator.Website.NativeApp.MainPage, "the main page");
                // The account data shows the new password, so the right code worked on the same
                // page after the refusal.
                Steps.Account(app, "dave", a => Assert.Equal("Dave#2025", a.Password));
            }
            finally
            {
                Steps.Account(app, "dave", a => a.Password = "Dave#2024");
            }
        }
    }
}
