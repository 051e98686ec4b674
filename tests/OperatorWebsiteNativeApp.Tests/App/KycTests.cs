using CoreApi;
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Kyc;
using Operator.Website.NativeApp.Pages.Kyc.KycSteps;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.ViewModels.Kyc;
using Operator.Website.NativeApp.Views.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class KycTests
    {
        private const uint Carol = 1003;

        private readonly AppFixture app;

        public KycTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Carol as seeded: name only, no number, e-mail not confirmed, no address or documents.
        /// </summary>
        private void ResetCarol()
        {
            app.Server(s =>
            {
                var carol = s.FindById(Carol);
                carol.Name = "Carol";
                carol.Surname = "Smith";
                carol.Tel = null;
                carol.TelVerified = false;
                carol.EmailVerified = false;
                carol.Gender = null;
                carol.BirthDate = null;
                carol.AdditionalData = new JObject();
                carol.Address = new AddressData();
                carol.Documents = new List<DocumentData>();
            });
        }

        private static Operator.Website.NativeApp.ViewModels.Profile.ProfileViewModel Profile()
        {
            var mainPage = ((IShellContentController)Shell.Current.CurrentItem.CurrentItem.CurrentItem).Page;
            var profile = ((MainPageViewModel)mainPage.BindingContext).NavBarItems.Single(i => i.ItemType == NavBarItemTypeEnum.Profile).ContentView;
            return (Operator.Website.NativeApp.ViewModels.Profile.ProfileViewModel)profile.BindingContext;
        }

        /// <summary>
        /// Opens the identity check from the profile's "Complete profile" item.
        /// </summary>
        private async Task<(KycPage Page, KycViewModel Kyc)> OpenKyc()
        {
            await Task.Delay(600);
            await app.Ui(() => Profile().CompleteProfileCommand.Execute(null));
            var page = await app.Shown<KycPage>();
            var kyc = (KycViewModel)page.BindingContext;
            await app.WaitFor(() => kyc.Views != null && !kyc.IsBusy, "the identity check steps");
            return (page, kyc);
        }

        private static string Text(string key)
        {
            return LanguageHelper.GetString(key);
        }

        /// <summary>
        /// The shared view (address, personal detail, ...) of the current step and its view model.
        /// </summary>
        private Task<TViewModel> StepModel<TViewModel>(KycViewModel kyc, string name)
        {
            return app.Ui(() => (TViewModel)kyc.CurrentView.FindByName<View>(name).BindingContext);
        }

        [Fact]
        public async Task WizardTakesPersonalDetailsAndAddressThenOpensTheDocumentCheck()
        {
            ResetCarol();
            await app.SignIn("carol", "Carol#2024");
            var (page, kyc) = await OpenKyc();
            var errors = app.LoggedErrors.Count;

            // Past the phone and e-mail steps.
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Continue");
            await app.Ui(() => kyc.NavigationSkipCommand.Execute(null));
            await app.Ui(() => kyc.NavigationSkipCommand.Execute(null));
            Assert.Equal(Text("PersonalDetails"), await app.Ui(() => kyc.Title));

            var personal = await StepModel<PersonalDetailViewModel>(kyc, "PersonalDetailViewControl");
            await app.WaitFor(() => personal.Genders != null, "the personal details");
            var unitedKingdom = (await app.Device.RunOnUiThread(LocalData.GetAvailableCountries)).Single(c => c.Id == 826);
            await app.Ui(() =>
            {
                personal.Gender = personal.Genders.Single(g => g.Id == 0);
                personal.DateOfBirth = new DateTime(1992, 5, 1);
                personal.PlaceOfBirth = unitedKingdom;
            });
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Next");

            // The personal detail step, now verified, gives way to the address step.
            await app.WaitFor(() => kyc.CurrentView is KycAddress, "the address step");
            Assert.Equal(Text("ResidentalAddress"), await app.Ui(() => kyc.Title));
            var address = await StepModel<ResidentialAddressViewModel>(kyc, "ResidentialAddressViewControl");
            await app.WaitFor(() => address.IsCityVisible, "the address fields");
            Assert.False(await app.Ui(() => address.IsRegionVisible || address.IsCountyVisible || address.IsAddress2Visible));

            // Next on the empty address is refused; once it is filled in, it is saved.
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Next");
            await Task.Delay(500);
            Assert.False(await app.Ui(() => address.IsCityValid || address.IsAddress1Valid || address.IsPostalCodeValid));
            Assert.True(await app.Ui(() => kyc.CurrentView is KycAddress));
            Assert.Null(app.Server(s => s.FindById(Carol).Address.Town));
            await app.Ui(() =>
            {
                address.City = "Leeds";
                address.Address1 = "4 Park Row";
                address.PostalCode = "LS1 5HD";
            });
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Next");

            await app.WaitFor(() => kyc.CurrentView is KycDocuments, "the documents step");
            Assert.Equal(("Leeds", 826u), app.Server(s => (s.FindById(Carol).Address.Town, (uint)s.FindById(Carol).AdditionalData["place_of_birth"])));

            // The verification address comes from the auth proxy and opens in the browser.
            var opened = Browser.Opened.Count;
            await app.Tap(await app.Ui(() => kyc.CurrentView), "AddNewDocument");
            for (var i = 0; i < 100 && Browser.Opened.Count == opened; i++)
                await Task.Delay(100);
            var verification = Browser.Opened.Last();
            Assert.StartsWith(app.BaseUrl + "/jumio/verify?user=1003&token=", verification.AbsoluteUri);
            using (var http = new HttpClient())
                Assert.Contains("Identity verification for carol", await http.GetStringAsync(verification));

            await app.Tap(await app.Ui(() => kyc.CurrentView), "Complete");
            await app.WaitFor(() => KycSteps.TopPage() != page, "the identity check to close");
            await app.SignOut();
            app.NoErrorsSince(errors);
        }

        [Fact]
        public async Task PhoneAndEmailStepsVerifyTheContactsAndGiveWay()
        {
            ResetCarol();
            await app.SignIn("carol", "Carol#2024");
            var (page, kyc) = await OpenKyc();
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Continue");

            // A new number, confirmed with the code sent to it and the password.
            var phone = await StepModel<PhoneVerificationViewModel>(kyc, "PhoneVerificationViewControl");
            await app.WaitFor(() => phone.PhoneCountry?.DialCode == 44, "the country of the number");
            await app.Ui(() => phone.PhoneNumber = "7700900123");
            await app.Tap(await app.Ui(() => kyc.CurrentView), "SendCode");
            var otpPage = await app.Shown<OtpAuthorizationPage>();
            var otp = (OtpAuthorizationViewModel)otpPage.BindingContext;
            var code = await app.LastCode("carol");
            await app.Ui(() =>
            {
                otp.TempText = code;
                otp.CurrentPassword = "Carol#2024";
                otp.SubmitCommand.Execute(null);
            });
            await app.WaitFor(() => kyc.CurrentView is KycEmailVerification && KycSteps.TopPage() == page, "the e-mail step");
            Assert.Equal(("+447700900123", true), app.Server(s => (s.FindById(Carol).Tel, s.FindById(Carol).TelVerified)));

            // The link sent by e-mail, followed from the mailbox, then Next.
            var email = await StepModel<EmailVerificationViewModel>(kyc, "EmailVerificationViewControl");
            await app.WaitFor(() => email.Email == "carol@example.com", "the e-mail address");
            await app.Ui(() => email.Password = "Carol#2024");
            await app.Tap(await app.Ui(() => kyc.CurrentView), "SendLink");
            await app.WaitFor(() => email.EmailLinkSent, "the link sent");
            var link = app.Server(s => s.Outbox.Last(m => m.User == "carol").Link);
            using (var http = new HttpClient())
                await http.GetStringAsync(link);
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Next");

            await app.WaitFor(() => kyc.CurrentView is KycPersonalDetail, "the personal detail step");
            Assert.True(await app.Ui(() => kyc.KycVerification.PhoneVerified && kyc.KycVerification.EmailVerified));
            await app.Ui(() => kyc.CancelVerificationCommand.Execute(null));
            await app.WaitFor(() => KycSteps.TopPage() != page, "the identity check to close");
            ResetCarol();
            await app.SignOut();
        }

        [Fact]
        public async Task OnlyUnverifiedChecksGetAStepAndNextBackSkipAndCancelMoveThroughThem()
        {
            // Alice has every check done: her passport and face documents count.
            await app.SignIn("alice", "Alice#2024");
            var (page, kyc) = await OpenKyc();
            Assert.Equal(new[] { typeof(KycMain), typeof(KycDocuments) }, await app.Ui(() => kyc.Views.Select(v => v.GetType()).ToArray()));
            Assert.True(await app.Ui(() => kyc.KycVerification.DocumentsVerified));
            await app.Ui(() => kyc.CancelVerificationCommand.Execute(null));
            await app.WaitFor(() => KycSteps.TopPage() != page, "the identity check to close");

            ResetCarol();
            await app.SignIn("carol", "Carol#2024");
            (page, kyc) = await OpenKyc();
            Assert.Equal(new[] { typeof(KycMain), typeof(KycPhoneVerification), typeof(KycEmailVerification), typeof(KycPersonalDetail), typeof(KycAddress), typeof(KycDocuments) },
                await app.Ui(() => kyc.Views.Select(v => v.GetType()).ToArray()));

            await app.Tap(await app.Ui(() => kyc.CurrentView), "Continue");
            Assert.Equal((Text("PhoneVerification"), true), await app.Ui(() => (kyc.Title, kyc.IsNavigationSkipVisible)));
            await app.Ui(() => kyc.NavigationSkipCommand.Execute(null));
            Assert.Equal(Text("EmailVerification"), await app.Ui(() => kyc.Title));
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Back");
            Assert.Equal((1, Text("PhoneVerification")), await app.Ui(() => (kyc.PagePosition, kyc.Title)));
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Back");
            Assert.Equal((Text("Kyc"), false), await app.Ui(() => (kyc.Title, kyc.IsNavigationSkipVisible)));
            await app.Tap(await app.Ui(() => kyc.CurrentView), "Continue");
            for (var i = 0; i < 3; i++)
                await app.Ui(() => kyc.NavigationSkipCommand.Execute(null));
            Assert.Equal((Text("ResidentalAddress"), true), await app.Ui(() => (kyc.Title, kyc.IsNextButtonEnabled)));

            // Cancel closes the wizard, which then ignores later results.
            await app.Tap(await app.Ui(() => kyc.CurrentView), "CancelVerification");
            await app.WaitFor(() => KycSteps.TopPage() != page, "the identity check to close");
            await app.Ui(() => MessagingCenter.Send(new MessagingCenterEventArgs.KycActionResult(Operator.Website.NativeApp.Resources.CustomObjects.KycPageTypeEnum.Address, true), MessagingCenterProperty.KycActionResult));
            await Task.Delay(500);
            Assert.Equal((4, 6), await app.Ui(() => (kyc.PagePosition, kyc.Views.Count)));
            await app.SignOut();
        }
    }

    /// <summary>
    /// Steps shared by the address, document, list and identity check tests.
    /// </summary>
    internal static class KycSteps
    {
        /// <summary>
        /// Navigates as the app's commands do (SystemResources.GoTo) and waits for the page.
        /// </summary>
        public static async Task<T> Open<T>(this AppFixture app, string route, object param = null) where T : Page
        {
            await Task.Delay(600);
            await app.Ui(() => SystemResources.GoTo(route, param));
            await app.WaitFor(() => TopPage() is T, typeof(T).Name);
            return (T)await app.Ui(TopPage);
        }

        /// <summary>
        /// The page on top: the last modal one, else the last pushed. (Shell.CurrentPage gives the
        /// first of several modal pages.)
        /// </summary>
        public static Page TopPage()
        {
            var navigation = Shell.Current.CurrentItem.CurrentItem.Navigation;
            return navigation.ModalStack.LastOrDefault() ?? navigation.NavigationStack.Last() ?? Shell.Current.CurrentPage;
        }

        /// <summary>
        /// Waits for the top page to be of type T, after a command navigated.
        /// </summary>
        public static async Task<T> Shown<T>(this AppFixture app) where T : Page
        {
            await app.WaitFor(() => TopPage() is T, typeof(T).Name);
            return (T)await app.Ui(TopPage);
        }

        /// <summary>
        /// Fails when the app logged errors after the given number of logged errors.
        /// </summary>
        public static void NoErrorsSince(this AppFixture app, int count)
        {
            Assert.Empty(app.LoggedErrors.Skip(count).Select(e => e.ToString()));
        }

        /// <summary>
        /// Reads or changes the replacement server's state under its lock.
        /// </summary>
        public static T Server<T>(this AppFixture app, Func<CoreApiState, T> function)
        {
            var state = (CoreApiState)app.Server.Services.GetService(typeof(CoreApiState));
            lock (state.Sync)
                return function(state);
        }

        public static void Server(this AppFixture app, Action<CoreApiState> action)
        {
            app.Server(state =>
            {
                action(state);
                return true;
            });
        }

        /// <summary>
        /// Runs the command bound to the first shown button with this text resource key, as a tap
        /// does, and fails when the button is disabled; first waits out the 600 ms in which GoTo drops a second navigation.
        /// </summary>
        public static async Task Tap(this AppFixture app, Element root, string textKey)
        {
            await Task.Delay(600);
            await app.Ui(() =>
            {
                var text = LanguageHelper.GetString(textKey);
                var button = ViewDriver.Descendants(root).OfType<Button>().First(b => b.Text == text && b.IsVisible);
                Assert.True(button.IsEnabled, textKey + " is disabled");
                button.Command.Execute(button.CommandParameter);
            });
        }

        /// <summary>
        /// Taps the first view of type T that matches, through its tap recognizer as the platform
        /// does; first waits out the 600 ms in which GoTo drops a second navigation.
        /// </summary>
        public static async Task TapItem<T>(this AppFixture app, Element root, Func<T, bool> match) where T : View
        {
            await Task.Delay(600);
            await app.Ui(() =>
            {
                var view = ViewDriver.Descendants(root).OfType<T>().First(match);
                view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
            });
        }
    }
}
