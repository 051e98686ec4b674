/*
 * Drives the profile's document screens against the test server. It covers adding a document with
 * a country and type picked from lists, then editing it; the fields each document type shows; and
 * a document that is added only once a one-time code is given. OpenForCarol empties carol's
 * documents on the server before signing in, so those tests start from an empty list. Server state
 * is read and changed through the fixture's locked Server calls. Each test signs out at the end,
 * and the one-time code test restores alice's documents and code setting in a finally block.
 */
using CoreApi;
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.Views.Common;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class IdDocumentsTests
    {
        /// <summary>
        /// Server id of carol, used with FindById to read or change her record.
        /// </summary>
        private const uint Carol = 1003;

        private readonly AppFixture app;

        public IdDocumentsTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Opens the profile's document list for carol, who starts without documents.
        /// </summary>
        private async Task<(IdDocumentsPage Page, IdDocumentsViewModel Documents)> OpenForCarol()
        {
            // Cleared before SignIn, so the list loaded when the page opens is empty.
            app.Server(s => s.FindById(Carol).Documents = new List<DocumentData>());
            await app.SignIn("carol", "Carol#2024");
            var page = await app.Open<IdDocumentsPage>(ViewsEnum.IdDocumentsPage);
            var documents = await app.Ui(() => (IdDocumentsViewModel)page.FindByName<IdDocumentsView>("IdDocumentsViewControl").BindingContext);
            // Waits for both the list and the user info, so later taps do not act on a half-loaded
            // view model.
            await app.WaitFor(() => documents.Documents != null && documents.UserInfo != null, "the documents of carol");
            return (page, documents);
        }

        [Fact]
        public async Task DocumentIsAddedWithCountryAndTypeListedAndUpdated()
        {
            var (page, documents) = await OpenForCarol();
            // Errors logged before this point belong to earlier tests; NoErrorsSince at the end
            // checks only what comes after this count.
            var errors = app.LoggedErrors.Count;

            await app.Tap(page, "AddNewDocument");
            var detail = await app.Shown<IdDocumentDetailPage>();

            // The country from the grouped, searchable list.
            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Country");
            var countries = await app.Shown<CountriesListPage>();
            var countryList = (CountriesListViewModel)countries.BindingContext;
            await app.WaitFor(() => countryList.Countries.Count > 0, "the countries");
            // Searching "fra" puts France at row 0 of the visible list, as the assertion on the
            // chosen country below confirms.
            await app.Ui(() => countryList.SearchText = "fra");
            await app.Ui(() => ViewDriver.Descendants(countries).OfType<ListView>().Single(l => l.IsVisible).NotifyRowTapped(0));
            await app.WaitFor(() => KycSteps.TopPage() == detail, "the document page again");

            // The type from the common list.
            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Document Type");
            var types = await app.Shown<CommonListPage>();
            await app.WaitFor(() => ((CommonListViewModel)types.BindingContext).Items?.Count > 0, "the document types");
            // The item is matched by the Name of its bound SelectableBaseObject, not by its shown
            // text.
            await app.TapItem<CustomSelectableListItem>(types, i => ((SelectableBaseObject)i.BindingContext).Name == "Passport");
            await app.WaitFor(() => KycSteps.TopPage() == detail, "the document page again");

            Assert.Equal(("France", "Passport"), await app.Ui(() => (documents.SelectedCountry.Name, documents.SelectedDocumentType.Name)));
            await app.Ui(() => documents.DocumentNumber = "24FR99001");
            await app.Tap(detail, "UploadDocuments");

            // The new document must be the only one listed, since OpenForCarol emptied the list.
            await app.WaitFor(() => KycSteps.TopPage() == page && documents.Documents.Count == 1, "the new document listed");
            var listed = await app.Ui(() => documents.Documents[0]);
            Assert.Equal(("Passport", "France", "24FR99001", "Not Verified"), (listed.DisplayDocumentType, listed.CountryName, listed.DocumentNumber, listed.DisplayDocumentStatus));
            // The server stores ids rather than names: type id 2 for the Passport chosen and
            // country id 250 for France.
            Assert.Equal((2u, 250u), app.Server(s => (s.FindById(Carol).Documents[0].DocumentTypeId, s.FindById(Carol).Documents[0].CountryId)));

            // Listed again on a new visit, opened from the list with the type's fields, and changed.
            page = await app.Open<IdDocumentsPage>(ViewsEnum.IdDocumentsPage);
            documents = await app.Ui(() => (IdDocumentsViewModel)page.FindByName<IdDocumentsView>("IdDocumentsViewControl").BindingContext);
            await app.WaitFor(() => documents.Documents?.Count == 1 && documents.UserInfo != null, "the document listed again");
            // Opens the item bound to the first listed document, through its tap recognizer.
            await app.TapItem<DocumentsListItem>(page, i => i.BindingContext == documents.Documents[0]);
            detail = await app.Shown<IdDocumentDetailPage>();
            // A passport shows the number field but not the id field, matching the feed's Passport
            // entry; save is enabled because the stored number is filled in.
            await app.WaitFor(() => documents.IsDocNumberVisible && documents.IsSubmitButtonEnabled, "the number and the save button");
            Assert.False(await app.Ui(() => documents.IsDocIdVisible));
            // Editing CurrentDocument changes the existing document rather than adding one, so the
            // server's first document must hold the new number.
            await app.Ui(() => documents.CurrentDocument.DocumentNumber = "24FR99002");
            await app.Tap(detail, "UploadDocuments");

            await app.WaitFor(() => KycSteps.TopPage() == page, "the list again");
            Assert.Equal("24FR99002", app.Server(s => s.FindById(Carol).Documents[0].DocumentNumber));
            // Polled, because the list may refresh after the server already holds the change.
            await app.WaitFor(() => documents.Documents[0].DocumentNumber == "24FR99002", "the changed document listed");
            await app.SignOut();
            app.NoErrorsSince(errors);
        }

        [Fact]
        public async Task TypePickerOffersTheVisibleTypesAndEachTypeShowsTheFieldsOfTheFeed()
        {
            var (page, documents) = await OpenForCarol();
            await app.Tap(page, "AddNewDocument");
            var detail = await app.Shown<IdDocumentDetailPage>();
            // Submit stays disabled while no type or country is chosen.
            Assert.False(await app.Ui(() => documents.IsSubmitButtonEnabled));

            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Document Type");
            var types = await app.Shown<CommonListPage>();
            await app.WaitFor(() => ((CommonListViewModel)types.BindingContext).Items?.Count > 0, "the document types");
            // Only the visible types are offered, in this order.
            Assert.Equal(new[] { "ID Card", "Passport", "Driver license" }, await app.Ui(() => ((CommonListViewModel)types.BindingContext).Items.Select(i => i.Name).ToArray()));

            // An ID card has a number and a personal id; either one is enough.
            await app.TapItem<CustomSelectableListItem>(types, i => ((SelectableBaseObject)i.BindingContext).Name == "ID Card");
            await app.WaitFor(() => KycSteps.TopPage() == detail && documents.IsDocumentNumberVisible && documents.IsPersonalIdVisible, "the fields of an ID card");
            await app.Ui(() =>
            {
                // Country set directly on the view model instead of through the picker; with it
                // and a personal id alone, submit becomes enabled.
                documents.SelectedCountry = new Operator.Website.NativeApp.Resources.Database.Db.CountryItem { Id = 826, Name = "United Kingdom" };
                documents.PersonalId = "AB123456C";
            });
            Assert.True(await app.Ui(() => documents.IsSubmitButtonEnabled));

            // A passport has only a number, so the personal id no longer counts.
            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Document Type");
            types = await app.Shown<CommonListPage>();
            await app.WaitFor(() => ((CommonListViewModel)types.BindingContext).Items?.Count > 0, "the document types");
            // Reopened, the type list marks the type chosen before.
            Assert.Equal("ID Card", await app.Ui(() => ((CommonListViewModel)types.BindingContext).Items.Single(i => i.IsSelected).Name));
            await app.TapItem<CustomSelectableListItem>(types, i => ((SelectableBaseObject)i.BindingContext).Name == "Passport");
            await app.WaitFor(() => KycSteps.TopPage() == detail && documents.IsDocumentNumberVisible && !documents.IsPersonalIdVisible, "the fields of a passport");
            // A passport needs a number, which is still empty, so the personal id alone leaves
            // submit disabled.
            Assert.False(await app.Ui(() => documents.IsSubmitButtonEnabled));
            await app.SignOut();
        }

        [Fact]
        public async Task WithOneTimeCodesOnADocumentIsAddedOnlyOnceTheCodeIsGiven()
        {
            const uint alice = 1001;
            // ToList copies alice's list, so the finally block can put back her documents as they
            // were.
            var original = app.Server(s => s.FindById(alice).Documents.ToList());
            await app.SignIn("alice", "Alice#2024");
            // Codes are turned on only after SignIn has finished; the finally block turns them off
            // again.
            app.Server(s => s.FindById(alice).OtpOn = true);
            try
            {
                var page = await app.Open<IdDocumentsPage>(ViewsEnum.IdDocumentsPage);
                var documents = await app.Ui(() => (IdDocumentsViewModel)page.FindByName<IdDocumentsView>("IdDocumentsViewControl").BindingContext);
                // alice starts with two documents.
                await app.WaitFor(() => documents.Documents?.Count == 2 && documents.UserInfo != null, "the documents of alice");
                // Verified documents show no status icon.
                Assert.DoesNotContain(true, await app.Ui(() => ViewDriver.Descendants(page).OfType<DocumentsListItem>().SelectMany(i => ViewDriver.Descendants(i).OfType<Image>()).Select(i => i.IsVisible).ToList()));
                await app.Tap(page, "AddNewDocument");
                var detail = await app.Shown<IdDocumentDetailPage>();
                await app.Ui(() =>
                {
                    // Country and type set directly: id 250 is France and id 4 is Driver license.
                    documents.SelectedCountry = new Operator.Website.NativeApp.Resources.Database.Db.CountryItem { Id = 250, Name = "France" };
                    documents.SelectedDocumentType = new SelectableBaseObject { Id = 4, Name = "Driver license" };
                });
                await app.WaitFor(() => documents.IsDocumentNumberVisible, "the number field");
                await app.Ui(() => documents.DocumentNumber = "DL-552");

                // Closing the code page sends nothing.
                var popups = await app.Ui(() => PopupNavigation.Instance.PopupStack.Count);
                await app.Tap(detail, "UploadDocuments");
                var otpPage = await app.Shown<OtpAuthorizationPage>();
                await app.Ui(() => ((OtpAuthorizationViewModel)otpPage.BindingContext).NavigateBackCommand.Execute(null));
                await app.WaitFor(() => KycSteps.TopPage() == detail, "the document page again");
                await Task.Delay(500);
                // Still two documents after 500 ms: closing the code page sent nothing to the
                // server.
                Assert.Equal(2, app.Server(s => s.FindById(alice).Documents.Count));
                Assert.Equal(popups, await app.Ui(() => PopupNavigation.Instance.PopupStack.Count));

                // A wrong code is refused; the right one on the same page adds the document and
                // both pages close.
                await app.Tap(detail, "UploadDocuments");
                otpPage = await app.Shown<OtpAuthorizationPage>();
                var otp = (OtpAuthorizationViewModel)otpPage.BindingContext;
                // Outbox size before the resend. The loop waits up to about 10 seconds for a new
                // message, so LastCode reads the resent code.
                var sent = app.Server(s => s.Outbox.Count);
                await app.Ui(() => otp.ResendCodeCommand.Execute(null));
                for (var i = 0; i < 100 && app.Server(s => s.Outbox.Count) == sent; i++)
                    await Task.Delay(100);
                // Puts the typed code in place and submits it on the UI thread in one step.
                Func<string, Task> submit = code => app.Ui(() =>
                {
                    otp.TempText = code;
                    otp.SubmitCommand.Execute(null);
                });
                await submit("0000");
                // A refused code marks every digit cell invalid, and the server still holds two
                // documents.
                await app.WaitFor(() => otp.Items.All(i => !i.IsValid) && app.Server(s => s.FindById(alice).Documents.Count) == 2, "the code refused");
                await submit(await app.LastCode("alice"));
                await app.WaitFor(() => KycSteps.TopPage() == page && documents.Documents.Count == 3, "the list with the new document");
                // The added document is the last one in alice's list on the server.
                Assert.Equal("DL-552", app.Server(s => s.FindById(alice).Documents.Last().DocumentNumber));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests see alice without codes and
                // with her original documents.
                app.Server(s =>
                {
                    s.FindById(alice).OtpOn = false;
                    s.FindById(alice).Documents = original;
                });
                await app.SignOut();
            }
        }
    }
}
