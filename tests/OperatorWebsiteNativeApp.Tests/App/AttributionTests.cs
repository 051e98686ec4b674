/*
 * Checks that the app's IAdjustService reports a placed bet only while tracking is allowed. It
 * counts Adjust.TrackedEvents before and after two SetPlaceBet calls, both made on the UI thread.
 */
using Com.Adjust.Sdk;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.DependencyServices;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class AttributionTests
    {
        private readonly AppFixture app;

        public AttributionTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task PlacedBetIsReportedOnlyWithTrackingConsent()
        {
            await app.StartCompleted();
            // The count taken first lets the assertions look only at events added by this test,
            // since the static event list lives for the whole collection run.
            var before = Adjust.TrackedEvents.Count;
            var tracked = await app.Ui(() =>
            {
                // The consent flag and the balance are saved here and put back before the lambda
                // returns, so later tests in the collection see the state they had.
                var allowed = Settings.IsTrackingAllowed;
                var balance = SystemResources.Resources.CurrentBalance;
                // Id 1001 reappears as the "ref" callback parameter checked below.
                SystemResources.Resources.CurrentBalance = new BalanceObject { Id = 1001 };
                var adjust = DependencyService.Get<IAdjustService>();

                Settings.IsTrackingAllowed = false;
                adjust.SetPlaceBet(12.5, "EUR", "bet-1", "football");
                var countWithoutConsent = Adjust.TrackedEvents.Count;
                Settings.IsTrackingAllowed = true;
                // Sport type null on the allowed call, so the reported event must carry no
                // type_sport parameter.
                adjust.SetPlaceBet(12.5, "EUR", "bet-1", null);

                Settings.IsTrackingAllowed = allowed;
                SystemResources.Resources.CurrentBalance = balance;
                return (countWithoutConsent, Adjust.TrackedEvents.Skip(before).ToList());
            });

            Assert.Equal(before, tracked.countWithoutConsent);
            var bet = Assert.Single(tracked.Item2);
            Assert.Equal("test-bet-event", bet.EventToken);
            Assert.Equal(12.5, bet.Revenue);
            Assert.Equal("EUR", bet.Currency);
            Assert.Equal("bet-1", bet.OrderId);
            Assert.Equal("1001", bet.CallbackParameters["ref"]);
            Assert.False(bet.CallbackParameters.ContainsKey("type_sport"));
        }
    }
}
