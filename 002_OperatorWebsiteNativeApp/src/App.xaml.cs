/*
 * Starts the Xamarin.Forms application. The constructor loads the XAML, fixes the environment to
 * production, makes the Android window resize for the keyboard, tracks keyboard visibility, builds
 * a DI container with two typed HTTP clients that share cookies, hooks authorization changes, then
 * loads language, theme, screen size and the shell page. After a login, a one-minute repeating
 * timer checks whether the session has expired or a reality check is due and prompts the user.
 * Logging out clears the session dates and stops the timer through the shared TimerRepeat flag.
 * Lifecycle overrides keep AppIsRunning current and refresh geolocation and balance on resume.
 */
using Microsoft.Extensions.DependencyInjection;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Resources.Languages;
using Operator.Website.NativeApp.ThemeResources;
using Plugin.Settings;
using Polly;
using Polly.Extensions.Http;
using Singular.CorePlatform.NativeClientAPI.Connectors;
using Singular.CorePlatform.NativeClientAPI.Helpers;
using Singular.CorePlatform.NativeClientAPI.Interfaces;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Singular.CorePlatform.NativeClientAPI.Services;
using System;
using System.Net;
using System.Net.Http;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
namespace Operator.Website.NativeApp
{
    public partial class App : Application
    {
        public static int ActionBarHeight = 0;

