/*
 * Checks the responsible gaming page of a signed-in user against the limits the test server holds.
 * The test reaches the page through its Shell route, waits for the view model to load the session
 * and activity limits, then switches the segmented tabs and checks the financial limits and the
 * controls drawn for them. Each action on the page must open a WebViewPage whose title and URL are
 * built from the base URL and a path under the responsible gaming prefix; OpensWebPage runs the
 * action, checks the page and navigates back so the next action starts from the same place.
 * Sign-out in finally leaves the shared fixture signed out.
 */
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels.Common;
using Operator.Website.NativeApp.ViewModels.Profile;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The responsible gaming page (its Shell route) of a signed-in user.
    /// </summary>
    [Collection("App")]
    public class ResponsibleGamingTests
    {
        /// <summary>
        /// Prefix of every web page the actions open; each expected URL is app.BaseUrl, then this,
        /// then the page's own path.
        /// </summary>
        private const string Limits = "/solmedex/account/responsible-gaming/";

        private readonly AppFixture app;

        public ResponsibleGamingTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task LimitsAreListedFromTheServerAndEachActionOpensItsPage()
        {
            // Signing out, going home and signing in again starts the test from a known state,
            // whatever earlier tests left behind.
            await app.SignOut();
            await ViewDriver.Home(app);
            await app.SignIn("alice", "Alice#2024");
            try
            {
                // The page type's name is used as its Shell route.
                await app.Ui(() => SystemResources.GoTo(nameof(ResponsibleGamingPage)));
                var page = await ViewDriver.Opened<ResponsibleGamingPage>(app);
                var model = await app.Ui(() => (ResponsibleGamingViewModel)page.BindingContext);

                await app.WaitFor(() => model.SessionLimits != null, "the session limits");
                Assert.Equal((240, 30), (model.SessionLimits.ActiveLimitDurationInMinutes, model.ActivityCheck.ActiveLimitDurationInMinutes));
                // No self-exclusion is set for this user.
                Assert.Null(model.SelfExclude);

                // Each tab lists its financial limits, the pending ones apart.
                await SelectTab(page, "Deposit");
                // The limits load after the tab changes, so the null-conditional chain keeps the
                // wait from throwing while they are still missing.
                await app.WaitFor(() => model.FinancialLimits.CurrentLimits?.CurrentLimits?.Count == 2, "the deposit limits");
                Assert.Equal(300, model.FinancialLimits.CurrentLimits.PendingLimits.Single().PendingLimitAmount);
                // Counts the controls actually drawn: two current limits and one pending limit.
                Assert.Equal((2, 1), await app.Ui(() => (ViewDriver.Descendants(page).OfType<CurrentLimitItemControl>().Count(), ViewDriver.Descendants(page).OfType<PendingLimitItemControl>().Count())));
                await SelectTab(page, "Wager");
                await app.WaitFor(() => model.IsLimitsEmpty, "no wager limit");
                await SelectTab(page, "Loss");
                await app.WaitFor(() => model.FinancialLimits.CurrentLimits?.CurrentLimits?.Single().ActiveLimitAmount == 1000, "the loss limit");

                // Set, edit (a monthly limit), session limit, activity check and self-exclusion.
                await Task.Delay(600);
                await OpensWebPage(() => ViewDriver.Click(ViewDriver.Find<Button>(page, b => b.Text == LanguageHelper.GetString("SetNewLimit"))),
                    LanguageHelper.GetString("SetNewLimit"), Limits + "loss-limit/d");
                await OpensWebPage(() => ViewDriver.Tap(ViewDriver.Find<CurrentLimitItemControl>(page)),
                    LanguageHelper.GetString("Loss") + " " + LanguageHelper.GetString("Limit"), Limits + "loss-limit/m");
                // Each pair is a resource key, used both to find the control by header and as the
                // expected title, and the path it opens.
                foreach (var (key, path) in new[] { ("SessionLimit", "session-limit"), ("ActivityCheck", "activity-check"), ("SelfExclude", "self-exclusion") })
                {
                    await OpensWebPage(() => ViewDriver.Tap(ViewDriver.Find<TimeLimitItemControl>(page, t => t.Header == LanguageHelper.GetString(key))),
                        LanguageHelper.GetString(key), Limits + path);
                }
            }
            finally
            {
                await app.SignOut();
            }
        }

        private async Task SelectTab(Page page, string key)
        {
            // Tab buttons are found by the TextKey of the segmented item bound to them, not by
            // displayed text.
            await app.Ui(() => ViewDriver.Click(ViewDriver.Find<Button>(page, b => b.BindingContext is CustomSegmentedControlItem item && item.TextKey == key)));
        }

        /// <summary>
        /// Runs the action on the responsible gaming page, checks the web page it opens and comes
        /// back.
        /// </summary>
        private async Task OpensWebPage(Action action, string title, string path)
        {
            await app.Ui(action);
            var web = await ViewDriver.Opened<WebViewPage>(app);
            // The URL is set after the web page is shown, so the check waits for it before reading
            // title and URL together.
            await app.WaitFor(() => ((WebViewPageViewModel)web.BindingContext).Url != null, "the page's URL");
            var model = (WebViewPageViewModel)web.BindingContext;
            Assert.Equal((title, app.BaseUrl + path), (model.Title, model.Url));
            await app.Device.RunOnUiThread(async () =>
            {
                // GoBack is run on the UI thread; the lambda returns true only because
                // RunOnUiThread expects a result.
                await SystemResources.GoBack();
                return true;
            });
            await ViewDriver.Opened<ResponsibleGamingPage>(app);
            // Pause after returning so the next action is not taken straight after navigation.
            await Task.Delay(600);
        }
    }
}
