/*
 * Drives the running app through AppFixture and checks the message boxes that AlertHelper and
 * sign-in push onto the popup stack, and the alert that appears when the test server turns
 * AllowLoopback off. Each check opens a dialog on the UI thread, uses Shown to wait for a
 * MessageBoxPage on top of PopupNavigation's stack, answers it by clicking through ViewDriver, and
 * uses Closed to wait for an empty stack; both helpers also check SystemResources'
 * IsPopupDialogOpen flag.
 */
using Android.App;
using CoreApi;
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Rg.Plugins.Popup.Services;
using Singular.CorePlatform.NativeClientAPI.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// Alerts and confirmations (MessageBoxPage on the popup stack) and the geo-blocking alert.
    /// </summary>
    [Collection("App")]
    public class AlertTests
    {
        private readonly AppFixture app;

        public AlertTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task ConfirmationsAndAlertsAreShownAndAnswered()
        {
            await ViewDriver.Home(app);
            foreach (var yes in new[] { true, false })
            {
                // The answer's task is kept, not awaited, so the test can click while the
                // confirmation is pending; awaiting here would wait for an answer that only the
                // later click gives.
                var answer = app.Device.RunOnUiThread(() => AlertHelper.ShowConfirmationAsync("SessionExpireMessage", "SignIn", "ConfirmLogout"));
                var box = await Shown();
                Assert.Equal((LanguageHelper.GetString("SessionExpireMessage"), LanguageHelper.GetString("SignIn"), LanguageHelper.GetString("ConfirmLogout")), (box.Message, box.YesText, box.NoText));
                // A confirmation is answered through the yes/no grid, so its close button must be
                // hidden.
                Assert.Equal((true, false), await app.Ui(() => (box.FindByName<Grid>("YesNoGrid").IsVisible, box.FindByName<Button>("CloseButton").IsVisible)));
                // The button is found by its text, so the first pass clicks yes and the second no,
                // and the awaited answer must match.
                await app.Ui(() => ViewDriver.Click(ViewDriver.Find<Button>(box, b => b.Text == (yes ? box.YesText : box.NoText))));
                Assert.Equal(yes, await answer);
                await Closed();
            }

            await app.Ui(() => AlertHelper.ShowAlert("PasswordChangedSuccessfully", AlertTypeEnum.Success));
            var success = await Shown();
            // A success alert shows the success label, hides the error label and is dismissed with
            // its close button.
            Assert.Equal((true, false, true), await app.Ui(() => (success.FindByName<Label>("SucceddLabel").IsVisible, success.FindByName<Label>("ErrorLabel").IsVisible, success.FindByName<Button>("CloseButton").IsVisible)));
            await app.Ui(() => ViewDriver.Click(success.FindByName<Button>("CloseButton")));
            await Closed();

            // Field errors of the server, one line each: "<field> - <status>".
            var errors = new List<Dictionary<string, StatusCode>>
            {
                new Dictionary<string, StatusCode> { ["Email"] = StatusCode.ParameterUserPortalTelMissing },
                new Dictionary<string, StatusCode> { ["Password"] = StatusCode.ParameterUserPortalOtpInvalid }
            };
            await app.Ui(() => AlertHelper.ShowListErrorsAlert(errors));
            var list = await Shown();
            // Each status is looked up under the key "StatusCode_" followed by its name, and the
            // field under its own name.
            Assert.Equal(new[] { "Email", "Password" }.Zip(new[] { StatusCode.ParameterUserPortalTelMissing, StatusCode.ParameterUserPortalOtpInvalid },
                (field, status) => LanguageHelper.GetString(field) + " - " + LanguageHelper.GetString("StatusCode_" + status)), list.ErrorList.Select(e => e.Message));
            Assert.True(list.ErrorList.All(e => e.HasBullet));
            await app.Ui(() => ViewDriver.Click(list.FindByName<Button>("CloseButton")));
            await Closed();

            // The server's player message after sign-in: dave's own, once; carol has none.
            await app.SignIn("dave", "Dave#2024");
            var message = await Shown();
            Assert.Equal("Your account is self-excluded: betting is not allowed.", message.Message);
            // The pause gives the app time to push a second copy if it would; without it the
            // single-popup check could pass before a duplicate arrives.
            await Task.Delay(500);
            Assert.Single(await app.Ui(() => PopupNavigation.Instance.PopupStack));
            await app.Ui(() => ViewDriver.Click(message.FindByName<Button>("CloseButton")));
            await Closed();
            await app.SignIn("carol", "Carol#2024");
            // Waiting for carol's balance makes sure sign-in has finished before the check that no
            // message box appeared.
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.Username == "carol", "carol's balance");
            await Task.Delay(500);
            Assert.Empty(await app.Ui(() => PopupNavigation.Instance.PopupStack));
            await app.SignOut();
        }

        [Fact]
        public async Task GeoBlockingAlertFollowsTheServerOnResume()
        {
            // The test server's state object, taken from its services; its Settings are only
            // changed while holding state.Sync.
            var state = (CoreApiState)app.Server.Services.GetService(typeof(CoreApiState));
            await ViewDriver.Home(app);
            try
            {
                lock (state.Sync)
                    state.Settings.AllowLoopback = false;
                // With AllowLoopback off, a resume is what makes the app show the geo-blocking
                // alert that the next lines expect.
                await PauseAndResume();
                var alert = await Shown();
                Assert.Equal(AlertTypeEnum.NoClose, alert.AlertType);
                // The background reaches this colour only after the alert's animation, so it is
                // polled rather than read once.
                await app.WaitFor(() => alert.BackgroundColor == Color.FromHex("#DC4605"), "the alert's colour after its animation");
                Assert.Equal((LanguageHelper.GetString("GeoLocationTitle"), LanguageHelper.GetString("GeoLocationDescription")), (alert.MessageTitle, alert.Message));
                // A button counts only if its parent is visible too, so buttons in a hidden grid
                // are ignored; none may remain on a NoClose alert.
                Assert.Empty(await app.Ui(() => ViewDriver.Descendants(alert).OfType<Button>().Where(b => b.IsVisible && ((VisualElement)b.Parent).IsVisible)));

                // Still blocked: the alert is not shown twice.
                await PauseAndResume();
                await Task.Delay(500);
                Assert.Single(await app.Ui(() => PopupNavigation.Instance.PopupStack));

                lock (state.Sync)
                    state.Settings.AllowLoopback = true;
                await PauseAndResume();
                // Once the server allows the client again, the next resume removes the alert.
                await Closed();
            }
            finally
            {
                // Restores the setting even when an assertion fails, so later tests using the same
                // fixture's server are not blocked.
                lock (state.Sync)
                    state.Settings.AllowLoopback = true;
            }
        }

        private async Task PauseAndResume()
        {
            await app.Ui(() =>
            {
                // Runs the activity's OnPause and then OnResume directly on the UI thread, as
                // Android would when the app goes to the background and back.
                var instrumentation = new Instrumentation();
                instrumentation.CallActivityOnPause(app.Device.Activity);
                instrumentation.CallActivityOnResume(app.Device.Activity);
            });
        }

        private async Task<MessageBoxPage> Shown()
        {
            // Polls until the top of the popup stack is a MessageBoxPage; any other popup on top
            // keeps the wait going.
            await app.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is MessageBoxPage, "the message box");
            Assert.True(SystemResources.Resources.IsPopupDialogOpen);
            return await app.Ui(() => (MessageBoxPage)PopupNavigation.Instance.PopupStack.Last());
        }

        private async Task Closed()
        {
            await app.WaitFor(() => PopupNavigation.Instance.PopupStack.Count == 0, "the message box to close");
            Assert.False(SystemResources.Resources.IsPopupDialogOpen);
        }
    }
}