        public App()
        {
            // A failure in any step skips the steps after it and is only logged, so the app keeps
            // running with whatever was set up before the failure.
            try
            {
                this.InitializeComponent();
                SystemResources.Resources.MainEnvironment = EnvironmentType.Production;
                Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.UseWindowSoftInputModeAdjust(Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>(),
                Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Resize);
                // Returns null when no platform implementation is registered; KeyboardIsVisible is
                // then never updated.
                var keyboardService = Xamarin.Forms.DependencyService.Get<IKeyboardService>();
                if (keyboardService != null)
                {
                    keyboardService.OnKeyboardShow += (sender, args) => SystemResources.Resources.KeyboardIsVisible = true;
                    keyboardService.OnKeyboardHide += (sender, args) => SystemResources.Resources.KeyboardIsVisible = false;
                }
                CreateHost();
                InitIsAuthorizedChanged();
                Init();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        public bool ShowGeoLocation { get; set; } = false;
        /// <summary>
        /// Return value of the session timer callback. Device.StartTimer keeps rescheduling while
        /// it is true, so setting it false anywhere stops the timer after its next tick.
        /// </summary>
        private bool TimerRepeat = false;

        private void InitSessionTimer()
        {
            try
            {
                // With neither deadline known there is nothing to watch, so no timer is started.
                if (!SystemResources.Resources.RealityCheckDueDate.HasValue && !SystemResources.Resources.SessionExpirationDate.HasValue)
                {
                    this.TimerRepeat = false;
                    return;
                }

                // Checks once a minute. Expiry is tested first, so on a tick where the session has
                // expired no reality-check prompt is shown.
                Device.StartTimer(TimeSpan.FromMinutes(1), () =>
                {
                    if (SystemResources.Resources.SessionExpirationDate.HasValue && SystemResources.Resources.SessionExpirationDate.Value < DateTime.Now)
                    {
                        this.TimerRepeat = false;
                        ShowSessionExpirationMessage();
                    }
                    else if (SystemResources.Resources.RealityCheckDueDate.HasValue)
                        ShowRealityCheckMessage();

                    return TimerRepeat;
                });
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void ShowSessionExpirationMessage()
        {
            try
            {
                // The user's choice goes straight to SignOut, which receives true or false
                // depending on the button pressed.
                var result = await AlertHelper.ShowConfirmationAsync("SessionExpireMessage", "SignIn", "ConfirmLogout");
                CoreClientHelper.SignOut(result);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private async void ShowRealityCheckMessage()
        {
            try
            {
                // Asks the server whether a reality check is actually required; any other status
                // leaves the user alone until the next tick.
                var result = (GetActiveSessionResponse)await CoreClientHelper.Execute(CoreClientEnum.GetActiveSession, null, false);
                if (result.StatusCode == StatusCode.OK_REALITY_CHECK_REQUIRED)
                {
                    // Nullable arithmetic: with no LastLoginDateTime the result is null and the
                    // message shows "0"; 90.7 minutes since login is cast to 90.
                    var minute = DateTime.Now - SystemResources.Resources.LastLoginDateTime;
                    var message = LanguageHelper.GetString("RealityCheckExpireMessage");
                    message = message.Replace("{0}", ((int?)minute?.TotalMinutes)?.ToString() ?? "0");
                    var messageResult = await AlertHelper.ShowConfirmationAsync(message, "Continue", "ConfirmLogout");
                    // Continue confirms the prompt with the server and the timer keeps running;
                    // declining stops the timer and signs out.
                    if (messageResult)
                    {
                        await CoreClientHelper.Execute(CoreClientEnum.ConfirmRealityCheckPrompt, null, false);
                    }
                    else
                    {
                        this.TimerRepeat = false;
                        CoreClientHelper.SignOut(false);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void InitIsAuthorizedChanged()
        {
            // Runs for every property change on the shared resources but acts only on
            // IsAuthorized. Each change to authorized starts a new session timer.
            SystemResources.Resources.PropertyChanged += (s, p) =>
            {
                if (p.PropertyName == nameof(SystemResources.Resources.IsAuthorized))
                {
                    if (SystemResources.Resources.IsAuthorized)
                    {
                        InitSessionTimer();
                    }
                    else
                    {
                        // Clearing the deadlines and login time on logout means a later login does
                        // not start from stale values.
                        SystemResources.Resources.SessionExpirationDate = null;
                        SystemResources.Resources.RealityCheckDueDate = null;
                        SystemResources.Resources.LastLoginDateTime = null;
                    }
                    // On logout this writes false, which ends any running timer at its next tick.
                    this.TimerRepeat = SystemResources.Resources.IsAuthorized;
                }
            };
        }
        private async void Init()
        {
            try
            {
                // Registers the generated AppResources so localized strings can be looked up once
                // the language is loaded.
                LocalizationResourceManager.Current.Init(AppResources.ResourceManager);

                LanguageHelper.LoadLanguage();
                ThemeManager.LoadTheme();

                // Converts physical pixels to device-independent units, e.g. 1080 px at density
                // 2.75 gives about 392.7.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    SystemResources.Resources.DeviceWidth = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density;
                    SystemResources.Resources.DeviceHeight = DeviceDisplay.MainDisplayInfo.Height / DeviceDisplay.MainDisplayInfo.Density;
                });
                MainPage = new AppShell();
                // Awaited only after MainPage is assigned, so the shell is already showing while
                // configurations update.
                await LocalData.UpdateConfigurations();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void CheckGeoLocation()
        {
            GetGeoLocation();
        }
        private async void LoadBalance()
        {
            // OnResume calls this without waiting, so it returns before the balance arrives.
            SystemResources.Resources.CurrentBalance = await SolmeDexServiceHelper.LoadBalance();
        }
        public ServiceProvider ServiceProvider { get; set; }
        private void CreateHost()
        {
            try
            {
                var serviceCollection = new ServiceCollection();
                ConfigureServices(serviceCollection);
                // Assigned only if registration succeeds; if it fails, ServiceProvider stays null.
                ServiceProvider = serviceCollection.BuildServiceProvider();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private void ConfigureServices(ServiceCollection serviceCollection)
        {
            try
            {
                // One container is registered as a singleton and shared by both primary handlers,
                // so cookies received through either client are sent by the other.
                var cookies = new CookieContainer();
                serviceCollection.AddSingleton(cookies);
                serviceCollection.AddScoped<CoreClientLogger>();
                serviceCollection.AddScoped<ICoreClientAdapter, CoreClientAdapter>();
                // Typed client for the core API, with the configured base URL and an origin header
                // on every request.
                serviceCollection.AddHttpClient<CoreClientApiConnector>(c =>
                {
                    c.BaseAddress = new Uri(ConfigData.BaseUrl);
                    c.DefaultRequestHeaders.Add("origin", ConfigData.BaseOriginUrl);
                }).AddPolicyHandler(GetRetryPolicy()).ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
                {
                    UseCookies = true,
                    CookieContainer = cookies
                });

                // Same setup as the core client, but pointed at the auth proxy base URL.
                serviceCollection.AddHttpClient<AuthProxyConnector>(c =>
                {
                    c.BaseAddress = new Uri(ConfigData.AuthProxyBaseUrl);
                    c.DefaultRequestHeaders.Add("origin", ConfigData.BaseOriginUrl);
                }).AddPolicyHandler(GetRetryPolicy()).ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
                {
                    UseCookies = true,
                    CookieContainer = cookies
                });
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        private IAsyncPolicy<HttpResponseMessage> GetRetryPolicy()
        {
            // Retries on network failures, 5xx, 408 and also 404, up to 6 times after the first
            // attempt. Waits double each time (2, 4, 8, 16, 32, 64 seconds), about 126 seconds in
            // total before giving up.
            return HttpPolicyExtensions
                .HandleTransientHttpError()
                .OrResult(msg => msg.StatusCode == System.Net.HttpStatusCode.NotFound)
                .WaitAndRetryAsync(6, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)));
        }
        protected override void OnStart()
        {
            try
            {
                SystemResources.Resources.AppIsRunning = true;
                // The tracking consent page opens on each start until the setting records that it
                // has been shown.
                if (!Settings.IsTrackingModalShowed)
                    SystemResources.GoTo("ConfirmTrakingPage", null);
                CheckGeoLocation();
                // Cleared on the first start, so IsFirstLoad is true only during the first launch.
                if (Settings.IsFirstLoad)
                    Settings.IsFirstLoad = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        protected override void OnSleep()
        {
            try
            {
                // Marks the app as not running while it is in the background.
                SystemResources.Resources.AppIsRunning = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        protected override void OnResume()
        {
            try
            {
                // On resume the running flag is restored, geolocation is checked again and the
                // balance is refreshed.
                SystemResources.Resources.AppIsRunning = true;
                CheckGeoLocation();
                LoadBalance();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
