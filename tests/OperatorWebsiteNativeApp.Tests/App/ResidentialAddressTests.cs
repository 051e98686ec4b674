/*
 * Drives the profile's residential address page end to end against the test server held by the
 * shared AppFixture. Each test sets server data, signs in, opens the page, edits the view model
 * through app.Ui and taps SaveChanges. Results are checked both in the view model's visibility and
 * validity flags and in the stored server address read through app.Server. The field rules come
 * from the server's AddressFields configuration, which ChangeFeed edits in place and then pulls
 * into the app's local tables. OpenForCarol clears the address first, and the feed and one-time
 * code tests put back what they change in finally blocks, so the shared fixture stays usable for
 * later tests.
 */
using CoreApi;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.Views.Common;
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Resources.Database;
using Rg.Plugins.Popup.Services;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The "App" collection makes xUnit run these tests one after another with the same AppFixture
    /// instance, so sign-in state and server data carry over between tests unless a test resets
    /// them.
    /// </summary>
    [Collection("App")]
    public class ResidentialAddressTests
    {
        /// <summary>
        /// Server id of the user that OpenForCarol signs in; every server read and write below
        /// looks the user up by this id.
        /// </summary>
        private const uint Carol = 1003;

        private readonly AppFixture app;

        public ResidentialAddressTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Opens the profile's address page for carol, whose address is empty, once her data has
        /// loaded into the address view.
        /// </summary>
        private async Task<(ResidentialAddressPage Page, ResidentialAddressViewModel Address)> OpenForCarol()
        {
            // The address is emptied on the server before sign-in because
            // AddressIsSavedOnTheServerAndShownAgain stores one for this user, and the other test
            // expects empty fields to start from.
            app.Server(s => s.FindById(Carol).Address = new AddressData());
            await app.SignIn("carol", "Carol#2024");
            var page = await app.Open<ResidentialAddressPage>(ViewsEnum.ResidentialAddressPage, true);
            // The address view model is the BindingContext of the named ResidentialAddressView
            // inside the page, not of the page itself.
            var address = await app.Ui(() => (ResidentialAddressViewModel)page.FindByName<ResidentialAddressView>("ResidentialAddressViewControl").BindingContext);
            // IsCityVisible is one of the feed-driven flags, so waiting on it as well as on
            // UserInfo keeps the checks that follow from running before the fields are set up.
            await app.WaitFor(() => address.UserInfo != null && address.IsCityVisible, "the address of carol");
            return (page, address);
        }

        [Fact]
        public async Task AddressIsSavedOnTheServerAndShownAgain()
        {
            var (page, address) = await OpenForCarol();
            // Snapshot of the error count, so NoErrorsSince at the end only judges errors logged
            // during this test.
            var errors = app.LoggedErrors.Count;
            // The country is already filled in even though the server address was just replaced by
            // an empty one.
            Assert.Equal("United Kingdom", await app.Ui(() => address.Country.Name));

            // Without a town the save is refused; with it, it goes through.
            await app.Ui(() =>
            {
                address.Address1 = "221B Baker Street";
                address.PostalCode = "NW1 6XE";
            });
            await app.Tap(page, "SaveChanges");
            // A refused save raises nothing to wait for, so a fixed pause gives the save command
            // time to finish before asserting that nothing happened.
            await Task.Delay(500);
            Assert.False(await app.Ui(() => address.IsCityValid));
            // The page still being on top shows the refused save did not navigate away.
            Assert.Same(page, await app.Ui(() => KycSteps.TopPage()));
            Assert.Null(app.Server(s => s.FindById(Carol).Address.AddressLine1));
            await app.Ui(() => address.City = "London");
            await app.Tap(page, "SaveChanges");

            // Only a successful save closes the page, so this wait is what proves the second tap
            // went through.
            await app.WaitFor(() => KycSteps.TopPage() != page, "the address page to close");
            // No popup may be left open after the save.
            Assert.Empty(await app.Ui(() => PopupNavigation.Instance.PopupStack));
            Assert.Equal("London", app.Server(s => s.FindById(Carol).Address.Town));
            Assert.Equal("221B Baker Street", app.Server(s => s.FindById(Carol).Address.AddressLine1));

            // Opening the page again makes it load the address from the server, so the fields
            // shown below prove the save round-trips.
            page = await app.Open<ResidentialAddressPage>(ViewsEnum.ResidentialAddressPage, true);
            address = await app.Ui(() => (ResidentialAddressViewModel)page.FindByName<ResidentialAddressView>("ResidentialAddressViewControl").BindingContext);
            await app.WaitFor(() => address.PostalCode == "NW1 6XE" && address.City == "London", "the saved address shown again");
            await app.SignOut();
            // Fails if any error was logged after the snapshot taken at the start.
            app.NoErrorsSince(errors);
        }

        [Fact]
        public async Task FieldsShownAndRequiredFollowTheFeedAndAnEmptyRequiredFieldStopsTheSave()
        {
            var (page, address) = await OpenForCarol();
            // Profile flags of the feed: AddressLine3 is the one field not shown; Town,
            // AddressLine1 and PostCode are required.
            Assert.Equal(new[] { true, true, true, true, true, false, true }, await app.Ui(() => new[]
            {
                address.IsRegionVisible, address.IsCityVisible, address.IsCountyVisible, address.IsAddress1Visible,
                address.IsAddress2Visible, address.IsAddress3Visible, address.IsPostalCodeVisible
            }));
            // Same field order as the visibility array above; only the city, first line and postal
            // code are required.
            Assert.Equal(new[] { false, true, false, true, false, false, true }, await app.Ui(() => new[]
            {
                address.IsRegionRequired, address.IsCityRequired, address.IsCountyRequired, address.IsAddress1Required,
                address.IsAddress2Required, address.IsAddress3Required, address.IsPostalCodeRequired
            }));
            // Each field shown has a label of its own.
            var labels = await app.Ui(() => ViewDriver.Descendants(page).OfType<Operator.Website.NativeApp.Resources.Controls.CustomEntry>().Where(e => e.IsVisible).Select(e => e.Placeholder).ToList());
            // Six of the seven fields are visible, so six distinct placeholders among the visible
            // entries means no two shown fields share a label.
            Assert.Equal(6, labels.Distinct().Count());

            // No town, and a first line under three characters.
            await app.Ui(() =>
            {
                address.Region = "Greater London";
                // "12" has two characters, so the first line fails its length rule while the
                // postal code stays valid.
                address.Address1 = "12";
                address.PostalCode = "NW1 6XE";
            });
            await app.Tap(page, "SaveChanges");
            await Task.Delay(500);

            // The city and first line fail but the postal code passes, so validity is reported
            // field by field.
            Assert.False(await app.Ui(() => address.IsCityValid));
            Assert.False(await app.Ui(() => address.IsAddress1Valid));
            Assert.True(await app.Ui(() => address.IsPostalCodeValid));
            Assert.Same(page, await app.Ui(() => KycSteps.TopPage()));
            // The region entered locally never reached the server.
            Assert.Null(app.Server(s => s.FindById(Carol).Address.Region));

            // The feed now shows and requires AddressLine3 on the profile.
            var feedField = app.Server(s => (JObject)s.Configuration["AddressFields"]["AddressLine3"]);
            // The finally block turns the field back off and signs out even when an assertion
            // fails, so later tests see the default feed.
            try
            {
                // The flags are read when the page opens, so the page has to be opened again after
                // the sync.
                await ChangeFeed(feedField, true);
                (page, address) = await OpenForCarol();
                Assert.True(await app.Ui(() => address.IsAddress3Visible && address.IsAddress3Required));
            }
            finally
            {
                await ChangeFeed(feedField, false);
                await app.SignOut();
            }
        }

        /// <summary>
        /// Sets the Profile and Required flags of a feed field and syncs the app's tables again.
        /// </summary>
        private async Task ChangeFeed(JObject feedField, bool value)
        {
            // The field's name is its key under AddressFields, such as "AddressLine3", and is used
            // to find the matching row in the local tables.
            var name = ((JProperty)feedField.Parent).Name;
            app.Server(s =>
            {
                feedField["Profile"] = value;
                feedField["Required"] = value;
            });
            // UpdateConfigurations is run on the UI thread; the lambda returns true only because
            // RunOnUiThread expects a result.
            await app.Device.RunOnUiThread(async () =>
            {
                await LocalData.UpdateConfigurations();
                return true;
            });
            // Reads the local address fields up to 100 times until both flags match the new value;
            // if they never do, the test fails below.
            for (var i = 0; i < 100; i++)
            {
                var field = (await app.Device.RunOnUiThread(LocalData.GetAddressFields)).Single(f => f.Name == name);
                if (field.Profile == value && field.Required == value)
                    return;
            }
            Assert.Fail("The address fields were not synced again.");
        }

        [Fact]
        public async Task WithOneTimeCodesOnTheAddressIsSavedOnlyOnceTheCodeIsGiven()
        {
            const uint alice = 1001;
            // Kept so the finally block can put back this user's address as it was before the
            // test.
            var original = app.Server(s => s.FindById(alice).Address);
            await app.SignIn("alice", "Alice#2024");
            app.Server(s => s.FindById(alice).OtpOn = true);
            try
            {
                var page = await app.Open<ResidentialAddressPage>(ViewsEnum.ResidentialAddressPage, true);
                var address = await app.Ui(() => (ResidentialAddressViewModel)page.FindByName<ResidentialAddressView>("ResidentialAddressViewControl").BindingContext);
                await app.WaitFor(() => address.UserInfo != null && address.City == "Paris", "the address of alice");
                await app.Ui(() => address.City = "Marseille");

                // Closing the code page saves nothing.
                await app.Tap(page, "SaveChanges");
                var otpPage = await app.Shown<OtpAuthorizationPage>();
                // Runs the code page's back command as a user leaving without entering a code.
                await app.Ui(() => ((OtpAuthorizationViewModel)otpPage.BindingContext).NavigateBackCommand.Execute(null));
                await app.WaitFor(() => KycSteps.TopPage() == page, "the address page again");
                // A pause so that a save which arrives late would still show up in the check that
                // follows.
                await Task.Delay(500);
                Assert.Equal("Paris", app.Server(s => s.FindById(alice).Address.Town));

                // With the code sent to the phone, the address is saved and the page closes.
                await app.Tap(page, "SaveChanges");
                otpPage = await app.Shown<OtpAuthorizationPage>();
                var otp = (OtpAuthorizationViewModel)otpPage.BindingContext;
                // The outbox size before resending; the loop below waits up to 100 times 100 ms
                // for it to grow, so the code is known to have been sent.
                var sent = app.Server(s => s.Outbox.Count);
                await app.Ui(() => otp.ResendCodeCommand.Execute(null));
                for (var i = 0; i < 100 && app.Server(s => s.Outbox.Count) == sent; i++)
                    await Task.Delay(100);
                // Reads the latest code sent to this user, which is the one just resent.
                var code = await app.LastCode("alice");
                await app.Ui(() =>
                {
                    otp.TempText = code;
                    otp.SubmitCommand.Execute(null);
                });
                // The page on top must be neither the code page nor the address page, so both have
                // closed.
                await app.WaitFor(() => !(KycSteps.TopPage() is OtpAuthorizationPage) && KycSteps.TopPage() != page, "both pages to close");
                Assert.Equal("Marseille", app.Server(s => s.FindById(alice).Address.Town));
            }
            finally
            {
                // Turns one-time codes off and puts back the original address even when an
                // assertion failed.
                app.Server(s =>
                {
                    s.FindById(alice).OtpOn = false;
                    s.FindById(alice).Address = original;
                });
                await app.SignOut();
            }
        }
    }
}
