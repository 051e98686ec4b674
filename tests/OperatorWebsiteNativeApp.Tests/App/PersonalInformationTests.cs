using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using Singular.CorePlatform.NativeClientAPI.Models;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.ViewModels.Profile;
using Operator.Website.NativeApp.Views.Common;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The account pages behind the profile, opened by their registered routes: personal details,
    /// e-mail and mobile, communication language and currency, notification settings.
    /// </summary>
    [Collection("App")]
    public class PersonalInformationTests
    {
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
                a.Name = a.Surname = null;
                a.Gender = null;
                a.BirthDate = null;
                a.AdditionalData.Remove("place_of_birth");
                a.OtpOn = true;
            });
        }

        private void RestorePersonalDetails()
        {
            Steps.Account(app, "alice", a =>
            {
                a.Name = "Alice";
                a.Surname = "Martin";
                a.Gender = 0;
                a.BirthDate = new DateTime(1990, 4, 12);
                a.AdditionalData["place_of_birth"] = 250;
                a.OtpOn = false;
            });
        }

        private async Task<PersonalDetailViewModel> OpenPersonalDetails()
        {
            var information = await Steps.Open<PersonalInformationPage>(app, "PersonalInformationPage");
            var page = await Steps.Tap<PersonalDetailsPage>(app, () => ((PersonalInformationViewModel)information.BindingContext).PersonalDetailsCommand);
            var details = await app.Ui(() => (PersonalDetailViewModel)page.FindByName<PersonalDetailView>("PersonalDetailViewControl").BindingContext);
            await app.WaitFor(() => details.Genders != null, "the personal details");
            return details;
        }

        [Fact]
        public async Task PersonalDetailsAreSavedWithTheBirthDateCodeAndShownAgain()
        {
            await Steps.SignIn(app, "alice", "Alice#2024");
            EmptyPersonalDetails();
            try
            {
                var details = await OpenPersonalDetails();
                var page = await app.Ui(() => Shell.Current.CurrentPage);
                await app.Ui(() =>
                {
                    details.FirstName = "Alice";
                    details.LastName = "Martin";
                    var inputs = Steps.Descendants<CustomInput>(page).ToList();
                    inputs.Single(i => i.InputType == CustomInputTypeEnum.Picker).FindByName<Picker>("InputPicker").SelectedIndex = 0;
                    inputs.Single(i => i.InputType == CustomInputTypeEnum.DatePicker).FindByName<DatePicker>("InputDatePicker").Date = new DateTime(1990, 4, 12);
                });
                var countries = await Steps.Tap<CountriesListPage>(app, () => details.PlaceOfBirthCommand);
                var list = await app.Ui(() => (CountriesListViewModel)countries.BindingContext);
                await app.WaitFor(() => list.CountriesAll?.Count > 0, "the countries");
                await app.Ui(() =>
                {
                    list.SelectedCountry = list.CountriesAll.First(c => c.Name == "France");
                    list.ItemTapped();
                });
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalDetailsPage && details.PlaceOfBirth?.Id == 250, "the place of birth");

                Assert.Equal("Female", await app.Ui(() => details.Gender?.Name));
                Assert.True(await app.Ui(() => details.CanSave));
                await Task.Delay(600);
                await app.Ui(() => details.SaveCommand.Execute(null));
                await Steps.SubmitCodeSent(app, "alice");
                // Saved, the page goes back once: from the code page to the details.
                await app.WaitFor(() => Shell.Current.CurrentPage is PersonalDetailsPage, "the personal details page");
                var information = await Steps.Tap<PersonalInformationPage>(app, () => ((PersonalDetailsViewModel)Shell.Current.CurrentPage.BindingContext).NavigateBackCommand);
                var again = await Steps.Tap<PersonalDetailsPage>(app, () => ((PersonalInformationViewModel)information.BindingContext).PersonalDetailsCommand);
                var saved = await app.Ui(() => (PersonalDetailViewModel)again.FindByName<PersonalDetailView>("PersonalDetailViewControl").BindingContext);
                await app.WaitFor(() => saved.PlaceOfBirth != null, "the saved details");
                Assert.Equal(("Alice", "Martin", "Female", new DateTime(1990, 4, 12), "France", false),
                    await app.Ui(() => (saved.FirstName, saved.LastName, saved.Gender?.Name, saved.DateOfBirth, saved.PlaceOfBirth.Name, saved.IsSaveVisible)));
            }
            finally
            {
                RestorePersonalDetails();
            }
            await Steps.SignOut(app);
        }

        [Fact]
        public async Task AWrongCodeLeavesTheBirthDateUnsaved()
        {
            await Steps.SignIn(app, "alice", "Alice#2024");
            EmptyPersonalDetails();
            try
            {
                var details = await OpenPersonalDetails();
                var result = new TaskCompletionSource<KycActionResult>();
                MessagingCenter.Subscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult, r => result.TrySetResult(r));
                await app.Ui(() => details.DateOfBirth = new DateTime(1990, 4, 12));
                await Task.Delay(600);
                await app.Ui(() => details.SaveCommand.Execute(null));
                await Steps.SubmitOtp(app, "000000");

                var refusal = await result.Task.WaitAsync(TimeSpan.FromSeconds(15));
                MessagingCenter.Unsubscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult);
                Assert.Equal((KycPageTypeEnum.PersonalDetail, false, StatusCode.ParameterUserPortalOtpInvalid),
                    (refusal.KycPageType, refusal.Result, refusal.StatusCode));
                Assert.IsType<OtpAuthorizationPage>(await app.Ui(() => Shell.Current.CurrentPage));
                Steps.Account(app, "alice", a => Assert.Null(a.BirthDate));
            }
            finally
            {
                RestorePersonalDetails();
            }
            await Steps.SignOut(app);
        }
    }
}
