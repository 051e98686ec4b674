using AndroidHost;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Helpers;
using Sentry;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// One run of the app for the whole collection: the replacement server on a free loopback
    /// port, the app's config pointed at it, and MainActivity started by the stand-in Android host.
    /// Errors the app logs (through Sentry) are collected instead of sent.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        private static readonly HttpClient http = new HttpClient();

        public AppFixture()
        {
            var folder = Path.Combine(Path.GetTempPath(), "operator-app-tests-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("OPERATOR_APP_DATA", Path.Combine(folder, "data"));
            // The app's SQLite file goes to the user's documents folder.
            Environment.SetEnvironmentVariable("HOME", folder);

            Server = CoreApi.CoreApiServer.Build(new[] { "--urls", "http://127.0.0.1:0" });
            Server.StartAsync().GetAwaiter().GetResult();
            BaseUrl = Server.Urls.First();
            ConfigHelper.Static.Config.Domain.Prod_Doamin = BaseUrl;
            // The shipped config has no attribution tokens, which leaves the SDK off.
            ConfigHelper.Static.Config.Adjust.AppToken = "test-app-token";
            ConfigHelper.Static.Config.Adjust.BetEventToken = "test-bet-event";

            SentrySdk.Init(options =>
            {
                options.Dsn = "http://key@127.0.0.1:9/1";
                options.SetBeforeSend((sentryEvent, hint) =>
                {
                    LoggedErrors.Enqueue(sentryEvent.Exception);
                    return null;
                });
            });

            Device = AndroidDevice.Start();
        }

        /// <summary>
        /// Waits until the start has shown the first page and synced the configuration feed; the
        /// first call notes the page shown and the errors logged until then.
        /// </summary>
        public async Task<(Page FirstPage, Exception[] Errors, int Popups)> StartCompleted()
        {
            if (startState.Errors != null)
                return startState;
            await WaitFor(() => Shell.Current?.CurrentPage != null, "the first page");
            for (var i = 0; i < 150 && (await Device.RunOnUiThread(LocalData.GetCountries)).Count == 0; i++)
                await Task.Delay(100);
            startState = (await Ui(() => Shell.Current.CurrentPage), LoggedErrors.ToArray(), await Ui(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count));
            return startState;
        }

        private (Page FirstPage, Exception[] Errors, int Popups) startState;

        public WebApplication Server { get; }

        public string BaseUrl { get; }

        public AndroidDevice Device { get; }

        public ConcurrentQueue<Exception> LoggedErrors { get; } = new ConcurrentQueue<Exception>();

        public Task<T> Ui<T>(Func<T> function)
        {
            return Device.RunOnUiThread(() => Task.FromResult(function()));
        }

        public Task Ui(Action action)
        {
            return Device.RunOnUiThread(action);
        }

        /// <summary>
        /// Checks the condition on the UI thread until it holds, for at most 15 seconds.
        /// </summary>
        public async Task WaitFor(Func<bool> condition, string what)
        {
            for (var i = 0; i < 150; i++)
            {
                if (await Ui(condition))
                    return;
                await Task.Delay(100);
            }
            Assert.Fail("Timed out waiting for " + what + ". Logged errors: " + string.Join("\n", LoggedErrors));
        }

        /// <summary>
        /// The newest code that the server sent to the user, read from its outbox.
        /// </summary>
        public async Task<string> LastCode(string user)
        {
            var outbox = JArray.Parse(await http.GetStringAsync(BaseUrl + "/outbox"));
            return (string)outbox.Last(m => (string)m["user"] == user)["code"];
        }

        /// <summary>
        /// Signs out whoever is signed in, goes home, then signs in with the password as the
        /// sign-in page does and waits until the user id is stored.
        /// </summary>
        public async Task SignIn(string username, string password)
        {
            await StartCompleted();
            if (await Ui(() => SystemResources.Resources.IsAuthorized))
                await SignOut();
            await Task.Delay(600);
            await Device.RunOnUiThread(async () =>
            {
                await SystemResources.GoHome();
                return (object)await LoginHelper.Login(username, password);
            });
            await WaitFor(() => SystemResources.Resources.IsAuthorized, "the sign-in of " + username);
            for (var i = 0; i < 100 && await Device.RunOnUiThread(Secure.GetUserId) == 0; i++)
                await Task.Delay(100);
        }

        /// <summary>
        /// Signs out as the app's sign-out does and waits for MainPage.
        /// </summary>
        public async Task SignOut()
        {
            await StartCompleted();
            await Task.Delay(600);
            await Ui(() => CoreClientHelper.SignOut(false));
            await WaitFor(() => !SystemResources.Resources.IsAuthorized, "the sign-out");
            await Device.RunOnUiThread(async () =>
            {
                await SystemResources.GoHome();
                return true;
            });
            await WaitFor(() => Shell.Current.CurrentPage is MainPage, "MainPage");
        }

        public void Dispose()
        {
            Device.Stop();
            Server.StopAsync().GetAwaiter().GetResult();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
