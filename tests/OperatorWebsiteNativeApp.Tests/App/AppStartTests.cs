/*
 * Checks what the shared app run shows once it has started. StartCompleted waits for the first
 * page and for the synced country table, then captures the page, the popup count and the errors
 * logged so far. The test expects the tracking consent page, the seven nav bar labels in order, a
 * non-empty country table and no errors.
 */
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages.Trakings;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.ViewModels;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class AppStartTests
    {
        private readonly AppFixture app;

        public AppStartTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task FirstStartShowsMainPageWithNavBarAndAsksForTrackingConsent()
        {
            var start = await app.StartCompleted();

            // The first page captured is the consent page rather than MainPage, because the
            // fixture starts the app with an empty data folder.
            Assert.IsType<ConfirmTrakingPage>(start.FirstPage);
            var navBar = await app.Ui(() => ViewDriver.Main.NavBarItems.Select(i => i.Text).ToList());
            Assert.Equal(new[] { "Home", "Sport", "Live", "My bets", "Promo", "Profile", "More" }, navBar);
            Assert.NotEmpty(await app.Device.RunOnUiThread(LocalData.GetCountries));
            // The geo-blocking service allows this machine, so no blocking alert is up.
            Assert.Equal(0, start.Popups);
            Assert.Empty(start.Errors);
        }
    }
}
