/*
 * Hosts a web login page and turns its session cookie into an app sign-in. Url starts at the
 * configured login address. Cookies from the view reach IncomeCookiesCommand, which keeps the
 * usertoken cookie only while the last navigation is under the login base address; it then saves
 * the token and the user id from the balance call, and marks the app authorized. After each
 * navigation, JavaScript is injected through EvaluateJavaScriptCommand: a click handler that
 * reports target=_blank links and, on registration pages, a logSignUp bridge. Page messages come
 * back through ActionFromWebCommand, which either forwards a finished registration to
 * IAdjustService or loads a reported link in place.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Authorization
{
    public class SolmeDexLoginViewModel : BaseViewModel
    {
        string _url = SolmeDexStaticData.GetUrl(UrlType.Login);
        public string Url
        {
            get => _url;
            set
            {
                _url = value;
                OnPropertyChanged("Url");
            }
        }

        private string _lastNavigatingUrl;
        public string LastNavigatingUrl
        {
            get => _lastNavigatingUrl;
            set
            {
                _lastNavigatingUrl = value;
                OnPropertyChanged("LastNavigatingUrl");
            }
        }

        public string CookieNames => "usertoken";

        public string CookiesUrl => SolmeDexStaticData.GetBaseUrl(BaseUrlType.Login);

        /// <summary>
        /// Assigned from outside. Every ?.Execute call below does nothing until it is set.
        /// </summary>
        Command _evaluateJavaScriptCommand;
        public Command EvaluateJavaScriptCommand
        {
            get => _evaluateJavaScriptCommand;
            set
            {
                _evaluateJavaScriptCommand = value;
                OnPropertyChanged("EvaluateJavaScriptCommand");
            }
        }

        public Command IncomeCookiesCommand
        {
            get => new Command(async (cookies) =>
            {
                try
                {
                    // Cookies count only while the last navigation is under the web login's
                    // address from the config. Other pages cannot set the session.
                    if (!LastNavigatingUrl.StartsWith(CookiesUrl)) return;

                    // The parameter is untyped; anything other than a List of Cookie is ignored.
                    if (cookies is not null && cookies is List<System.Net.Cookie>)
                    {
                        var allCookies = ((List<System.Net.Cookie>)cookies);
                        var cookie = allCookies.FirstOrDefault(s => s.Name == CookieNames);
                        // Without a usertoken cookie nothing changes and the page stays open.
                        if (cookie?.Value is not null)
                        {
                            SystemResources.Resources.SportAuthToken = cookie?.Value;
                            // UserId comes from the balance response; when that response is null,
                            // null is passed as the id.
                            await Secure.SaveData("UserId", (await SolmeDexServiceHelper.LoadBalance())?.Id);
                            SystemResources.Resources.IsAuthorized = true;
                            await SystemResources.GoBack();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command NavigatedCommand
        {
            get => new Command(async (param) =>
            {
                // The click handler is injected after every completed navigation, because a newly
                // loaded page starts without it.
                IsBusy = false;
                InitBlankLink();

                if (param is WebNavigatedEventArgs wn)
                {
                    // A URL that contains the configured RegistrationTitle, compared
                    // case-insensitively, marks a registration page.
                    if (wn.Url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()))
                    {
                        IniSignUp();
                    }
                }
                
            });
        }

        public Command NavigatingCommand
        {
            get => new Command(async (param) =>
            {
                if (param is WebNavigatingEventArgs wn)
                {
                    if (wn.Url.ToLower().Contains(MainConfig.RegistrationTitle.ToLower()))
                    {
                        // Camera permission is checked while the registration page is still
                        // navigating, and it is requested only when it is not already granted.
                        var status = await Xamarin.Essentials.Permissions.CheckStatusAsync<Xamarin.Essentials.Permissions.Camera>();
                        if (status != PermissionStatus.Granted)
                        {
                            await Xamarin.Essentials.Permissions.RequestAsync<Permissions.Camera>();
                        }
                    }
                }
            });
        }

        public Command ActionFromWebCommand
        {
            get => new Command((data) =>
            {
                try
                {
                    var response = WebResponseHelper.GetResponse((string)data);
                    // A message with an unknown action type is tried as a Renvavex
                    // registration-finished payload; when one is parsed, it is passed on to
                    // IAdjustService.
                    if (response.Action == SportsWebTypesEnum.Unknown)
                    {
                        var action = WebResponseHelper.GetRenvavexResponse((string)data);
                        if (action is not null && action != new RenvavexRegisterFinishResponse())
                        {
                            DependencyService.Get<IAdjustService>()?.SetRegistrationFinished(action.Command, action.UserId, action.Montant, action.CodePromo);
                        }
                        
                    }
                    else if (response.Action == SportsWebTypesEnum.BlankUrlAction)
                    {
                        // A reported _blank link is opened by replacing Url, so it loads in this
                        // same web view.
                        Url = response.Url;
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        void IniSignUp()
        {
            string androidExecution = "nativeapp.message(JSON.stringify(messagedata));";
            string iosExecution = "window.webkit.messageHandlers.mobileapp.postMessage(messagedata);";

            // Android and iOS use different bridges. On any other platform execution stays empty,
            // so logSignUp builds its message without posting it.
            string execution = "";
            if (Device.RuntimePlatform == Device.Android) execution = androidExecution;
            else if (Device.RuntimePlatform == Device.iOS) execution = iosExecution;

            // Doubled braces in the interpolated string become literal braces in the script. The
            // function wraps its four arguments into messagedata as a command plus a parameters
            // object.
            var fullIniCommand = $"window.isSportView=true; window.{Device.RuntimePlatform} = {{}}; window.{Device.RuntimePlatform}.logSignUp = function(command, userId, montant, codePromo) {{ var messagedata = {{command: command, parameters: {{ userId: userId, montant: montant, codePromo: codePromo}}}}; {execution}}};";

            EvaluateJavaScriptCommand?.Execute(fullIniCommand);
        }

        void InitBlankLink()
        {
            string androidJs = "nativeapp.message(JSON.stringify({'action':'BlankUrlAction', 'payload': {'url': origin.href} }));";
            string iosJs = "window.webkit.messageHandlers.mobileapp.postMessage({'action':'BlankUrlAction', 'payload': {'url': origin.href} });";

            string js = "";
            if (Device.RuntimePlatform == Device.Android) js = androidJs;
            else if (Device.RuntimePlatform == Device.iOS) js = iosJs;

            // closest('a') finds the link around the clicked element, so clicks on content nested
            // inside a link also count.
            var fullCommand = $"window.addEventListener('click', (e) => {{ const origin = e.target.closest('a'); if (origin && origin.target == '_blank'){{ {js} }}}});";

            EvaluateJavaScriptCommand?.Execute(fullCommand);
        }

        void SendSignUp(string ref_value, double amount_value, string codePromo_value)
        {
            var fullIniCommand = $"window.{Device.RuntimePlatform}.logSignUp('adjust', {ref_value}, {amount_value}, {codePromo_value});";
            EvaluateJavaScriptCommand?.Execute(fullIniCommand);
        }
    }
}
