/*
 * Boots the app from its launcher activity. OnCreate sets the static Instance first. When config
 * enables it, OnCreate then starts Sentry with two startup transactions, and after that it
 * initializes the Forms runtime and plugins, Adjust, Firebase push and Marketing Cloud, in that
 * order. The Firebase token goes through SetToken into the Marketing Cloud push manager, both just
 * after Salesforce init and on each token refresh, and the last non-empty token is kept in
 * Settings.PushToken as a fallback. InitAdjust, InitPush and Salesforce each catch and log their
 * own exceptions; any other exception in OnCreate skips every later step.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using Android.Net;
using Com.Adjust.Sdk;
using Com.Salesforce.Marketingcloud.Notifications;
using Operator.Website.NativeApp.Resources.Classes;
using Plugin.FirebasePushNotification;
using Plugin.FirebasePushNotification.Abstractions;
using Com.Salesforce.Marketingcloud;
using Java.Lang;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Essentials;
using Sentry;

namespace Operator.Website.NativeApp.Droid
{
    [Activity(MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, HardwareAccelerated = true, Exported = true, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity, IOnDeviceIdsRead
    {

        /// <summary>
        /// Set first in OnCreate; Salesforce passes it as the context to the Marketing Cloud
        /// builder and Init, so it must be assigned before Salesforce runs.
        /// </summary>
        public static MainActivity Instance;
        /// <summary>
        /// Started only when Sentry is enabled in config and stays null otherwise, which is why
        /// OnStart checks it.
        /// </summary>
        private ITransactionTracer loadTransaction;

        /// <summary>
        /// Being async void, OnCreate calls it without waiting, and this try/catch is the only
        /// place its exceptions are logged, including those thrown after the await.
        /// </summary>
        async void Salesforce()
        {

            try
            {

                MarketingCloudSdk.LogLevel = (int)Android.Util.LogPriority.Verbose;
                MarketingCloudSdk.SetLogListener(new MCWriteLogListener());


                // Every builder value is read from the Salesforce.Current section of config.
                var sfmcConfig = MarketingCloudConfig.InvokeBuilder()
                .SetApplicationId(ConfigHelper.Static.Config.Salesforce.Current.AppId)
                .SetAccessToken(ConfigHelper.Static.Config.Salesforce.Current.AccessToken)
                .SetSenderId(ConfigHelper.Static.Config.Salesforce.Current.SenderId)
                .SetMid(ConfigHelper.Static.Config.Salesforce.Current.MID)
                .SetGeofencingEnabled(ConfigHelper.Static.Config.Salesforce.Current.GeofencingEnabled)
                .SetDelayRegistrationUntilContactKeyIsSet(ConfigHelper.Static.Config.Salesforce.Current.DelayRegistrationUntilContactKeyIsSet)
                .SetAnalyticsEnabled(ConfigHelper.Static.Config.Salesforce.Current.PushAnalytics)
                .SetInboxEnabled(ConfigHelper.Static.Config.Salesforce.Current.Inbox)
                .SetPiAnalyticsEnabled(ConfigHelper.Static.Config.Salesforce.Current.PiAnalyticsEnabled)
                .SetMarketingCloudServerUrl(ConfigHelper.Static.Config.Salesforce.Current.ServerUrl)
                .SetNotificationCustomizationOptions(NotificationCustomizationOptions.Create(Resource.Drawable.ic_app)) // Your app icon
                .Build(Instance);

                var mCSdkListner = new MCSdkListner(Instance);
                // Init has to run before RequestSdk, whose listener receives the SDK once it is
                // ready.
                MarketingCloudSdk.Init(Instance, sfmcConfig, mCSdkListner);
                MarketingCloudSdk.RequestSdk(new MCReadyListener());

                // The token may be null or empty here; SetToken then falls back to the stored
                // token.
                string token = await CrossFirebasePushNotification.Current.GetTokenAsync();
                SetToken(token);


            }
            catch (System.Exception exc)
            {
                SystemResources.LogError(exc);
            }



        }

        /// <summary>
        /// Called from Salesforce and from OnPushTokenRefresh, and relies on MarketingCloudSdk.Init
        /// having run. A null or empty token re-registers the stored Settings.PushToken and leaves
        /// it unchanged. A real token is registered and then saved, so a later empty read still
        /// registers the last known token.
        /// </summary>
        void SetToken(string token)
        {


            if (string.IsNullOrEmpty(token))
            {

                // Fallback path: the stored value is whatever the last successful call saved.
                MarketingCloudSdk.Instance.PushMessageManager.PushToken = Settings.PushToken;


                System.Console.WriteLine("ContactKey: " + MarketingCloudSdk.Instance.RegistrationManager.ContactKey);

            }
            else
            {
                MarketingCloudSdk.Instance.PushMessageManager.PushToken = token;

                System.Console.WriteLine("ContactKey: " + MarketingCloudSdk.Instance.RegistrationManager.ContactKey);
                System.Console.WriteLine("DeviceId: " + MarketingCloudSdk.Instance.RegistrationManager.DeviceId);


                // Persisted only after it has been handed to Marketing Cloud.
                Settings.PushToken = token.ToString();



            }

        }
        /// <summary>
        /// Sets up the Firebase push plugin, subscribes to the "general" topic, registers for push
        /// and hooks token refresh. Any exception skips the remaining steps and is only logged.
        /// </summary>
        void InitPush()
        {
            try
            {
                // Notification channels exist only from API 26, so older devices skip these
                // defaults.
                if ((int)Build.VERSION.SdkInt >= 26)
                {
                    FirebasePushNotificationManager.DefaultNotificationChannelId = "FirebasePushNotificationChannel";
                    FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
                    FirebasePushNotificationManager.DefaultNotificationChannelImportance = Android.App.NotificationImportance.High;
                }

                //Initialize the Firebase Push Notification Plugin
                FirebasePushNotificationManager.Initialize(this, false, true, true);
                // Tapping a notification opens this activity; with SingleTop launch mode, an
                // instance already on top is reused.
                FirebasePushNotificationManager.NotificationActivityType = typeof(MainActivity);

                FirebasePushNotificationManager.IconResource = Resource.Drawable.ic_app;

                CrossFirebasePushNotification.Current.Subscribe("general");

                CrossFirebasePushNotification.Current.RegisterForPushNotifications();


                // Detached again in OnDestroy; each refresh forwards the new token to Marketing
                // Cloud through SetToken.
                CrossFirebasePushNotification.Current.OnTokenRefresh += OnPushTokenRefresh;


                CrossFirebasePushNotification.Current.OnNotificationReceived += (q, w) =>
                {



                };



            }
            catch (System.Exception ex)
            {
                SystemResources.LogError(ex);
            }

        }

        /// <summary>
        /// OnStart can run many times, and the IsFinished check makes the transaction finish only
        /// on the first start after it was created.
        /// </summary>
        protected override void OnStart()
        {
            base.OnStart();
            // Finish app_load_native transaction when the first screen is visible (OnStart is near but not truly it)
            if (loadTransaction != null && !loadTransaction.IsFinished)
            {
                loadTransaction.Finish();
            }
        }

        /// <summary>
        /// Order matters here: Instance, then Sentry, base.OnCreate, plugins, Forms,
        /// LoadApplication, push, and Salesforce last. All of it sits in one try, so an early
        /// exception leaves the app unloaded.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            Instance = this;

            try
            {
                // Both a Current section and IsEnabled are required; otherwise no transactions are
                // created.
                if (ConfigHelper.Static.Config.Sentry?.Current != null && ConfigHelper.Static.Config.Sentry.IsEnabled)
                {
                    // Sentry should be initialized before any other code runs in Android
                    SentryXamarin.Init(o =>
                    {
                        o.AddXamarinFormsIntegration();
                        o.Dsn = ConfigHelper.Static.Config.Sentry.Dsn;
                        o.Debug = ConfigHelper.Static.Config.Sentry.Current.Debug;
                        o.SampleRate = (float)ConfigHelper.Static.Config.Sentry.Current.SampleRate;
                        o.TracesSampleRate = ConfigHelper.Static.Config.Sentry.Current.TracesSampleRate;
                        o.Environment = ConfigHelper.Static.Config.Sentry.Current.Environment;
                        // Tags events with the installed app version.
                        o.Release = AppInfo.VersionString;
                    });



                    // first_load or refresh
                    string opName = "app-startup-hot-boot";
                    // Both transactions share this operation name, chosen by Settings.IsFirstLoad.
                    if (Settings.IsFirstLoad)
                    {
                        opName = "app-startup-cold-boot";
                    }

                    // explanation for timeTransaction and loadTransaction -> see comment in OpenBrowserTransaction method in MainPageViewModel

                    SystemResources.LoadHomePageTimeTransaction = SentrySdk.StartTransaction("app_load-with-webview", opName);
                    loadTransaction =
                        SentrySdk.StartTransaction("app_load_native", opName);

                    SentrySdk.ConfigureScope(scope =>
                    {
                        scope.Transaction = SystemResources.LoadHomePageTimeTransaction;
                    });

                    // This replaces the scope transaction set just above, so afterwards the scope
                    // holds loadTransaction.
                    SentrySdk.ConfigureScope(scope =>
                    {
                        scope.Transaction = loadTransaction;
                    });



                    // add deviceType tag for filtering in sentry.io
                    SystemResources.LoadHomePageTimeTransaction.SetTag(SystemResources.SentryDeviceTypeTag, "Android");
                    loadTransaction.SetTag(SystemResources.SentryDeviceTypeTag, "Android");
                }

                // Runs after the Sentry setup so Sentry is active while the rest of startup runs.
                base.OnCreate(savedInstanceState);

                Rg.Plugins.Popup.Popup.Init(this);
                DependencyServices.KeyboardService.Activity = this; // Important to keyboard service, that will be forced to fire stuff only in acitivty
                InitAdjust();
                Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this, savedInstanceState);
                // The resolver reads CrossCurrentActivity lazily, so the Init on the line above
                // must come first.
                Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);

                // Essentials and Forms are initialized before LoadApplication creates the shared
                // App.
                Xamarin.Essentials.Platform.Init(this, savedInstanceState);
                global::Xamarin.Forms.Forms.Init(this, savedInstanceState);

                LoadApplication(new App());


                // InitPush runs before Salesforce, so the plugin is initialized when Salesforce
                // awaits GetTokenAsync.
                InitPush();
                Salesforce();



            }
            catch (System.Exception exc)
            {
                SystemResources.LogError(exc);
            }


        }

        /// <summary>
        /// Forwards results to Xamarin.Essentials so its pending permission requests complete, then
        /// to the base activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);


        }

        /// <summary>
        /// Starts Adjust in the sandbox environment with the config app token and five secret
        /// parts, then records Adid. The Google ad id is requested asynchronously and arrives
        /// through OnGoogleAdIdRead, because this activity implements IOnDeviceIdsRead.
        /// </summary>
        void InitAdjust()
        {

            try
            {
                var appToken = ConfigHelper.Static.Config.Adjust.AppToken;
                var environment = AdjustConfig.EnvironmentSandbox;

                AdjustConfig adjustConfig = new AdjustConfig(this, appToken, environment);
                adjustConfig.SetAppSecret(ConfigHelper.Static.Config.Adjust.AppSecret1, ConfigHelper.Static.Config.Adjust.AppSecret2, ConfigHelper.Static.Config.Adjust.AppSecret3, ConfigHelper.Static.Config.Adjust.AppSecret4, ConfigHelper.Static.Config.Adjust.AppSecret5);
                Adjust.OnCreate(adjustConfig);



                // Read once at startup; nothing in this class refreshes it later.
                SystemResources.Resources.AdjustIDFA = Adjust.Adid;
                Adjust.GetGoogleAdId(this, this);

                RegisterActivityLifecycleCallbacks(new ActivityLifecycleCallbacks());
            }
            catch (System.Exception exc)
            {
                SystemResources.LogError(exc);
            }



        }

        /// <summary>
        /// Adjust callback for the GetGoogleAdId request made in InitAdjust.
        /// </summary>
        public void OnGoogleAdIdRead(string googleAdId)
        {
            SystemResources.Resources.AdjustAAID = googleAdId;
    
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Keeps Adjust's session state in step with this activity's resume.
            Adjust.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Mirrors OnResume, so Adjust sees the activity going to the background.
            Adjust.OnPause();
        }

        private void OnPushTokenRefresh(object s, FirebasePushNotificationTokenEventArgs p)
        {
            SetToken(p.Token);
        }

        /// <summary>
        /// Detaches the refresh handler so the plugin no longer calls SetToken on a destroyed
        /// activity.
        /// </summary>
        protected override void OnDestroy()
        {
            CrossFirebasePushNotification.Current.OnTokenRefresh -= OnPushTokenRefresh;
            base.OnDestroy();
        }

        //Adjust code below

        private class ActivityLifecycleCallbacks : Java.Lang.Object, Android.App.Application.IActivityLifecycleCallbacks
        {
            /// <summary>
            /// Registered on the application in InitAdjust, so the pause and resume of every
            /// activity in the app are reported to Adjust.
            /// </summary>
            public void OnActivityPaused(Android.App.Activity activity)
            {
                Adjust.OnPause();
            }

            public void OnActivityResumed(Android.App.Activity activity)
            {
                Adjust.OnResume();
            }

            #region Unnecessary Overrides
            /// <summary>
            /// These interface members are required by IActivityLifecycleCallbacks but have no work
            /// to do.
            /// </summary>
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState) { }
            public void OnActivityDestroyed(Activity activity) { }
            public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }
            public void OnActivityStarted(Activity activity) { }
            public void OnActivityStopped(Activity activity) { }
            #endregion
        }



    }
}
