/*
 * Drives the profile tab of the app, and holds the shared user steps that these and other app
 * tests call. ProfileTests signs the seeded user in, reaches the profile view model through
 * Steps.ShowProfileTab, uses its commands and controls, and checks both the view model and the
 * account held by the test server. Changed account values are restored in finally blocks. Steps
 * wraps the recurring moves: editing a server account under its lock, reading the last e-mailed
 * link, and running commands with a 0.6 s spacing while waiting for the page they open. It also
 * covers filling in and submitting the OTP page.
 */
using CoreApi;
using Microsoft.Extensions.DependencyInjection;
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.ViewModels.Profile;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// Test classes of the same xUnit collection never run in parallel, so they never drive the one
    /// app and server at the same time.
    /// </summary>
    [Collection("App")]
    public class ProfileTests
    {
        private readonly AppFixture app;

        public ProfileTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task ProfileTabShowsUserInfoAndBalanceHidesAmountAndRefreshes()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var profile = await Steps.ShowProfileTab(app);
                await app.WaitFor(() => profile.UserInfo?.UserName == "alice" && profile.CurrentBalance != null && !profile.IsBusy, "alice's info and balance");
                // The seeded balance is shown with the euro sign and two decimals.
                Assert.Equal("€250.75", await app.Ui(() => profile.CurrentBalance.DisplayBalance));
                // Both contacts verified, personal details and address complete.
                Assert.Equal("100%", await app.Ui(() => profile.DisplayVerifiedPercent));

                // ShowAmountCommand toggles hiding; the second call shows the amount again before
                // the refresh check.
                await app.Ui(() => profile.ShowAmountCommand.Execute(null));
                Assert.Equal("€****", await app.Ui(() => profile.CurrentBalance.DisplayBalance));
                await app.Ui(() => profile.ShowAmountCommand.Execute(null));

                // Only the server balance changes; the view shows it once RefreshCommand reloads
                // it, formatted as €300.00.
                Steps.Account(app, "alice", a => a.Balances[0].Amount = 300);
                await app.Ui(() => profile.RefreshCommand.Execute(null));
                await app.WaitFor(() => profile.CurrentBalance?.DisplayBalance == "€300.00", "the refreshed balance");

                // Every button and item of the view has its text, in French and in English.
                var view = await app.Ui(() => ViewDriver.Main.CurrentView);
                foreach (var language in new[] { "fr", "en" })
                {
                    await app.Ui(() => LanguageHelper.ChangeLanguage(LanguageHelper.GetLanguages().First(l => l.Alpha2Code == language)));
                    // Buttons whose parent is a BiometricButtonControl are left out; every other
                    // button and every menu arrow item must have text in both languages.
                    var texts = await app.Ui(() => ViewDriver.Descendants(view).OfType<Button>().Where(b => b.Parent is not BiometricButtonControl).Select(b => b.Text)
                        .Concat(ViewDriver.Descendants(view).OfType<CustomMenuArrowItem>().Select(i => i.Text)).ToList());
                    Assert.DoesNotContain(texts, string.IsNullOrEmpty);
                    // The log-out label in the expected language shows the language switch took
                    // effect.
                    Assert.Contains(language == "fr" ? "Se déconnecter" : "Log out", texts);
                }
            }
            finally
            {
                Steps.Account(app, "alice", a => a.Balances[0].Amount = 250.75);
                // The app language is set back to English even after a failure.
                await app.Ui(() => LanguageHelper.ChangeLanguage(LanguageHelper.GetLanguages().First(l => l.Alpha2Code == "en")));
            }
            await app.SignOut();
        }

        [Fact]
        public async Task ChangePasswordAndAccountSettingsOpenTheirWebPages()
        {
            await app.SignIn("alice", "Alice#2024");
            var profile = await Steps.ShowProfileTab(app);
            // Each command is paired with the server path its web page must open.
            var pages = new (Func<Command> Command, string Path)[]
            {
                (() => profile.ChangePasswordCommand, "/solmedex/account/change-password"),
                (() => profile.PersonalInformationCommand, "/solmedex/account/personal-info"),
                (() => profile.NotificationSettingsCommand, "/solmedex/account/notifications")
            };
            foreach (var (command, path) in pages)
            {
                var page = await Steps.Tap<WebViewPage>(app, command);
                Assert.Equal(app.BaseUrl + path, await app.Ui(() => ((WebViewPageViewModel)page.BindingContext).Url));
                // ViewDriver.Home leaves the web page before the next command is tapped.
                await ViewDriver.Home(app);
            }
            await app.SignOut();
        }

        /// <summary>
        /// With one-time codes on, a closed code page resets nothing and leaves no listener
        /// behind; a wrong code is refused and the right one on the same page resets the code.
        /// </summary>
        [Fact]
        public async Task TelephoneCodeIsShownAndResetWithTheRightCodeAfterAWrongOne()
        {
            await app.SignIn("alice", "Alice#2024");
            Steps.Account(app, "alice", a => a.OtpOn = true);
            try
            {
                var profile = await Steps.ShowProfileTab(app);
                // The seeded telephone code shows once the user info reports one-time codes on.
                await app.WaitFor(() => profile.TelephoneCode == "4821" && profile.UserInfo?.IsOtpOn == true, "the telephone code");

                await app.Ui(() => profile.ShowHideTelephoneCodeCommand.Execute(null));
                Assert.True(await app.Ui(() => profile.ShowTelephoneCode));
                // Reads the private OtpResultEvent field of the shared OtpHelper through
                // reflection; a non-null value means a handler is still attached.
                Func<Task<bool>> listening = () => app.Ui(() => typeof(OtpHelper).GetField(nameof(OtpHelper.OtpResultEvent), BindingFlags.NonPublic | BindingFlags.Instance).GetValue(SystemResources.Otp) != null);
                var otpPage = await Steps.Tap<OtpAuthorizationPage>(app, () => profile.ResetTelephoneCodeCommand);
                // Leaving the code page without a code returns to MainPage.
                await Steps.Tap<MainPage>(app, () => ((OtpAuthorizationViewModel)otpPage.BindingContext).NavigateBackCommand);
                Assert.False(await listening());

                // A double tap opens one code page, and the reset leaves no listener behind.
                otpPage = await Steps.Tap<OtpAuthorizationPage>(app, () => new Command(() =>
                {
                    profile.ResetTelephoneCodeCommand.Execute(null);
                    profile.ResetTelephoneCodeCommand.Execute(null);
                }));
                // Submits a code expected to be wrong; the page then marks every code item
                // invalid.
                await Steps.SubmitOtp(app, "0000");
                await app.WaitFor(() => ((OtpAuthorizationViewModel)otpPage.BindingContext).Items.All(i => !i.IsValid), "the code refused");
                await Steps.SubmitCodeSent(app, "alice");
                // The right code returns to MainPage with a telephone code different from the
                // seeded one.
                await app.WaitFor(() => Shell.Current.CurrentPage is MainPage && profile.TelephoneCode != "4821", "a new telephone code");
                var shown = await app.Ui(() => profile.TelephoneCode);
                // The shown code must equal the one the server now holds.
                Steps.Account(app, "alice", a => Assert.Equal(a.TelephoneCode, shown));
                Assert.False(await listening());
            }
            finally
            {
                // Restores the seeded telephone code and turns one-time codes off.
                Steps.Account(app, "alice", a =>
                {
                    a.TelephoneCode = "4821";
                    a.OtpOn = false;
                });
            }
            await app.SignOut();
        }

        [Fact]
        public async Task HighSecuritySwitchTurnsOneTimeCodesOnAndOffWithTheCodeSent()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var profile = await Steps.ShowProfileTab(app);
                await app.WaitFor(() => profile.UserInfo?.UserName == "alice", "alice's info");
                var highSecurity = await app.Ui(() => ViewDriver.Main.CurrentView.FindByName<CustomSwitch>("HighSecuritySwitch"));

                // Turns the switch on and then off; each change asks for a code, and after it both
                // the view model and the server must agree with the switch.
                foreach (var on in new[] { true, false })
                {
                    await Task.Delay(600);
                    await app.Ui(() => highSecurity.IsToggled = on);
                    await Steps.SubmitCodeSent(app, "alice");
                    // IsHighSecurityBusy false means the switch's round trip has finished.
                    await app.WaitFor(() => Shell.Current.CurrentPage is MainPage && !profile.IsHighSecurityBusy, "the switch settled");
                    Assert.Equal(on, await app.Ui(() => profile.HighSecurity));
                    Steps.Account(app, "alice", a => Assert.Equal(on, a.OtpOn));
                }
            }
            finally
            {
                Steps.Account(app, "alice", a => a.OtpOn = false);
            }
            await app.SignOut();
        }

        [Fact]
        public async Task HighSecuritySwitchGoesBackWhenTheCodePageIsClosedAfterAWrongCode()
        {
            await app.SignIn("alice", "Alice#2024");
            var profile = await Steps.ShowProfileTab(app);
            await app.WaitFor(() => profile.UserInfo?.UserName == "alice", "alice's info");
            var highSecurity = await app.Ui(() => ViewDriver.Main.CurrentView.FindByName<CustomSwitch>("HighSecuritySwitch"));

            await Task.Delay(600);
            await app.Ui(() => highSecurity.IsToggled = true);
            // Submits a code expected to be wrong on the OTP page the switch opened.
            await Steps.SubmitOtp(app, "000000");
            var otp = await app.Ui(() => (OtpAuthorizationViewModel)Shell.Current.CurrentPage.BindingContext);
            await app.WaitFor(() => otp.Items.All(i => !i.IsValid), "the code marked wrong");
            await Task.Delay(600);
            // Same 0.6 s pause as Steps.Tap, then the code page is left without a right code.
            await app.Ui(() => otp.NavigateBackCommand.Execute(null));
            await app.WaitFor(() => !profile.IsHighSecurityBusy, "the switch settled");

            // The view model, the switch control and the server all stay off.
            Assert.False(await app.Ui(() => profile.HighSecurity));
            Assert.False(await app.Ui(() => highSecurity.IsToggled));
            Steps.Account(app, "alice", a => Assert.False(a.OtpOn));
            await app.SignOut();
        }
    }

    /// <summary>
    /// Steps of a user that the profile and password recovery tests share.
    /// </summary>
    internal static class Steps
    {
        /// <summary>
        /// Changes a seeded account on the server (test preconditions and clean-up).
        /// </summary>
        public static void Account(AppFixture app, string user, Action<Account> change)
        {
            // CoreApiState is resolved from the test server's service container, and the change
            // runs while state.Sync is held; First throws when no account has that user name.
            var state = app.Server.Services.GetRequiredService<CoreApiState>();
            lock (state.Sync)
                change(state.Accounts.First(a => a.UserName == user));
        }

        /// <summary>
        /// The newest link that the server sent to the user by e-mail.
        /// </summary>
        public static async Task<string> LastLink(AppFixture app, string user)
        {
            // The /outbox endpoint returns a JSON array of sent messages; entries without a link
            // are skipped, and Last throws when the user has none.
            var outbox = Newtonsoft.Json.Linq.JArray.Parse(await new System.Net.Http.HttpClient().GetStringAsync(app.BaseUrl + "/outbox"));
            return (string)outbox.Last(m => (string)m["user"] == user && m["link"] != null)["link"];
        }

        /// <summary>
        /// Taps the Home tab, then the Profile tab, and gives the profile view's view model.
        /// </summary>
        public static async Task<ProfileViewModel> ShowProfileTab(AppFixture app)
        {
            // Going through Home makes the Profile tap a real change of tab even when Profile was
            // already current; each tap waits 0.6 s like Tap.
            foreach (var tab in new[] { NavBarItemTypeEnum.Home, NavBarItemTypeEnum.Profile })
            {
                await Task.Delay(600);
                await app.Ui(() => ViewDriver.Main.NavBarItemCommand.Execute(ViewDriver.Main.NavBarItems.First(i => i.ItemType == tab)));
            }
            return await app.Ui(() => (ProfileViewModel)ViewDriver.Main.CurrentView.BindingContext);
        }

        /// <summary>
        /// Runs a command as a tap does, at least 0.6 s after the previous navigation, and waits
        /// for the page it opens.
        /// </summary>
        public static async Task<TPage> Tap<TPage>(AppFixture app, Func<Command> command, object parameter = null) where TPage : Page
        {
            await Task.Delay(600);
            // The command getter is called inside app.Ui at tap time, so the command read is the
            // one the view model holds at that moment, not when Tap was called.
            await app.Ui(() => command().Execute(parameter));
            // The page type's name describes what is awaited.
            await app.WaitFor(() => Shell.Current.CurrentPage is TPage, typeof(TPage).Name);
            return await app.Ui(() => (TPage)Shell.Current.CurrentPage);
        }

        public static Task<TPage> Open<TPage>(AppFixture app, string route) where TPage : Page
        {
            // Navigates to a registered route through SystemResources.GoTo, wrapped in a Command
            // so it shares Tap's pause and wait.
            return Tap<TPage>(app, () => new Command(() => SystemResources.GoTo(route)));
        }

        /// <summary>
        /// Waits for the OTP page, then types the newest code sent to the user into it.
        /// </summary>
        public static async Task SubmitCodeSent(AppFixture app, string user, string currentPassword = null, string newPassword = null)
        {
            await app.WaitFor(() => Shell.Current.CurrentPage is OtpAuthorizationPage, "the OTP page");
            // app.LastCode gives the newest code sent to the user, which is then submitted like a
            // typed one.
            await SubmitOtp(app, await app.LastCode(user), currentPassword, newPassword);
        }

        /// <summary>
        /// Types the code (and the password the page asks for) into the open OTP page and submits.
        /// </summary>
        public static async Task SubmitOtp(AppFixture app, string code, string currentPassword = null, string newPassword = null)
        {
            await app.WaitFor(() => Shell.Current.CurrentPage is OtpAuthorizationPage, "the OTP page");
            await app.Ui(() =>
            {
                var otp = (OtpAuthorizationViewModel)Shell.Current.CurrentPage.BindingContext;
                // Passwords not given are set to null, so values from an earlier submit on the
                // same page are not reused.
                otp.CurrentPassword = currentPassword;
                otp.NewPassword = newPassword;
                // The repeat field gets the new password, so the two always match.
                otp.RepeatPassword = newPassword;
                // TempText takes the whole code before SubmitCommand runs.
                otp.TempText = code;
                otp.SubmitCommand.Execute(null);
            });
        }
    }
}
