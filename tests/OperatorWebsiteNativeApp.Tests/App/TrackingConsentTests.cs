using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Pages.Trakings;
using Operator.Website.NativeApp.Resources.Classes;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// The tracking consent page that the start opens until it has been answered, with its
    /// Android popup.
    /// </summary>
    [Collection("App")]
    public class TrackingConsentTests
    {
        private readonly AppFixture app;

        public TrackingConsentTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task AllowingTrackingIsStoredAndNotAskedAgain()
        {
            var popup = await AskForConsent();
            // The popup's second button: "Allow tracking".
            await app.Ui(() => ViewDriver.Click(ViewDriver.Descendants(popup).OfType<Button>().Last()));
            await app.WaitFor(() => Shell.Current.CurrentPage is MainPage, "the consent page to close");
            Assert.Empty(await app.Ui(() => PopupNavigation.Instance.PopupStack));
            Assert.True(Settings.IsTrackingAllowed);
            Assert.True(Settings.IsTrackingModalShowed);

            // The next start does not ask again.
            await app.Ui(() => Application.Current.SendStart());
            await Task.Delay(1000);
            Assert.IsType<MainPage>(await app.Ui(() => Shell.Current.CurrentPage));
        }

        [Fact]
        public async Task DecliningTrackingHidesTheAdvertisingId()
        {
            var popup = await AskForConsent();
            await app.Ui(() => SystemResources.Resources.AdjustIDFA = "6d1c0e5a-advertising-id");
            // The popup's first button: decline.
            await app.Ui(() => ViewDriver.Click(ViewDriver.Find<Button>(popup)));
            await app.WaitFor(() => Shell.Current.CurrentPage is MainPage, "the consent page to close");
            Assert.False(Settings.IsTrackingAllowed);
            Assert.True(Settings.IsTrackingModalShowed);
            Assert.Equal(Guid.Empty.ToString(), SystemResources.Resources.AdjustIDFA);
        }

        /// <summary>
        /// Opens the consent page as the start does when it has not been answered, taps "Next" and
        /// gives the Android popup it shows.
        /// </summary>
        private async Task<AttAndroidPopup> AskForConsent()
        {
            await ViewDriver.Home(app);
            await app.Ui(() => Settings.IsTrackingModalShowed = false);
            await app.Ui(() => Application.Current.SendStart());
            var page = await ViewDriver.Opened<ConfirmTrakingPage>(app);
            await app.Ui(() => ViewDriver.Click(ViewDriver.Find<Button>(page)));
            await app.WaitFor(() => PopupNavigation.Instance.PopupStack.LastOrDefault() is AttAndroidPopup, "the Android tracking popup");
            return await app.Ui(() => (AttAndroidPopup)PopupNavigation.Instance.PopupStack.Last());
        }
    }
}
