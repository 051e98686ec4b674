/*
 * Sign-in tests that drive one shared running app through AppFixture: each step sets view-model
 * properties or runs commands on the UI thread with app.Ui, then polls with app.WaitFor until the
 * app state (IsAuthorized, the Shell's current page, the balance) matches. Server-side effects are
 * checked in two places: the fixture server's CoreApiState, read under its Sync lock, and its
 * /outbox JSON list of sent codes. Every test first reaches a known state through SignedOut,
 * SignedInAs or StartCompleted, because earlier tests leave the same app run behind. Navigations
 * are spaced at least 600 ms apart to get past the app's 500 ms double-tap guard.
 */
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Profile;
using Operator.Website.NativeApp.Views;
using Newtonsoft.Json.Linq;
using Plugin.Fingerprint.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// Every test class in the "App" collection gets the same AppFixture instance, and xUnit does
    /// not run those tests in parallel with each other.
    /// </summary>
    [Collection("App")]
    public class SignInTests
    {
        /// <summary>
        /// Shared by every test; used only by LastMessage to read the fixture's outbox.
        /// </summary>
        private static readonly HttpClient http = new HttpClient();

        /// <summary>
        /// Provides UI-thread dispatch (Ui), polling (WaitFor), the device activity, the test
        /// server and its base URL.
        /// </summary>
        private readonly AppFixture app;

        public SignInTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task PasswordSignInRefusesWrongPasswordAndSignsIn()
        {
            // The same SignInViewModel is used for both attempts, so the second run of the command
            // shows that a refused password does not block a retry.
            await SignedOut();
            var page = await Open<SignInPage>(() => Profile.SignInCommand.Execute(null));
            var signIn = (SignInViewModel)page.BindingContext;

            await app.Ui(() =>
            {
                signIn.Username = "alice";
                signIn.Password = "wrong";
                signIn.SignInCommand.Execute(null);
            });
            // The command finishes asynchronously, so the flag is polled instead of asserted right
            // after Execute.
            await app.WaitFor(() => signIn.IsIncorrectPasswordVisible, "the incorrect password message");

            await app.Ui(() =>
            {
                signIn.Password = "Alice#2024";
                signIn.SignInCommand.Execute(null);
            });
            // Both conditions are required: IsAuthorized alone can turn true before the navigation
            // back to MainPage has finished.
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            // 1001 is alice's account on the test server; it is the same id the logout test later
            // looks up with GetSession.
            Assert.Equal(1001u, await Secure.GetUserId());
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 250.75, "the balance");
        }

        [Fact]
        public async Task OtpPageRefusesWrongCodeResendsCallsAndAcceptsTheCode()
        {
            // bob's password sign-in leads to the one-time-code page instead of MainPage.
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
            // The OTP view shows one entry item per character of the code, so the item count has
            // to match the length of the code just sent.
            Assert.True(await app.Ui(() => otp.IsOtpVisible && otp.Items.Count == first.Length));

            await app.Ui(() =>
            {
                // Picks a code that cannot be the real one: if the real code is "000000" it
                // submits "111111", otherwise "000000".
                otp.TempText = first == "000000" ? "111111" : "000000";
                otp.SubmitCommand.Execute(null);
            });
            // A refused code marks every entry item invalid and leaves the user signed out.
            await app.WaitFor(() => otp.Items.All(i => !i.IsValid), "the code marked wrong");
            Assert.False(SystemResources.Resources.IsAuthorized);

            await app.Ui(() => otp.ResendCodeCommand.Execute(null));
            await app.WaitFor(() => otp.IsSent, "the resend confirmed");
            // The resend writes a new outbox message, and its code must differ from the first one.
            var resent = await LastMessage("bob");
            Assert.NotEqual(first, (string)resent["code"]);
            await app.Ui(() => otp.UsePhoneCallCommand.Execute(null));
            // The phone-call option writes one more message; NextMessage waits until its id
            // differs from the resent message's id.
            var call = await NextMessage("bob", resent);
            Assert.Equal("voice", (string)call["channel"]);

            // Only the code from the voice message is current, so that is the code that signs in.
            var code = (string)call["code"];
            await app.Ui(() =>
            {
                otp.TempText = code;
                otp.SubmitCommand.Execute(null);
            });
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            Assert.Equal(1002u, await Secure.GetUserId());
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == 1200, "the balance");
            // After this sign-in the app shows bob's player message in a popup, and it is checked
            // as the last entry of the popup stack.
            await app.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is MessageBoxPage box && box.Message == "Welcome back, Bob.", "bob's player message");
            await ViewDriver.Home(app);
        }

        [Fact]
        public async Task SmsCodeSignInSendsResendsAndSignsInWithTheCode()
        {
            await SignedOut();
            var signIn = (SignInViewModel)(await Open<SignInPage>(() => Profile.SignInCommand.Execute(null))).BindingContext;
            var smsPage = await Open<SmsSignInPage>(() =>
            {
                // The username typed on the sign-in page carries over to the SMS page, as the next
                // assertion checks.
                signIn.Username = "alice";
                signIn.SmsSignInCommand.Execute(null);
            });
            var sms = (SmsSignInViewModel)smsPage.BindingContext;
            Assert.Equal("alice", await app.Ui(() => sms.Username));
            // Switching back to password sign-in returns to SignInPage; the original view model is
            // then used again to reopen the SMS page.
            await Open<SignInPage>(() => sms.PasswordSignInCommand.Execute(null));

            smsPage = await Open<SmsSignInPage>(() => signIn.SmsSignInCommand.Execute(null));
            sms = (SmsSignInViewModel)smsPage.BindingContext;
            await app.Ui(() => sms.SendCodeCommand.Execute(null));
            // IsSmsSended turns true once the send request is acknowledged, before the outbox is
            // read.
            await app.WaitFor(() => sms.IsSmsSended, "the code sent");
            var sent = await LastMessage("alice");
            await app.Ui(() => sms.ResendCodeCommand.Execute(null));
            // The resend has to add a new outbox message with the sms channel; its code replaces
            // the earlier one.
            var resent = await NextMessage("alice", sent);
            Assert.Equal("sms", (string)resent["channel"]);

            // Typing the code takes the user longer than GoTo's 500 ms guard against double taps.
            await Task.Delay(600);
            await app.Ui(() =>
            {
                sms.Code = (string)resent["code"];
                sms.SignInCommand.Execute(null);
            });
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            Assert.Equal(1001u, await Secure.GetUserId());
        }

        [Theory]
        [InlineData("alice", "Alice#2024", 250.75, 2)]
        [InlineData("carol", "Carol#2024", 0, 0)]
        public async Task SolmeDexWebLoginTurnsTheTokenCookieIntoASignedInSession(string user, string password, double balance, int documents)
        {
            await SignedOut();
            // The sports book view sits among the children of MainPage's root Grid, and its view
            // model owns the command that opens the web login.
            var sportsBook = await app.Ui(() => ((Grid)((ContentPage)Shell.Current.CurrentPage).Content).Children.OfType<SportsBookView>().First().BindingContext);
            var page = await Open<SolmeDexLoginPage>(() => ((SportsBookViewModel)sportsBook).SignInCommand.Execute(null));
            var webView = await app.Ui(() =>
            {
                // The web view gets an Android renderer bound to the test activity before any
                // navigation events are sent to it.
                var view = page.FindByName<WebViewControl>("MainWebView");
                Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(view, app.Device.Activity);
                return view;
            });
            // The login URL is the one configured in the page's view model, so the posted form and
            // the later navigation both use it.
            var url = await app.Ui(() => ((SolmeDexLoginViewModel)page.BindingContext).Url);

            // The page posts its form; the web view keeps the cookie the server sets.
            var handler = new HttpClientHandler { CookieContainer = new System.Net.CookieContainer() };
            using (var client = new HttpClient(handler))
            {
                var response = await client.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["username"] = user,
                    ["password"] = password
                }));
                response.EnsureSuccessStatusCode();
            }
            // Single requires exactly one usertoken cookie from the login response, so a failed
            // login or duplicate cookies fail here.
            var token = handler.CookieContainer.GetCookies(new Uri(url)).Cast<System.Net.Cookie>().Single(c => c.Name == "usertoken").Value;
            // Places the token in the Android web cookie store, which is where the web view keeps
            // it after the page's own post.
            Android.Webkit.CookieManager.Instance.SetCookie(url, "usertoken=" + token);

            // A page away from the configured web login cannot hand over the cookie.
            await app.Ui(() => Navigate(webView, "https://elsewhere.example/solmedex/login"));
            Assert.False(SystemResources.Resources.IsAuthorized);

            // Navigating to the configured URL is what makes the app read the cookie and sign in.
            await app.Ui(() => Navigate(webView, url));

            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
            // The session's sport token must be the cookie value itself.
            Assert.Equal(token, SystemResources.Resources.SportAuthToken);
            await app.WaitFor(() => SystemResources.Resources.CurrentBalance?.BalanceAmount == balance, "the balance");

            var profile = await Steps.ShowProfileTab(app);
            // Data rows: alice has a 250.75 balance and 2 ID documents; carol has 0 of each. The
            // profile is checked only after IsBusy clears, so the values are the loaded ones.
            await app.WaitFor(() => profile.UserInfo?.UserName == user && profile.Documents?.IdDocuments?.Count == documents && profile.CurrentBalance?.BalanceAmount == balance && !profile.IsBusy, user + "'s info, documents and balance");
            Assert.True(SystemResources.Resources.IsAuthorized);
        }

        [Fact(Timeout = 120000)]
        public async Task BiometricToggleStoresTheSensorsAnswerAndSignsInWithStoredCredentials()
        {
            await SignedOut();
            // These stored credentials are what the biometric button signs in with later.
            await app.Ui(() => Task.WhenAll(Secure.SaveData("Username", "alice"), Secure.SaveData("Password", "Alice#2024")));
            var sensor = Plugin.Fingerprint.CrossFingerprint.Device;
            // The test sets the sensor's availability and its answer to the next prompt.
            sensor.IsAvailable = true;
            // The setting as stored at each write: one write per answered prompt.
            var stored = new List<int>();
            // Records the setting's value at each change notification, so the test can count how
            // many writes each prompt makes.
            Action<string> note = name =>
            {
                if (name == nameof(Settings.BiometricAuthentication))
                    stored.Add(Settings.BiometricAuthentication);
            };
            Settings.OnSettingsChanged += note;
            try
            {
                var more = (MoreViewModel)NavBarView(NavBarItemTypeEnum.None).BindingContext;
                // Finds the switch inside the toggled item whose text is the biometric label of
                // the More view.
                var toggle = await app.Ui(() => ViewDriver.Find<CustomSwitch>(ViewDriver.Find<CustomToggledItem>(NavBarView(NavBarItemTypeEnum.None), t => t.Text == more.BiometricText)));
                sensor.UserAnswer = FingerprintAuthenticationResultStatus.Failed;
                await app.Ui(() => toggle.IsToggled = true);
                // A failed sensor answer turns the switch back off; waiting for at least one
                // stored write makes sure the answer has been handled.
                await app.WaitFor(() => !toggle.IsToggled && !more.IsBiometricAuthActive && stored.Count > 0, "the switch turned back off");
                // Gives any extra write time to arrive, so the next assertion sees every write and
                // not just the first.
                await Task.Delay(300);
                // Exactly one write of 2, the same value SignedOut uses to decline biometric
                // sign-in.
                Assert.Equal(new[] { 2 }, await app.Ui(() => stored.ToArray()));
                sensor.UserAnswer = FingerprintAuthenticationResultStatus.Succeeded;
                await app.Ui(() => toggle.IsToggled = true);
                await app.WaitFor(() => toggle.IsToggled && more.IsBiometricAuthActive && Settings.BiometricAuthentication == 1, "biometric sign-in on");
                // A successful answer adds exactly one write of 1, after the earlier 2.
                Assert.Equal(new[] { 2, 1 }, await app.Ui(() => stored.ToArray()));

                // Single requires exactly one biometric button in the profile view's logical tree.
                var button = await app.Ui(() => Descendants<BiometricButtonControl>(NavBarView(NavBarItemTypeEnum.Profile)).Single());
                await app.WaitFor(() => button.IsVisible, "the biometric button");
                sensor.UserAnswer = FingerprintAuthenticationResultStatus.Failed;
                // SendClicked raises the button's Clicked as a tap would.
                await app.Ui(() => ((IButtonController)Descendants<Button>(button).Single()).SendClicked());
                await Task.Delay(300);
                // With a failed answer, the stored credentials are not used.
                Assert.False(SystemResources.Resources.IsAuthorized);

                sensor.UserAnswer = FingerprintAuthenticationResultStatus.Succeeded;
                await app.Ui(() => ((IButtonController)Descendants<Button>(button).Single()).SendClicked());
                await app.WaitFor(() => SystemResources.Resources.IsAuthorized, "signed in");
                Assert.Equal(1001u, await Secure.GetUserId());
            }
            finally
            {
                // Restores the handler, the sensor and the setting even when an assertion fails,
                // so later tests find biometric sign-in declined and no sensor available.
                Settings.OnSettingsChanged -= note;
                sensor.IsAvailable = false;
                sensor.UserAnswer = FingerprintAuthenticationResultStatus.Succeeded;
                await app.Ui(() => Settings.BiometricAuthentication = 2);
            }
        }

        [Fact]
        public async Task LogoutEndsTheSessionOnTheServerAndInTheApp()
        {
            await SignedInAs("alice", "Alice#2024");
            // Logout is only tested after the sport token arrives, so the sign-in is complete when
            // the command runs.
            await app.WaitFor(() => !string.IsNullOrEmpty(SystemResources.Resources.SportAuthToken), "the sport token");

            await app.Ui(() => Profile.LogoutCommand.Execute(null));
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed out on MainPage");
            // The stored user id is cleared to 0.
            Assert.Equal(0u, await Secure.GetUserId());
            // Holding the server's lock keeps the session lookup in step with request threads that
            // change the sessions.
            lock (Server.Sync)
                Assert.Null(Server.GetSession(1001));
        }

        /// <summary>
        /// Waits for the app's one-minute session timer: first the reality check that the server
        /// says is due, then the expiry of the session.
        /// </summary>
        [Fact]
        public async Task SessionTimerAsksForTheRealityCheckThenSignsOutWhenTheSessionExpires()
        {
            await SignedInAs("alice", "Alice#2024");
            var signedInAt = DateTime.Now;
            // A due date one minute in the past makes the server report the reality check as due
            // on the app's next timer tick.
            lock (Server.Sync)
                Server.GetSession(1001).RealityCheckDueDate = DateTime.UtcNow.AddMinutes(-1);

            // The timer fires once a minute, so 75 seconds covers one full interval plus a margin.
            var realityCheck = await Prompt(75);
            var minutes = int.Parse(System.Text.RegularExpressions.Regex.Match(realityCheck.Message, @"logged in for (\d+) minutes").Groups[1].Value);
            var since = (int)(DateTime.Now - signedInAt).TotalMinutes;
            // Allows one minute either way. For example, 1.4 minutes after sign-in, since is 1 and
            // the message may say 0, 1 or 2 minutes.
            Assert.InRange(minutes, since - 1, since + 1);
            await Answer(realityCheck, true);
            // Confirming the check pushes the server's due date into the future.
            await WaitForServer(() => Server.GetSession(1001).RealityCheckDueDate > DateTime.UtcNow, "the reality check confirmed");
            Assert.True(SystemResources.Resources.IsAuthorized);

            // An expiration date in the past makes the next timer tick show the expiry prompt.
            await app.Ui(() => SystemResources.Resources.SessionExpirationDate = DateTime.Now.AddMinutes(-1));
            var expiry = await Prompt(75);
            Assert.Equal(LanguageHelper.GetString("SessionExpireMessage"), expiry.Message);
            // Answering No to the expiry prompt signs the user out, and the server then removes
            // the session.
            await Answer(expiry, false);
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized, "signed out");
            await WaitForServer(() => Server.GetSession(1001) == null, "the session ended on the server");
        }

        [Fact]
        public async Task SmsSignInRefusesUnknownUserWrongCodeAndExpiredCode()
        {
            await SignedOut();
            var signIn = (SignInViewModel)(await Open<SignInPage>(() => Profile.SignInCommand.Execute(null))).BindingContext;
            var sms = (SmsSignInViewModel)(await Open<SmsSignInPage>(() => signIn.SmsSignInCommand.Execute(null))).BindingContext;
            await app.Ui(() =>
            {
                // An unknown username is refused before any code is sent, so IsSmsSended stays
                // false.
                sms.Username = "nobody";
                sms.SendCodeCommand.Execute(null);
            });
            await app.WaitFor(() => !sms.IsUsernameValid, "the unknown user refused");
            Assert.False(await app.Ui(() => sms.IsSmsSended));

            await app.Ui(() =>
            {
                sms.Username = "alice";
                sms.SendCodeCommand.Execute(null);
            });
            await app.WaitFor(() => sms.IsSmsSended, "the code sent");
            var code = (string)(await LastMessage("alice"))["code"];
            // Uses the same wrong-code choice as the OTP test ("111111" when the real code is
            // "000000", otherwise "000000").
            await SubmitSmsCode(sms, code == "000000" ? "111111" : "000000");
            lock (Server.Sync)
                Server.Codes.Last(c => c.Code == code).Expires = DateTime.UtcNow.AddSeconds(-1);
            // The right but expired code must be refused as well.
            await SubmitSmsCode(sms, code);
        }

        [Fact]
        public async Task SoftKeyboardReachesTheApp()
        {
            // Only the start has to be complete here; the sign-in state does not matter.
            await app.StartCompleted();
            var window = app.Device.Activity.Window;
            var keyboard = (Android.Views.InputMethods.InputMethodManager)app.Device.Activity.GetSystemService(Android.Content.Context.InputMethodService);
            // The app's KeyboardIsVisible flag has to follow the soft keyboard as the system shows
            // and hides it.
            await app.Ui(() => keyboard.ShowSoftInput(window.DecorView, Android.Views.InputMethods.ShowFlags.Implicit));
            await app.WaitFor(() => SystemResources.Resources.KeyboardIsVisible, "the keyboard shown");
            await app.Ui(() => keyboard.HideSoftInputFromWindow(window.DecorView, Android.Views.InputMethods.HideSoftInputFlags.None));
            await app.WaitFor(() => !SystemResources.Resources.KeyboardIsVisible, "the keyboard hidden");
        }

        [Fact]
        public async Task HandedOverCredentialsSignInOnlyOnceWhenTheSignInPageReappears()
        {
            await SignedOut();
            // Profile.SignIn hands the credentials to the sign-in page, which submits them on its
            // own; the wrong password shows the message.
            var page = await Open<SignInPage>(() => Profile.SignIn("alice", "wrong"));
            var signIn = (SignInViewModel)page.BindingContext;
            await app.WaitFor(() => signIn.IsIncorrectPasswordVisible, "the incorrect password message");

            await app.Ui(() => signIn.Password = "");
            var sms = (SmsSignInViewModel)(await Open<SmsSignInPage>(() => signIn.SmsSignInCommand.Execute(null))).BindingContext;
            await Open<SignInPage>(() => sms.PasswordSignInCommand.Execute(null));
            // If the handed-over credentials were submitted again when the page reappears, the
            // message would show again and the field would hold "wrong".
            await Task.Delay(500);
            Assert.False(await app.Ui(() => signIn.IsIncorrectPasswordVisible));
            Assert.Equal("", await app.Ui(() => signIn.Password));

            // The right password, with its '#', reaches the sign-in page whole.
            await SignedOut();
            await Open<SignInPage>(() => Profile.SignIn("alice", "Alice#2024"));
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized, "signed in with the handed-over password");
        }

        /// <summary>
        /// The stored user id names no account on the server (e.g. one removed meanwhile): the
        /// first core call that the server answers with UserIsNotExist signs the user out.
        /// </summary>
        [Fact]
        public async Task UnknownUserIsSignedOut()
        {
            await SignedInAs("alice", "Alice#2024");
            // 9999 is an id the server has no account for, while the session is still marked
            // signed in.
            await app.Ui(() => Secure.SaveData("UserId", 9999));
            // Records the error count now, so the check after sign-out counts only errors added by
            // this call.
            var errors = app.LoggedErrors.Count;

            // HighSecurityCommand sends a core call; the UserIsNotExist answer to it must sign the
            // user out.
            await app.Ui(() => Profile.HighSecurityCommand.Execute(true));
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed out on MainPage");
            await Task.Delay(500);
            // The sign-out must happen without any new logged error.
            Assert.Equal(errors, app.LoggedErrors.Count);
        }

        #region Helpers

        /// <summary>
        /// The server's in-memory state; read or change it only while holding Server.Sync.
        /// </summary>
        private CoreApi.CoreApiState Server => (CoreApi.CoreApiState)app.Server.Services.GetService(typeof(CoreApi.CoreApiState));

        /// <summary>
        /// Signs in through the sign-in page with the password of a user without one-time codes.
        /// </summary>
        private async Task SignedInAs(string username, string password)
        {
            await SignedOut();
            var signIn = (SignInViewModel)(await Open<SignInPage>(() => Profile.SignInCommand.Execute(null))).BindingContext;
            // Leaves more than the 500 ms double-tap guard after the page opens before the command
            // runs.
            await Task.Delay(600);
            await app.Ui(() =>
            {
                signIn.Username = username;
                signIn.Password = password;
                signIn.SignInCommand.Execute(null);
            });
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized && Shell.Current.CurrentPage is MainPage, "signed in on MainPage");
        }

        /// <summary>
        /// The message box that the app shows next, waited for up to the given seconds.
        /// </summary>
        private async Task<MessageBoxPage> Prompt(int seconds)
        {
            // Polls every 100 ms, seconds × 10 times: 75 seconds means 750 polls.
            for (var i = 0; i < seconds * 10; i++)
            {
                // Only the first popup of the stack is checked; if that popup is not a message
                // box, the loop keeps waiting.
                var page = await app.Ui(() => PopupNavigation.Instance.PopupStack.FirstOrDefault() as MessageBoxPage);
                if (page != null)
                    return page;
                await Task.Delay(100);
            }
            throw new TimeoutException("No message box within " + seconds + " s.");
        }

        /// <summary>
        /// Presses the message box's Yes (accept) or No (cancel) button. The same prompt shown again
        /// meanwhile (each sign-in of the shared app run starts a session timer of its own) gets
        /// the same answer.
        /// </summary>
        private async Task Answer(MessageBoxPage box, bool yes)
        {
            await app.Ui(() => Press(box, yes));
            await Task.Delay(500);
            await app.Ui(() =>
            {
                // ToList takes a snapshot first, because pressing a button can change the popup
                // stack during the enumeration.
                foreach (var again in PopupNavigation.Instance.PopupStack.OfType<MessageBoxPage>().Where(b => b.Message == box.Message).ToList())
                    Press(again, yes);
            });
        }

        private static void Press(MessageBoxPage box, bool yes)
        {
            // In YesNoGrid, the second button answers Yes and the first answers No.
            var button = box.FindByName<Grid>("YesNoGrid").Children.OfType<Button>().ElementAt(yes ? 1 : 0);
            ((IButtonController)button).SendClicked();
        }

        /// <summary>
        /// Checks a condition on the server's state until it holds, for at most 15 seconds.
        /// </summary>
        private async Task WaitForServer(Func<bool> condition, string what)
        {
            // 150 checks 100 ms apart, about 15 seconds in all.
            for (var i = 0; i < 150; i++)
            {
                lock (Server.Sync)
                {
                    // The condition runs inside the lock, so it sees server state that no request
                    // thread is changing at that moment.
                    if (condition())
                        return;
                }
                await Task.Delay(100);
            }
            Assert.Fail("Timed out waiting for " + what);
        }

        private static View NavBarView(NavBarItemTypeEnum type)
        {
            // First throws if the configuration has no nav bar item of the given type.
            return ConfigHelper.Static.Config.NavBarItems.First(i => i.ItemType == type).ContentView;
        }

        /// <summary>
        /// A depth-first walk over logical children: each match is yielded before the matches
        /// nested inside it, at any depth.
        /// </summary>
        private static IEnumerable<T> Descendants<T>(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is T match)
                    yield return match;
                foreach (var inner in Descendants<T>(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// The web view's navigation to the URL, as its renderer reports it.
        /// </summary>
        private static void Navigate(WebView webView, string url)
        {
            // Raises both events with a successful result for the same URL, so handlers of either
            // event see the navigation.
            var source = new UrlWebViewSource { Url = url };
            ((IWebViewController)webView).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url));
            ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
        }

        /// <summary>
        /// The profile view model behind the Profile nav bar item, looked up again on each use.
        /// </summary>
        private static ProfileViewModel Profile => (ProfileViewModel)NavBarView(NavBarItemTypeEnum.Profile).BindingContext;

        /// <summary>
        /// Signs out when signed in, goes home and answers "no" to biometric activation offers.
        /// </summary>
        private async Task SignedOut()
        {
            await app.StartCompleted();
            await app.Ui(() =>
            {
                // Declines biometric activation before signing out, so no activation offer appears
                // on the way back home.
                Settings.BiometricAuthentication = 2;
                CoreClientHelper.SignOut(false);
            });
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized, "signed out");
            // Waits longer than the 500 ms double-tap guard, so GoHome is not dropped after the
            // sign-out's own navigation.
            await Task.Delay(600);
            await app.Device.RunOnUiThread(async () =>
            {
                await SystemResources.GoHome();
                return true;
            });
            // Home is reached only when MainPage is current and no popup is left open.
            await app.WaitFor(() => Shell.Current.CurrentPage is MainPage && PopupNavigation.Instance.PopupStack.Count == 0, "MainPage");
        }

        /// <summary>
        /// Runs the navigation (at least 600 ms after the previous one) and waits for the page.
        /// </summary>
        private async Task<T> Open<T>(Action navigate) where T : Page
        {
            // The pause keeps every navigation more than the 500 ms guard after the previous one.
            await Task.Delay(600);
            await app.Ui(navigate);
            await app.WaitFor(() => Shell.Current.CurrentPage is T, typeof(T).Name);
            // The page is read again on the UI thread after the wait, and the cast cannot fail
            // because WaitFor checked its type.
            return (T)await app.Ui(() => Shell.Current.CurrentPage);
        }

        /// <summary>
        /// Enters the code on the SMS sign-in page and checks that it is refused.
        /// </summary>
        private async Task SubmitSmsCode(SmsSignInViewModel sms, string code)
        {
            await app.Ui(() =>
            {
                sms.Code = code;
                sms.SignInCommand.Execute(null);
            });
            // Waits half a second; after that the user must still be signed out and still on the
            // SMS page.
            await Task.Delay(500);
            Assert.False(SystemResources.Resources.IsAuthorized);
            Assert.IsType<SmsSignInPage>(await app.Ui(() => Shell.Current.CurrentPage));
        }

        private async Task<JObject> LastMessage(string user)
        {
            // The outbox is the server's JSON list of sent messages; Last throws if none was sent
            // to the user.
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
                // Messages are told apart by id, so a resend with the same code still counts as
                // new.
                if ((int)last["id"] != (int)previous["id"])
                    return last;
                await Task.Delay(100);
            }
            throw new TimeoutException("No new message to " + user);
        }

        #endregion
    }
}
