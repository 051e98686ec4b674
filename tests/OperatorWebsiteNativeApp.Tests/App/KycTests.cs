using CoreApi;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace OperatorWebsiteNativeApp.Tests.App
{
    /// <summary>
    /// Steps shared by the address, document, list and identity check tests.
    /// </summary>
    internal static class KycSteps
    {
        /// <summary>
        /// Signs out whoever is signed in, then signs in with the password as the sign-in page does
        /// and waits until the user id is stored.
        /// </summary>
        public static async Task SignIn(this AppFixture app, string username, string password)
        {
            await app.StartCompleted();
            await app.SignOut();
            await app.Device.RunOnUiThread(async () => (object)await LoginHelper.Login(username, password));
            await app.WaitFor(() => SystemResources.Resources.IsAuthorized, "the sign-in of " + username);
            for (var i = 0; i < 100 && await app.Device.RunOnUiThread(Secure.GetUserId) == 0; i++)
                await Task.Delay(100);
        }

        public static async Task SignOut(this AppFixture app)
        {
            await app.Ui(() => CoreClientHelper.SignOut(false));
            await app.WaitFor(() => !SystemResources.Resources.IsAuthorized, "the sign-out");
            await app.Device.RunOnUiThread(async () => { await SystemResources.GoHome(); return true; });
        }

        /// <summary>
        /// Navigates as the app's commands do (SystemResources.GoTo) and waits for the page.
        /// </summary>
        public static async Task<T> Open<T>(this AppFixture app, string route, object param = null) where T : Page
        {
            await Task.Delay(600);
            await app.Ui(() => SystemResources.GoTo(route, param));
            await app.WaitFor(() => TopPage() is T, typeof(T).Name);
            return (T)await app.Ui(TopPage);
        }

        /// <summary>
        /// The page on top: the last modal one, else the last pushed. (Shell.CurrentPage gives the
        /// first of several modal pages.)
        /// </summary>
        public static Page TopPage()
        {
            var navigation = Shell.Current.CurrentItem.CurrentItem.Navigation;
            return navigation.ModalStack.LastOrDefault() ?? navigation.NavigationStack.Last() ?? Shell.Current.CurrentPage;
        }

        /// <summary>
        /// Waits for the top page to be of type T, after a command navigated.
        /// </summary>
        public static async Task<T> Shown<T>(this AppFixture app) where T : Page
        {
            await app.WaitFor(() => TopPage() is T, typeof(T).Name);
            return (T)await app.Ui(TopPage);
        }

        /// <summary>
        /// Fails when the app logged errors after the given number of logged errors.
        /// </summary>
        public static void NoErrorsSince(this AppFixture app, int count)
        {
            Assert.Empty(app.LoggedErrors.Skip(count).Select(e => e.ToString()));
        }

        /// <summary>
        /// Reads or changes the replacement server's state under its lock.
        /// </summary>
        public static T Server<T>(this AppFixture app, Func<CoreApiState, T> function)
        {
            var state = (CoreApiState)app.Server.Services.GetService(typeof(CoreApiState));
            lock (state.Sync)
                return function(state);
        }

        public static void Server(this AppFixture app, Action<CoreApiState> action)
        {
            app.Server(state =>
            {
                action(state);
                return true;
            });
        }

        /// <summary>
        /// Runs the command bound to the first shown button with this text resource key, as a tap
        /// does, and fails when the button is disabled; first waits out the 600 ms in which GoTo drops a second navigation.
        /// </summary>
        public static async Task Tap(this AppFixture app, Element root, string textKey)
        {
            await Task.Delay(600);
            await app.Ui(() =>
            {
                var text = LanguageHelper.GetString(textKey);
                var button = Elements(root).OfType<Button>().First(b => b.Text == text && b.IsVisible);
                Assert.True(button.IsEnabled, textKey + " is disabled");
                button.Command.Execute(button.CommandParameter);
            });
        }

        /// <summary>
        /// Taps the first view of type T that matches, through its tap recognizer as the platform
        /// does; first waits out the 600 ms in which GoTo drops a second navigation.
        /// </summary>
        public static async Task TapItem<T>(this AppFixture app, Element root, Func<T, bool> match) where T : View
        {
            await Task.Delay(600);
            await app.Ui(() =>
            {
                var view = Elements(root).OfType<T>().First(match);
                view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
            });
        }

        /// <summary>
        /// The element and everything below it.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Element> Elements(Element root)
        {
            yield return root;
            foreach (var child in ((IElementController)root).LogicalChildren)
                foreach (var element in Elements(child))
                    yield return element;
        }
    }
}
