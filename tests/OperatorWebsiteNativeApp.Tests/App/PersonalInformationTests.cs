/*
 * Drives the app's account pages through their view models and controls, and checks both what the
 * UI shows and the account held by the test server. Each test signs the seeded user in and sets
 * any server precondition with Steps.Account. It then navigates with Steps.Open, Steps.Tap or
 * Choose and answers one-time code prompts with Steps.SubmitOtp or Steps.SubmitCodeSent. Server
 * changes are undone in finally blocks so that later tests of the shared "App" collection start
 * from the seeded values again. A test that completes ends by signing out.
 */
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.ViewModels.Profile;
using Operator.Website.NativeApp.Views.Common;
using Rg.Plugins.Popup.Services;
using Singular.CorePlatform.NativeClientAPI.Models;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The account pages behind the profile, opened by their registered routes: personal details,
    /// e-mail and mobile, communication language and currency, notification settings.
    /// </summary>
    [Collection("App")]
    public class PersonalInformationTests
    {
        /// <summary>
        /// Collection fixture that xUnit passes to the constructor; every test reaches the app UI,
        /// the server and the sent codes through it.
        /// </summary>
        private readonly AppFixture app;

        public PersonalInformationTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Alice's personal details emptied on the server and one-time codes on, as a user who has
        /// yet to fill them in.
        /// </summary>
        private void EmptyPersonalDetails()
        {
            Steps.Account(app, "alice", a =>
            {
                // Clearing the names, gender, birth date and place-of-birth entry leaves the
                // details form empty, so a test has to fill in whatever it wants saved.
                a.Name = a.Surname = null;
                a.Gender = null;
                a.BirthDate = null;
                a.AdditionalData.Remove("place_of_birth");
                // With one-time codes on, saving the details goes through the OTP page, which both
                // personal-details tests wait for after Save.
                a.OtpOn = true;
            });
        }

        /// <summary>
        /// Sets the account back to the values the first test saves and turns one-time codes off
        /// again; both tests call it from finally, so it also runs after a failed assertion.
        /// </summary>
        private void RestorePersonalDetails()
        {
            Steps.Account(app, "alice", a =>
            {
                a.Name = "Alice";
                a.Surname = "Martin";
                a.Gender = 0;
                a.BirthDate = new DateTime(1990, 4, 12);
                // Id 250 is the place of birth the first test waits for after choosing France in
                // the country list.
                a.AdditionalData["place_of_birth"] = 250;
                a.OtpOn = false;
            });
        }

        /// <summary>
        /// Opens the personal information page by route, taps through to the personal details page
        /// and returns the view model of the embedded PersonalDetailView, not the page's own
        /// binding context.
        /// </summary>
        private async Task<PersonalDetailViewModel> OpenPersonalDetails()
        {
            var information = await Steps.Open<PersonalInformationPage>(app, "PersonalInformationPage");
            var page = await Steps.Tap<PersonalDetailsPage>(app, () => ((PersonalInformationViewModel)information.BindingContext).PersonalDetailsCommand);
            var details = await app.Ui(() => (PersonalDetailViewModel)page.FindByName<PersonalDetailView>("PersonalDetailViewControl").BindingContext);
            // Genders is null until the form's data has loaded; waiting for it keeps callers from
            // touching the pickers before their lists are there.
            await app.WaitFor(() => details.Genders != null, "the personal details");
            return details;
        }

        [Fact]
        public async Task PersonalDetailsAreSavedWithTheBirthDateCodeAndShownAgain()
        {
            await app.SignIn("alice", "Alice#2024");
            EmptyPersonalDetails();
            try
            {
                var details = await OpenPersonalDetails();
                // The current Shell page is the personal details page here, and its descendant
                // controls are searched for the inputs below.
                var page = await app.Ui(() => Shell.Current.CurrentPage);
                await app.Ui(() =>
                {
                    details.FirstName = "Alice";
                    details.LastName = "Martin";
                    // Gender and birth date are set through the Picker and DatePicker inside the
                    // CustomInput controls, as a user would, not on the view model; Single throws
                    // unless each input type occurs exactly once on the page.
                    var inputs = ViewDriver.Descendants(page).OfType<CustomInput>().ToList();
                    inputs.Single(i => i.InputType == CustomInputTypeEnum.Picker).FindByName<Picker>("InputPicker").SelectedIndex = 0;
                    inputs.Single(i => i.InputType == CustomInputTypeEnum.DatePicker).FindByName<DatePicker>("InputDatePicker").Date = new DateTime(1990, 4, 12);
                });
                // The place of birth is chosen on a separate country list page, opened by
                // PlaceOfBirthCommand.
                var countries = await Steps.Tap<CountriesListPage>(app, () => details.PlaceOfBirthCommand);
                var list = await app.Ui(() => (CountriesListViewModel)countries.BindingContext);
                // CountriesAll is null until the list loads; the ?. makes the check false instead
                // of throwing.
                await app.WaitFor(() => list.CountriesAll?.Count > 0, "the countries");
                await app.Ui(() =>
                {
                    list.SelectedCountry = list.CountriesAll.First(c => c.Name == "France");
                    // ItemTapped with SelectedCountry set closes the list and hands the country
                    // back to the details form.
                    list.ItemTapped();
                });
                // Both conditions are needed: the app is back on the details page and the chosen
                // country, id 250, has reached the form.
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalDetailsPage && details.PlaceOfBirth?.Id == 250, "the place of birth");

                // Picker index 0, selected above, shows as Female.
                Assert.Equal("Female", await app.Ui(() => details.Gender?.Name));
                Assert.True(await app.Ui(() => details.CanSave));
                // Same 0.6 s pause that Steps.Tap takes before running a command.
                await Task.Delay(600);
                await app.Ui(() => details.SaveCommand.Execute(null));
                // Saving asks for a one-time code; SubmitCodeSent waits for the OTP page and types
                // the newest code sent to the user.
                await Steps.SubmitCodeSent(app, "alice");
                // Saved, the code page and then the details close.
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalInformationPage, "the personal information page");
                // The personal information page is current again, so its view model can open the
                // details a second time.
                var information = await app.Ui(() => Shell.Current.CurrentPage);
                var again = await Steps.Tap<PersonalDetailsPage>(app, () => ((PersonalInformationViewModel)information.BindingContext).PersonalDetailsCommand);
                var saved = await app.Ui(() => (PersonalDetailViewModel)again.FindByName<PersonalDetailView>("PersonalDetailViewControl").BindingContext);
                // The reopened form is read only once its PlaceOfBirth is set.
                await app.WaitFor(() => saved.PlaceOfBirth != null, "the saved details");
                // One tuple compares every saved field at once; IsSaveVisible is expected false on
                // the freshly loaded form.
                Assert.Equal(("Alice", "Martin", "Female", new DateTime(1990, 4, 12), "France", false),
                    await app.Ui(() => (saved.FirstName, saved.LastName, saved.Gender?.Name, saved.DateOfBirth, saved.PlaceOfBirth.Name, saved.IsSaveVisible)));
            }
            finally
            {
                RestorePersonalDetails();
            }
            await app.SignOut();
        }

        [Fact]
        public async Task AWrongBirthDateCodeIsRefusedAndTheRightOneOnTheSamePageSavesIt()
        {
            await app.SignIn("alice", "Alice#2024");
            EmptyPersonalDetails();
            try
            {
                var details = await OpenPersonalDetails();
                // Collects every KycActionResult the app publishes; a concurrent queue because the
                // messages come from app code while the test reads them.
                var results = new ConcurrentQueue<KycActionResult>();
                MessagingCenter.Subscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult, r => results.Enqueue(r));
                // Only the birth date is filled in, so the server's BirthDate alone shows whether
                // the save went through.
                await app.Ui(() => details.DateOfBirth = new DateTime(1990, 4, 12));
                await Task.Delay(600);
                // A double tap on Save asks for one code, and each code is sent once.
                await app.Ui(() =>
                {
                    details.SaveCommand.Execute(null);
                    details.SaveCommand.Execute(null);
                });
                // Submits a code expected to be wrong; the refusal is checked through the
                // collected results.
                await Steps.SubmitOtp(app, "000000");

                await app.WaitFor(() => results.Count > 0, "the refusal");
                // TryPeek reads the first result without removing it, so the final check still
                // sees every result in order.
                results.TryPeek(out var refusal);
                Assert.Equal((KycPageTypeEnum.PersonalDetail, false, StatusCode.ParameterUserPortalOtpInvalid),
                    (refusal.KycPageType, refusal.Result, refusal.StatusCode));
                // After the refusal the OTP page stays open and the server birth date is still
                // empty.
                Assert.IsType<OtpAuthorizationPage>(await app.Ui(() => Shell.Current.CurrentPage));
                Steps.Account(app, "alice", a => Assert.Null(a.BirthDate));

                // The right code on the same page saves it and closes the code page and the details.
                await Steps.SubmitCodeSent(app, "alice");
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalInformationPage, "the personal information page");
                Steps.Account(app, "alice", a => Assert.Equal(new DateTime(1990, 4, 12), a.BirthDate));
                // The pause gives any further KycActionResult time to arrive before unsubscribing,
                // so the next check would catch a duplicate.
                await Task.Delay(500);
                MessagingCenter.Unsubscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult);
                // Exactly one refusal followed by one success: neither the double tap nor the two
                // codes produced extra results.
                Assert.Equal(new[] { false, true }, results.Select(r => r.Result));
            }
            finally
            {
                RestorePersonalDetails();
            }
            await app.SignOut();
        }

        /// <summary>
        /// Opens the personal information page by route and returns its view model only once
        /// UserInfo has loaded and IsBusy is false, so callers read settled values.
        /// </summary>
        private async Task<PersonalInformationViewModel> OpenPersonalInformation()
        {
            var page = await Steps.Open<PersonalInformationPage>(app, "PersonalInformationPage");
            var information = await app.Ui(() => (PersonalInformationViewModel)page.BindingContext);
            await app.WaitFor(() => information.UserInfo != null && !information.IsBusy, "the personal information");
            return information;
        }

        [Fact]
        public async Task EmailIsChangedAndVerifiedWithTheLinkSent()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var information = await OpenPersonalInformation();
                var page = await Steps.Tap<EmailDetailPage>(app, () => information.EmailEditCommand);
                var email = await app.Ui(() => (EmailVerificationViewModel)page.FindByName<EmailVerificationView>("EmailVerificationViewControl").BindingContext);
                // The form must show the current address before it is edited, or the loaded value
                // could overwrite the typed one.
                await app.WaitFor(() => email.Email == "alice@example.com", "the current address");

                await app.Ui(() =>
                {
                    email.Email = "alice.martin@example.com";
                    email.Password = "Alice#2024";
                    // Saving with the account password makes the view model report EmailLinkSent
                    // rather than changing the address at once.
                    email.SaveCommand.Execute(null);
                });
                await app.WaitFor(() => email.EmailLinkSent, "the link sent");
                // Resending sets IsSent; the link read next is the last one in the outbox, so it
                // is the resent link.
                await app.Ui(() => email.ResendEmailCodeCommand.Execute(null));
                await app.WaitFor(() => email.IsSent, "the link sent again");
                var link = await Steps.LastLink(app, "alice");
                // The link leads to the server's verify-email path, and fetching it over plain
                // HTTP, outside the app, is the step that verifies the address.
                Assert.StartsWith(app.BaseUrl + "/solmedex/verify-email", link);
                Assert.True((await new HttpClient().GetAsync(link)).IsSuccessStatusCode);

                // Closing the e-mail page returns to the same personal information view model,
                // which must then show the new address as verified.
                await Steps.Tap<PersonalInformationPage>(app, () => ((EmailDetailViewModel)page.BindingContext).CloseCommand);
                await app.WaitFor(() => information.UserInfo.Email == "alice.martin@example.com" && information.IsEmailVerified, "the new address verified");
            }
            finally
            {
                // Puts back the seeded address and its verified flag whether or not the test
                // passed.
                Steps.Account(app, "alice", a =>
                {
                    a.Email = "alice@example.com";
                    a.EmailVerified = true;
                });
            }
            await app.SignOut();
        }

        [Fact]
        public async Task EmailIsNotChangedWithAWrongPassword()
        {
            await app.SignIn("alice", "Alice#2024");
            var information = await OpenPersonalInformation();
            var page = await Steps.Tap<EmailDetailPage>(app, () => information.EmailEditCommand);
            var email = await app.Ui(() => (EmailVerificationViewModel)page.FindByName<EmailVerificationView>("EmailVerificationViewControl").BindingContext);
            await app.WaitFor(() => email.Email == "alice@example.com", "the current address");

            await app.Ui(() =>
            {
                email.Email = "alice.martin@example.com";
                email.Password = "Wrong#2024";
                email.SaveCommand.Execute(null);
            });
            // The refusal appears as a MessageBoxPage on top of the popup stack with at least one
            // error; ErrorList?.Count guards a null list.
            await app.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is MessageBoxPage alert && alert.ErrorList?.Count > 0, "the password error");
            // No link was sent and the server still has the old, verified address.
            Assert.False(await app.Ui(() => email.EmailLinkSent));
            Steps.Account(app, "alice", a => Assert.Equal(("alice@example.com", true), (a.Email, a.EmailVerified)));
            // Pops the alert without animation so it does not cover the pages of later tests.
            await app.Ui(() => PopupNavigation.Instance.PopAllAsync(false));
            await app.SignOut();
        }

        [Fact]
        public async Task MobileIsChangedWithTheCodeSentToTheNewNumberAfterAWrongPassword()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var information = await OpenPersonalInformation();
                var page = await Steps.Tap<MobileDetailPage>(app, () => information.MobileEditCommand);
                var mobile = await app.Ui(() => (PhoneVerificationViewModel)page.FindByName<PhoneVerificationView>("PhoneVerificationViewControl").BindingContext);
                // The seeded number appears split into country id 250 and the national part; the
                // server keeps it as one string, checked below.
                await app.WaitFor(() => mobile.PhoneCountry?.Id == 250 && mobile.PhoneNumber == "612345678", "the current number");

                await app.Ui(() => mobile.PhoneNumber = "611223344");
                await Task.Delay(600);
                await app.Ui(() => mobile.SaveCommand.Execute(null));
                // The right code is sent with a wrong current password, so only the password can
                // make the server refuse.
                await Steps.SubmitCodeSent(app, "alice", currentPassword: "Wrong#2024");
                // The refusal keeps the mobile page open and shows a popup; the server number is
                // unchanged.
                await app.WaitFor(() => Shell.Current.CurrentPage is MobileDetailPage && PopupNavigation.Instance.PopupStack.Count > 0, "the refusal");
                Steps.Account(app, "alice", a => Assert.Equal("+33612345678", a.Tel));

                // The popup is dismissed before saving again; the same 0.6 s pause as Steps.Tap
                // follows.
                await app.Ui(() => PopupNavigation.Instance.PopAllAsync(false));
                await Task.Delay(600);
                await app.Ui(() => mobile.SaveCommand.Execute(null));
                await Steps.SubmitCodeSent(app, "alice", currentPassword: "Alice#2024");
                // The refusal left the page open; the success closes it, and the personal
                // information shows the new number.
                await app.WaitFor(() => !(Shell.Current.CurrentPage is MobileDetailPage) && information.PhoneNumber == "+33 6 11 22 33 44", "the new number");
                // The change also marks the new number as verified.
                Steps.Account(app, "alice", a => Assert.Equal(("+33611223344", true), (a.Tel, a.TelVerified)));
            }
            finally
            {
                Steps.Account(app, "alice", a =>
                {
                    a.Tel = "+33612345678";
                    a.TelVerified = true;
                });
            }
            await app.SignOut();
        }

        [Fact]
        public async Task MobileIsVerifiedWithTheRightCodeAfterAWrongOne()
        {
            await app.SignIn("alice", "Alice#2024");
            // An unverified number is the precondition for MobileVerifyCommand.
            Steps.Account(app, "alice", a => a.TelVerified = false);
            try
            {
                var information = await OpenPersonalInformation();
                Assert.False(await app.Ui(() => information.IsMobileVerified));

                await Task.Delay(600);
                await app.Ui(() => information.MobileVerifyCommand.Execute(null));
                // Submits a code expected to be wrong; an error alert follows and the number stays
                // unverified.
                await Steps.SubmitOtp(app, "000000");
                await app.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is MessageBoxPage alert && alert.ErrorList?.Count > 0, "the code error");
                Steps.Account(app, "alice", a => Assert.False(a.TelVerified));

                // The right code on the same page verifies the number.
                await app.Ui(() => PopupNavigation.Instance.PopAllAsync(false));
                // After the alert is popped, the still-open OTP page takes the newest code sent.
                await Steps.SubmitCodeSent(app, "alice");
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalInformationPage, "the code page closed");
                Steps.Account(app, "alice", a => Assert.True(a.TelVerified));
            }
            finally
            {
                // Marks the number verified again, as seeded.
                Steps.Account(app, "alice", a => a.TelVerified = true);
            }
            await app.SignOut();
        }

        /// <summary>
        /// Runs a command that opens the shared CommonListPage, waits until an item with the given
        /// name is listed, selects the first such item through SelectionChangedCommand and waits
        /// for the return to the personal information page.
        /// </summary>
        private async Task Choose(Func<Command> command, string name)
        {
            var page = await Steps.Tap<CommonListPage>(app, command);
            var list = await app.Ui(() => (CommonListViewModel)page.BindingContext);
            await app.WaitFor(() => list.Items?.Any(i => i.Name == name) == true, name + " in the list");
            await app.Ui(() => list.SelectionChangedCommand.Execute(list.Items.First(i => i.Name == name)));
            await app.WaitFor(() => Shell.Current.CurrentPage is PersonalInformationPage, "the personal information page");
        }

        [Fact]
        public async Task CommunicationLanguageIsSentAndCurrencyChosen()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var information = await OpenPersonalInformation();
                // Seeded language and currency before any change.
                Assert.Equal(("English", "EUR"), await app.Ui(() => (information.SelectedLanguage.Name, information.SelectedCurrency.AlphabeticCode)));

                await Choose(() => information.ChangeCommunicationLanguageCommand, "Français");
                Assert.Equal("Français", await app.Ui(() => information.SelectedLanguage.Name));
                // The language choice reaches the server as its two-letter code.
                Steps.Account(app, "alice", a => Assert.Equal("fr", a.Language));

                // The currency item is enabled by the feed; the currency is chosen on the device
                // only, as the code does it.
                await Choose(() => new Command(() =>
                {
                    // The currency item is found by its label, which LanguageHelper.GetString
                    // gives in the current app language, the same text the item shows.
                    var item = ViewDriver.Descendants(Shell.Current.CurrentPage).OfType<CustomMenuArrowItem>().First(i => i.Text == LanguageHelper.GetString("PreferredCurrency"));
                    // SendTapped runs the item's tap handler as a real tap does, opening the
                    // currency list.
                    item.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(item);
                }), "USD");
                Assert.Equal("USD", await app.Ui(() => information.SelectedCurrency.AlphabeticCode));
                Steps.Account(app, "alice", a => Assert.Equal(1u, a.PreferredCurrencyId));
            }
            finally
            {
                // Only the server language is restored.
                Steps.Account(app, "alice", a => a.Language = "en");
            }
            await app.SignOut();
        }

        [Fact]
        public async Task NotificationTogglesAreReadAndSaved()
        {
            await app.SignIn("alice", "Alice#2024");
            try
            {
                var page = await Steps.Open<NotificationSettingsPage>(app, "NotificationSettingsPage");
                var settings = await app.Ui(() => (NotificationSettingsViewModel)page.BindingContext);
                // Notifications is null until the settings have loaded.
                await app.WaitFor(() => settings.Notifications != null, "the notifications");
                // Alice has codes 1, 4 and 16: promotions by e-mail, SMS and push.
                Assert.Equal(new long[] { 1, 4, 16 }, await app.Ui(() => settings.Notifications.Where(n => !n.IsGroupItem && n.IsChecked).Select(n => n.Code).ToArray()));

                // The user switches on SMS bet results (8), which completes the SMS group, and the
                // whole push group (16 and 32).
                await app.Ui(() =>
                {
                    var toggles = ViewDriver.Descendants(page).OfType<CustomToggledItem>().ToList();
                    // Code 8 is switched on by its own switch; the Push group item is switched as
                    // a whole, which turns on its members 16 and 32.
                    toggles.Single(t => t.BindingContext is NotificationItemObject n && n.Code == 8).FindByName<CustomSwitch>("SwitchControl").IsToggled = true;
                    toggles.Single(t => t.BindingContext is NotificationItemObject n && n.IsGroupItem && n.GroupName == "Push").FindByName<CustomSwitch>("SwitchControl").IsToggled = true;
                });
                // Turning on 8 completes the SMS group, so the SMS group item reports checked
                // without being touched.
                Assert.True(await app.Ui(() => settings.Notifications.Single(n => n.IsGroupItem && n.GroupName == "SMS").IsChecked));
                await Task.Delay(600);
                // Saving closes the page and returns to MainPage.
                await app.Ui(() => settings.NavigationSaveCommand.Execute(null));
                await app.WaitFor(() => Shell.Current.CurrentPage is MainPage, "the page closed");
                // The server stores the sum of the enabled codes: 1 + 4 + 8 + 16 + 32 = 61.
                Steps.Account(app, "alice", a => Assert.Equal(1ul + 4 + 8 + 16 + 32, a.ActiveNotifications));

                // Reopening the page reads the saved codes back from the server.
                page = await Steps.Open<NotificationSettingsPage>(app, "NotificationSettingsPage");
                settings = await app.Ui(() => (NotificationSettingsViewModel)page.BindingContext);
                await app.WaitFor(() => settings.Notifications != null, "the notifications");
                Assert.Equal(new long[] { 1, 4, 8, 16, 32 }, await app.Ui(() => settings.Notifications.Where(n => !n.IsGroupItem && n.IsChecked).Select(n => n.Code).ToArray()));
            }
            finally
            {
                // 21 is 1 + 4 + 16, the three codes found at the start of the test.
                Steps.Account(app, "alice", a => a.ActiveNotifications = 21);
            }
            await app.SignOut();
        }
    }
}
