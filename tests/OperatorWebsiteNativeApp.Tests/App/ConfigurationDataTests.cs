/*
 * Compares the configuration feed served by the test server with what the app keeps: row counts in
 * its SQLite file, values read back through LocalData, a live feed change picked up by a new sync,
 * and the country picker built from the feed. Feed clones the server's configuration under its
 * lock, so each test compares against a fixed copy. Sync runs LocalData.UpdateConfigurations on
 * the UI thread, then polls a condition until it holds. The feed change test writes every
 * top-level property back in a finally block and syncs again, so the shared run keeps the original
 * data.
 */
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.Views.Common;
using SQLite;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class ConfigurationDataTests
    {
        private readonly AppFixture app;

        public ConfigurationDataTests(AppFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Deep clone taken under the server lock, so the copy stays as it was when a test later
        /// edits the server's configuration.
        /// </summary>
        private JObject Feed => app.Server(s => (JObject)s.Configuration.DeepClone());

        [Fact]
        public async Task FeedLandsInSqliteAndIsReadBack()
        {
            await app.StartCompleted();
            var feed = Feed;
            // Opened read-only so the check does not write to the app's database.
            var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Torsavex.db3");
            using (var db = new SQLiteConnection(file, SQLiteOpenFlags.ReadOnly))
            {
                // Each feed list must land as exactly one row per entry; a mismatch means the sync
                // dropped or duplicated entries.
                Assert.Equal(feed["ListOfCountries"].Count(), db.Table<CountryItem>().Count());
                Assert.Equal(feed["ListOfCurrencies"].Count(), db.Table<CurrencyItem>().Count());
                Assert.Equal(feed["Notifications"].Count(), db.Table<NotificationItem>().Count());
                Assert.Equal(feed["DocumentFields"].Count(), db.Table<DocumentFieldItem>().Count());
                Assert.Equal(feed["DocumentTypes"].Count(), db.Table<DocumentTypeItem>().Count());
                Assert.Equal(feed["RequiredDocumentTypes"].Count(), db.Table<RequiredDocumentTypeItem>().Count());
                Assert.Equal(feed["AddressFields"].Count(), db.Table<AddressFieldItem>().Count());
                Assert.Equal(feed["WebViewLocations"].Count(), db.Table<WebViewLocationItem>().Count());
                Assert.Equal(feed["SportsBook"].Count(), db.Table<SportsBookItem>().Count());
            }

            var currencies = await app.Device.RunOnUiThread(LocalData.GetActiveCurrencies);
            Assert.Equal(new[] { "EUR", "USD" }, currencies.Select(c => c.AlphabeticCode));
            // The Passport entry of DocumentFields carries a number field but no id field; the
            // document tests rely on the same split.
            var passport = (await app.Device.RunOnUiThread(LocalData.GetDocumentFields)).Single(f => f.Name == "Passport");
            Assert.True(passport.HasNumber && !passport.HasId);
            // WebViewLocations is an object keyed by location name, so the expected Register URL
            // is read by property name from the feed.
            var register = (await app.Device.RunOnUiThread(LocalData.GetWebViewLocations)).Single(l => l.WebViewLocationType == WebViewLocationEnum.Register);
            Assert.Equal((string)feed["WebViewLocations"]["Register"], register.Url);
            // OtpLength from the feed ends up in Settings rather than in a table.
            Assert.Equal((int)feed["OtpLength"], Settings.OtpLength);
        }

        [Fact]
        public async Task ChangesOfTheFeedReachTheTablesOnTheNextSync()
        {
            await app.StartCompleted();
            // Copy kept for the finally block, which writes every top-level property back from it.
            var original = Feed;
            try
            {
                app.Server(s =>
                {
                    // Four changes: a renamed country, a hidden document type, a removed
                    // SportsBook entry and a changed Register URL, plus an unknown location added
                    // ahead of the known ones.
                    s.Configuration["ListOfCountries"].First(c => (string)c["Alpha2Code"] == "MT")["Name"] = "Republic of Malta";
                    s.Configuration["DocumentTypes"].First(t => (string)t["Key"] == "DriverLicense")["Visible"] = false;
                    ((JObject)s.Configuration["SportsBook"]).Remove("Promotions");
                    // A location this app does not know comes first; the known ones still sync.
                    ((JObject)s.Configuration["WebViewLocations"]).AddFirst(new JProperty("Casino", "/solmedex/casino"));
                    s.Configuration["WebViewLocations"]["Register"] = "/solmedex/join";
                });
                // SportsBook must hold exactly one row fewer than the original feed, which shows
                // the removed Promotions entry was deleted from the table and not left behind.
                await Sync(async () => (await LocalData.GetSportsBook()).Count == original["SportsBook"].Count() - 1
                    && (await LocalData.GetCountries()).Any(c => c.Name == "Republic of Malta")
                    && !(await LocalData.GetDocumentTypes()).Single(t => t.Key == "DriverLicense").Visible
                    && (await LocalData.GetWebViewLocations()).Single(l => l.WebViewLocationType == WebViewLocationEnum.Register).Url == "/solmedex/join");
            }
            finally
            {
                // Whole top-level properties are replaced, so the replaced WebViewLocations object
                // no longer holds the added Casino entry.
                app.Server(s =>
                {
                    foreach (var property in original.Properties())
                        s.Configuration[property.Name] = property.Value;
                });
                // The second sync must undo every change, so later tests in the collection see the
                // seeded feed again.
                await Sync(async () => (await LocalData.GetSportsBook()).Count == original["SportsBook"].Count()
                    && (await LocalData.GetCountries()).Any(c => c.Name == "Malta")
                    && (await LocalData.GetDocumentTypes()).Single(t => t.Key == "DriverLicense").Visible
                    && (await LocalData.GetWebViewLocations()).Single(l => l.WebViewLocationType == WebViewLocationEnum.Register).Url == (string)original["WebViewLocations"]["Register"]);
            }
        }

        /// <summary>
        /// Syncs the configuration as the start does and waits until the tables read back as
        /// expected.
        /// </summary>
        private async Task Sync(Func<Task<bool>> synced)
        {
            // Calls UpdateConfigurations on the UI thread as the start does; returning true gives
            // RunOnUiThread a result to await.
            await app.Device.RunOnUiThread(async () =>
            {
                await LocalData.UpdateConfigurations();
                return true;
            });
            // Up to 100 checks, 100 ms apart (about 10 seconds), in case the tables are written
            // after UpdateConfigurations returns.
            for (var i = 0; i < 100; i++)
            {
                if (await app.Device.RunOnUiThread(synced))
                    return;
                await Task.Delay(100);
            }
            Assert.Fail("The tables do not hold the changed feed.");
        }

        [Fact]
        public async Task CountryListIsGroupedAndSearchableAndGivesTheChoiceBack()
        {
            await app.SignIn("carol", "Carol#2024");
            // Open waits 600 ms, calls SystemResources.GoTo with the route and waits until the top
            // page is an IdDocumentsPage.
            var page = await app.Open<IdDocumentsPage>(ViewsEnum.IdDocumentsPage);
            var documents = await app.Ui(() => (IdDocumentsViewModel)page.FindByName<IdDocumentsView>("IdDocumentsViewControl").BindingContext);
            await app.WaitFor(() => documents.UserInfo != null, "the documents page");
            await app.Tap(page, "AddNewDocument");
            var detail = await app.Shown<IdDocumentDetailPage>();

            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Country");
            var countries = await app.Shown<CountriesListPage>();
            var list = (CountriesListViewModel)countries.BindingContext;
            await app.WaitFor(() => list.Countries.Count > 0, "the countries");
            // Expected names are only the feed's available countries. Groups are keyed by first
            // letter and sorted, so "Malta" falls under "M" and each letter appears once.
            var names = Feed["ListOfCountries"].Where(c => (bool)c["IsAvailable"]).Select(c => (string)c["Name"]).ToList();
            Assert.Equal(names.Select(n => n.Substring(0, 1)).Distinct().OrderBy(k => k), await app.Ui(() => list.Countries.Select(g => g.Key).ToList()));
            Assert.Equal(names.OrderBy(n => n), await app.Ui(() => list.Countries.SelectMany(g => g).Select(c => c.Name).ToList()));

            // Names starting with the text come before names containing it.
            await app.Ui(() => list.SearchText = "g");
            // With "g", Germany and Greece start with the text and come first; Belgium and United
            // Kingdom only contain it.
            Assert.Equal(new[] { "Germany", "Greece", "Belgium", "United Kingdom" }, await app.Ui(() => list.SearchedCountries.Select(c => c.Name).ToList()));
            // Row 3 of the single visible list is United Kingdom, the fourth search result, so the
            // choice comes back as GB.
            await app.Ui(() => ViewDriver.Descendants(countries).OfType<ListView>().Single(l => l.IsVisible).NotifyRowTapped(3));
            await app.WaitFor(() => KycSteps.TopPage() == detail, "the document page again");
            Assert.Equal("GB", await app.Ui(() => documents.SelectedCountry.Alpha2Code));

            // Opened again, the list marks the country chosen; cancelling keeps it.
            await app.TapItem<CustomMenuArrowItem>(detail, i => i.Text == "Country");
            countries = await app.Shown<CountriesListPage>();
            list = (CountriesListViewModel)countries.BindingContext;
            await app.WaitFor(() => list.Countries.Count > 0, "the countries");
            Assert.Equal("United Kingdom", await app.Ui(() => list.CountriesAll.Single(c => c.IsSelected).Name));
            await app.Tap(countries, "Cancel");
            await app.WaitFor(() => KycSteps.TopPage() == detail, "the document page again");
            Assert.Equal("GB", await app.Ui(() => documents.SelectedCountry.Alpha2Code));
            // Signing out at the end leaves the shared run signed out for the next test in the
            // collection.
            await app.SignOut();
        }
    }
}
