/*
 * View model for signing in with a one-time SMS code. The user enters an identifier, requests a
 * code, then submits both to the core client's OTP login. SendCodeCommand and ResendCodeCommand
 * both use SendCode, which wraps the GetSmsCode request. On success, SignInCommand stores the
 * login data, marks the app authorized, broadcasts an authorization result through MessagingCenter
 * and navigates to the main page. The properties raise change notifications so the view can show
 * validation state and whether a code was sent.
 */
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Authorization {
    public class SmsSignInViewModel : BaseViewModel {

        private string _username;
        private string _code;
        private bool _isSmsSended;
        private bool _isSent;
        /// <summary>
        /// Both validity flags start true, so no error shows before the first attempt.
        /// </summary>
        private bool _isUsernameValid = true;
        private bool _isCodeValid = true;

        public SmsSignInViewModel() {
            Title = LanguageHelper.GetString("SignIn");
        }

        public string Username {
            get { return _username; }
            set {
                _username = value;
                OnPropertyChanged(nameof(Username));
            }
        }

        public string Code {
            get { return _code; }
            set {
                _code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        public bool IsUsernameValid {
            get { return _isUsernameValid; }
            set {
                _isUsernameValid = value;
                OnPropertyChanged(nameof(IsUsernameValid));
            }
        }

        public bool IsCodeValid {
            get { return _isCodeValid; }
            set {
                _isCodeValid = value;
                OnPropertyChanged(nameof(IsCodeValid));
            }
        }

        public bool IsSmsSended {
            get { return _isSmsSended; }
            set {
                _isSmsSended = value;
                // The name is passed as a string literal rather than nameof, so renaming the
                // property needs this string changed too.
                OnPropertyChanged("IsSmsSended");
            }
        }

        public bool IsSent {
            get { return _isSent; }
            set {
                _isSent = value;
                OnPropertyChanged(nameof(IsSent));
            }
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public Command SendCodeCommand => new Command(async () => {
            try {
                // A null or empty username marks the field invalid, and no request is sent.
                IsUsernameValid = !string.IsNullOrEmpty(Username);
                if (IsUsernameValid) {
                    var result = await SendCode();
                    // When SendCode returned null after logging its own error, reading StatusCode
                    // throws, and the catch below logs that too.
                    IsSmsSended = result.StatusCode == Singular.CorePlatform.NativeClientAPI.Models.StatusCode.Success;
                    // Any non-success status also flags the username invalid, so the view shows
                    // the same error for every failed send.
                    IsUsernameValid = result.StatusCode == Singular.CorePlatform.NativeClientAPI.Models.StatusCode.Success;
                }
            } catch (System.Exception ex) {
                Resources.Classes.SystemResources.LogError(ex);
            }
        });

        public Command SignInCommand => new Command(async () => {
            try {
                // Code is sent as entered, with no emptiness check like the one on Username.
                var request = new Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests.LoginOtpRequest() {
                    UserIdentifier = Username,
                    LoginType = Singular.CorePlatform.NativeClientAPI.Models.CoreClient.LoginType.Sms,
                    Otp = Code
                };

                // If Execute returns a different response type, the cast throws and the exception
                // is only logged.
                var result = (Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.LoginOtpResponse)await Resources.Helpers.CoreClientHelper.Execute(CoreClientEnum.LoginOtp, request);

                // When the login is not accepted, nothing is set, so the view gets no error flag.
                if (result.IsLoggedOn) {
                    LoginHelper.SaveLoginData(result.UserId, result.PreferredCurrency, "", "", result.RealityCheckDueDate, result.SessionExpirationDate);
                    // IsAuthorized is set before the message goes out, so subscribers that read it
                    // already see true.
                    Resources.Classes.SystemResources.Resources.IsAuthorized = true;
                    MessagingCenter.Send(new Resources.Classes.MessagingCenterEventArgs.AuthorizationResult(true, Resources.CustomObjects.AuthorizationTypeEnum.Normal), Resources.Classes.MessagingCenterProperty.AuthorizationResult);
                    Resources.Classes.SystemResources.GoTo("//MainPage");
                }
            } catch (System.Exception ex) {
                Resources.Classes.SystemResources.LogError(ex);
            }
        });

        public Command ResendCodeCommand => new Command(async () => {
            try {
                var result = await SendCode();
                if (result.StatusCode == Singular.CorePlatform.NativeClientAPI.Models.StatusCode.Success) {
                    IsSent = true;
                    // IsSent stays true for about one second, then resets; when the send does not
                    // succeed, it is never set.
                    await System.Threading.Tasks.Task.Delay(1000);
                    IsSent = false;
                }
            } catch (System.Exception ex) {
                Resources.Classes.SystemResources.LogError(ex);
            }
        });

        public Command PasswordSignInCommand => new Command(async () => {
            await Resources.Classes.SystemResources.GoBack();
        });

        public Command SignUpCommand => new Command(() => {
            // The view model's own type is passed to SignUp.
            Resources.Classes.SystemResources.SignUp(GetType());
        });

        /// <summary>
        /// Returns null instead of throwing when the request or the cast fails, after logging the
        /// exception.
        /// </summary>
        async System.Threading.Tasks.Task<Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.GetSmsCodeResponse> SendCode() {
            try {
                var request = new Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests.GetSmsCodeRequest() {
                    UserIdentifier = Username,
                    ChannelType = Singular.CorePlatform.NativeClientAPI.Models.CoreClient.OtpChannel.TelephoneSms
                };

                var result = (Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.GetSmsCodeResponse)await Resources.Helpers.CoreClientHelper.Execute(CoreClientEnum.GetSmsCode, request);
                return result;
            } catch (System.Exception ex) {
                Resources.Classes.SystemResources.LogError(ex);
                return null;
            }
        }
    }
}
