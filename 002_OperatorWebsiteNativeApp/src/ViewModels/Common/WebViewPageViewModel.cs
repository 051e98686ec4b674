/*
 * Prepares a page that shows a web address inside the app and relays messages between that page
 * and the native side. The constructor takes Title and Url from the shared page parameter. Init
 * then, unless InitCookies is off, adds theme, language and user cookies for the Url's host to the
 * app's shared CookieContainer and exposes it as Cookies. IsBusy is raised at construction and by
 * SetCookies, and cleared by WebViewNavigatedCommand. A message from the page that carries a
 * telephone number requests an SMS verification code and opens the OTP page; the entered code is
 * posted back to the page as a ConfirmedOTP message through MessagingCenter.
 */
using System;
using System.Net;
using Newtonsoft.Json;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class WebViewPageViewModel : BaseViewModel
    {
        #region Public Parameters

        public WebViewPageViewModel()
        {
            IsBusy = true;

            // Title and Url come from the shared page parameter, or, for a page opened with them
            // in its query string, from WebViewPage when it first appears.
            if (SystemResources.Resources.PageParam is BasePageParamObject param)
            {
                Title = param.Title;
                Url = param.Url;
            }
        }

        private string _url;
        public string Url
        {
            get => _url;
            set
            {
                _url = value;
                OnPropertyChanged();
            }
        }

        private CookieContainer _cookies;
        public CookieContainer Cookies
        {
            get => _cookies;
            set
            {
                _cookies = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true. Setting it false before Init skips SetCookies, which leaves Cookies unset.
        /// </summary>
        private bool _initCookies = true;
        public bool InitCookies
        {
            get => _initCookies;
            set
            {
                _initCookies = value;
                OnPropertyChanged();
            }
        }

        private string _openFrom;
        public string OpenFrom
        {
            get => _openFrom;
            set
            {
                _openFrom = value;
                OnPropertyChanged();
            }
        }

        #endregion
        #region Public Methods

        public void Init()
        {
            if (InitCookies)
                SetCookies();
        }

        /// <summary>
        /// Set Cookies For Open WebSie
        /// </summary>
        public void SetCookies()
        {
            try
            {
                IsBusy = true;
                // The local _cookies hides the field of the same name, so the property changes
                // only at the final assignment. Without a registered CookieContainer the method
                // returns with nothing set and IsBusy still true.
                CookieContainer _cookies = (CookieContainer)((App)Application.Current).ServiceProvider?.GetService(typeof(CookieContainer));
                if (_cookies == null)
                    return;

                // Cookie domains come from uri.Host, which throws for a relative Url, so only an
                // absolute Url gets cookies; the exception is logged.
                var uri = new Uri(Url, UriKind.RelativeOrAbsolute);

                // The selected theme setting is cast to OSAppTheme and lower-cased; for example,
                // OSAppTheme.Dark gives "dark".
                string theme = ((OSAppTheme)Settings.SelectedTheme).ToString().ToLower();

                // All three cookies expire one day from now, cover every path of the host, and are
                // added under the same Uri.
                Cookie themeCookie = new Cookie
                {
                    Name = "userTheme",
                    Expires = DateTime.Now.AddDays(1),
                    Value = theme,
                    Domain = uri.Host,
                    Path = "/"
                };

                _cookies.Add(uri, themeCookie);

                LanguageConfig currentLanguage = LanguageHelper.GetCurrentLanguage();
                Cookie langCookie = new Cookie
                {
                    Name = "userLanguage",
                    Expires = DateTime.Now.AddDays(1),
                    Value = currentLanguage.Alpha2Code,
                    Domain = uri.Host,
                    Path = "/"
                };
                _cookies.Add(uri, langCookie);

                // The user cookie carries the JSON text held in the shared resources as its value.
                Cookie cookie = new Cookie
                {
                    Name = "user",
                    Expires = DateTime.Now.AddDays(1),
                    Value = SystemResources.Resources.UserCookieJson,
                    Domain = uri.Host,
                    Path = "/"
                };
                _cookies.Add(uri, cookie);

                Cookies = _cookies;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Requests an SMS code for the given telephone and opens the OTP page only when the status
        /// is TelephoneIsAlreadyAssigned; any other status shows an error alert. The OTP page gets
        /// the same request, with SendOtpAutomatically off.
        /// </summary>
        private async void OpenOtpDialog(string tel)
        {
            try
            {
                var telVerification = new GetTelVerificationCodeRequest
                {
                    UserId = await Secure.GetUserId(),
                    ChannelType = ChannelType.TelephoneSms,
                    Telephone = tel,
                    UserLang = Settings.CurrentLanguage
                };

                var result = (GetTelVerificationCodeResponse)await CoreClientHelper.Execute(CoreClientEnum.GetTelVerificationCode, telVerification);
                if (result.StatusCode == StatusCode.TelephoneIsAlreadyAssigned)
                {
                    // Removing before adding keeps one subscription if several telephone messages
                    // arrive.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    SystemResources.Otp.OtpResultEvent += OtpResultEvent;

                    var request = new OtpRequestObject
                    {
                        SendOtpAutomatically = false,
                        OtpPageType = OtpPageTypeEnum.OtpOnly,
                        TelVerificationCode = telVerification
                    };
                    SystemResources.Otp.OpenOtp(request);
                }
                else
                {
                    AlertHelper.ShowAlert("Error on sending SMS", AlertTypeEnum.Error, "Ok");
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void OtpResultEvent(string code, string password)
        {
            try
            {
                await SystemResources.Otp.CloseOtp();
                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;

                // JsonConvert.ToString with a single-quote delimiter makes an escaped JavaScript
                // string literal. So code 1234 becomes Code:'1234', and a null code becomes ''.
                string post = "window.postMessage({action:'ConfirmedOTP',data:{ Code:" + JsonConvert.ToString(code ?? string.Empty, '\'') + "}})";
                // The script goes out on MessagingCenter for the subscriber that runs
                // EvaluateJavaScript in the web view.
                MessagingCenter.Send(new MessagingCenterEventArgs.EvaluateJavaScript(post), MessagingCenterProperty.EvaluateJavaScript);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Clears the busy flag set by the constructor and SetCookies.
        /// </summary>
        public Command WebViewNavigatedCommand => new Command(() =>
        {
            IsBusy = false;
        });

        public Command ActionFromWebCommand => new Command(async data =>
        {
            try
            {
                // Text that is not such a message reads as null (errors handled), so it is ignored.
                var message = JsonConvert.DeserializeObject<WebPostMessageObject>((string)data, new JsonSerializerSettings { Error = (sender, error) => error.ErrorContext.Handled = true });
                // Only a message with a non-empty data.Telephone acts. OpenOtpDialog is not
                // awaited, so the command finishes before the SMS request does, and that method
                // logs its own errors.
                if (!string.IsNullOrEmpty(message?.data?.Telephone))
                    OpenOtpDialog(message.data.Telephone);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        });

        #endregion
    }
}
