/*
 * Tests that app start sets up the Marketing Cloud SDK from the app config and that Firebase token
 * changes reach both the SDK and the stored settings. Both tests wait for start to complete on the
 * shared "App" fixture and read the SDK and Settings on the UI thread. The second test pushes
 * tokens through the Firebase device as a refresh would.
 */
using Com.Salesforce.Marketingcloud;
using MarketingCloudSdkJava;
using Operator.Website.NativeApp.Droid;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Plugin.FirebasePushNotification;
using System.Threading.Tasks;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    [Collection("App")]
    public class PushTests
    {
        private readonly AppFixture app;

        public PushTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public async Task StartInitialisesMarketingCloudFromTheConfigAndEnablesPush()
        {
            await app.StartCompleted();

            // Sdk stays null until start has set it up, so the check uses ?. with == true and does
            // not throw while polling.
            await app.WaitFor(() => MarketingCloudLibrary.Sdk?.PushMessageManager.PushEnabled == true, "push enabled by the ready listener");
            var config = await app.Ui(() => ConfigHelper.Static.Config.Salesforce.Current);
            var sdkConfig = MarketingCloudLibrary.Sdk.Config;
            Assert.Equal(config.AppId, sdkConfig.ApplicationId);
            Assert.Equal(config.ServerUrl, sdkConfig.MarketingCloudServerUrl);
            Assert.Equal(config.DelayRegistrationUntilContactKeyIsSet, sdkConfig.DelayRegistrationUntilContactKeyIsSet);
            // Notifications must use the app's own ic_app drawable as their small icon.
            Assert.Equal(Resource.Drawable.ic_app, sdkConfig.NotificationCustomizationOptions.SmallIconResId);
            // The token Firebase gave at start was handed to the SDK and kept.
            var token = await app.Ui(() => Settings.PushToken);
            // A non-empty stored token shows that Firebase delivered one during start.
            Assert.NotEmpty(token);
            Assert.Equal(token, await app.Ui(() => MarketingCloudSdk.Instance.PushMessageManager.PushToken));
        }

        [Fact]
        public async Task RefreshedTokenGoesToTheSdkAndIsKeptAndAnEmptyOneBringsBackTheLast()
        {
            await app.StartCompleted();
            var device = CrossFirebasePushNotification.Device;
            var pushManager = await app.Ui(() => MarketingCloudSdk.Instance.PushMessageManager);

            // SetToken acts like a Firebase token refresh; the new value must reach both the SDK
            // and Settings.
            await app.Ui(() => device.SetToken("refreshed-token"));
            Assert.Equal("refreshed-token", await app.Ui(() => pushManager.PushToken));
            Assert.Equal("refreshed-token", await app.Ui(() => Settings.PushToken));

            // The SDK has lost its token; an empty refresh hands it the stored one again.
            await app.Ui(() => pushManager.PushToken = null);
            // The empty token must not overwrite the stored one; the stored "refreshed-token" goes
            // back to the SDK instead.
            await app.Ui(() => device.SetToken(""));
            Assert.Equal("refreshed-token", await app.Ui(() => pushManager.PushToken));
            Assert.Equal("refreshed-token", await app.Ui(() => Settings.PushToken));

            // The test leaves the SDK holding a real token again for later tests.
            await app.Ui(() => device.SetToken("refreshed-token"));
        }
    }
}
