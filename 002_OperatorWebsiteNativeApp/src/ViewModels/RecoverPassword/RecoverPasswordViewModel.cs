/*
 * Drives a three-step password recovery wizard: enter an identifier, pick email or SMS, then
 * confirm the matching email or the last four phone digits. PagePosition selects the step view
 * from Views, and ChangeNextButtonEnabled recomputes the Next button for the current step whenever
 * an input or the position changes. Leaving step 0 calls InitPasswordReset to fill Email, Mobile
 * and CountryId. Step 2 requests a reset code and, once it is sent, subscribes OtpResultEvent and
 * opens the OTP page. OtpResultEvent then submits the code and new password to ResetPassword,
 * using the UserId kept from the code response.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Pages.RecoverPassword.RecoveryPasswordSteps;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.RecoverPassword
{
    public class RecoverPasswordViewModel : BaseViewModel
    {
        /// <summary>
        /// Status code that GetPasswordResetCode returns once a code has been sent.
        /// </summary>
        private const StatusCode ResetCodeSentStatusCode = StatusCode.ParameterUserPortalOtpRequired;

        #region ***** Properties *****

        /// <summary>
        /// 0 is the username step, 1 the options step and 2 the input-data step, in the order Init
        /// fills Views. The setter does not refresh the Next button, so callers run
        /// ChangeNextButtonEnabled after changing it.
        /// </summary>
        private int _pagePosition;

        public int PagePosition
        {
            get => _pagePosition;
            set
            {
                _pagePosition = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<View> _views;

        public ObservableCollection<View> Views
        {
            get => _views;
            set
            {
                _views = value;
                OnPropertyChanged();
            }
        }

        private string _email;

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                OnPropertyChanged();
            }
        }

        private bool _isEmailSelected;

        public bool IsEmailSelected
        {
            get => _isEmailSelected;
            set
            {
                _isEmailSelected = value;
                OnPropertyChanged();
            }
        }

        private string _mobile;

        public string Mobile
        {
            get => _mobile;
            set
            {
                _mobile = value;
                OnPropertyChanged();
            }
        }

        private bool _isMobileSelected;

        public bool IsMobileSelected
        {
            get => _isMobileSelected;
            set
            {
                _isMobileSelected = value;
                OnPropertyChanged();
            }
        }

        private bool _isNextButtonEnabled;

        public bool IsNextButtonEnabled
        {
            get => _isNextButtonEnabled;
            set
            {
                _isNextButtonEnabled = value;
                OnPropertyChanged();
            }
        }

        private string _userIdentifier;

        public string UserIdentifier
        {
            get => _userIdentifier;
            set
            {
                _userIdentifier = value;
                OnPropertyChanged();
                // Typing an identifier re-evaluates Next; on step 0 it enables only when the text
                // is non-empty.
                ChangeNextButtonEnabled();
            }
        }

        private int _selectedOption;

        public int SelectedOption
        {
            get => _selectedOption;
            set
            {
                _selectedOption = value;
                OnPropertyChanged();
                ChangeNextButtonEnabled();
                // IsSelectedOptionEmail is derived from this value, so bindings to it are notified
                // here.
                OnPropertyChanged(nameof(IsSelectedOptionEmail));
            }
        }

        /// <summary>
        /// Any value other than Email, including TelephoneSms, sends step 2 down the
        /// last-four-digits path.
        /// </summary>
        public bool IsSelectedOptionEmail => SelectedOption == (int)OtpChannel.Email;

        private string _enteredEmail;

        public string EnteredEmail
        {
            get => _enteredEmail;
            set
            {
                _enteredEmail = value;
                OnPropertyChanged();
                ChangeNextButtonEnabled();
                // Editing clears the error state set when the code request was refused, so the
                // message disappears as soon as the user types.
                IsInputDataValid = true;
            }
        }

        private int _countryId;

        public int CountryId
        {
            get => _countryId;
            set
            {
                _countryId = value;
                OnPropertyChanged();
            }
        }

        private string _lastFourDigit;

        public string LastFourDigit
        {
            get => _lastFourDigit;
            set
            {
                _lastFourDigit = value;
                OnPropertyChanged();
                ChangeNextButtonEnabled();
                IsInputDataValid = true;
            }
        }

        /// <summary>
        /// Starts true so no error shows before the first code request.
        /// </summary>
        private bool _isInputDataValid = true;

        public bool IsInputDataValid
        {
            get => _isInputDataValid;
            set
            {
                _isInputDataValid = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Taken from the GetPasswordResetCode response and read later by OtpResultEvent for the
        /// ResetPassword request.
        /// </summary>
        private uint UserId;

        #endregion

        #region ***** Constructor *****

        public RecoverPasswordViewModel()
        {
            Title = LanguageHelper.GetString("PasswordRecover");
            Init();
        }

        #endregion

        #region ***** Methods *****

        private void Init()
        {
            try
            {
                // The list order must match the PagePosition cases. Each step view receives this
                // view model.
                Views = new ObservableCollection<View>
                {
                    new RecoveryPasswordStepUsername(this),
                    new RecoveryPasswordStepOptions(this),
                    new RecoveryPasswordStepInputData(this)
                };
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }

        private async Task LoadOptions()
        {
            try
            {
                var request = new InitPasswordResetRequest
                {
                    UserIdentifier = UserIdentifier
                };

                // Only a Success status fills Email, Mobile and CountryId. Otherwise they keep
                // their previous values, and NextCommand still advances to the options step.
                var result = (InitPasswordResetResponse)await CoreClientHelper.Execute(CoreClientEnum.InitPasswordReset, request);
                if (result.StatusCode == StatusCode.Success)
                {
                    Email = result.Email;
                    if (!string.IsNullOrEmpty(result.Tel))
                    {
                        var tel = result.Tel;

                        // Mobile holds the masked form that step 2 later strips and extends with
                        // the typed digits.
                        Mobile = tel.TelMask(4);
                        // CountryId is set only when the number parses and a country with the same
                        // dial code exists; otherwise it keeps its previous value.
                        var phone = tel.Phone();
                        if (phone != null)
                        {
                            var list = await LocalData.GetCountries();

                            // If several countries share the dial code, the first one in the list
                            // wins.
                            var country = list.FirstOrDefault(s => s.DialCode == phone.CountryCode);
                            if (country != null)
                                CountryId = country.Id;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        }

        private void ChangeNextButtonEnabled()
        {
            try
            {
                // Example: on step 2 with SMS chosen, LastFourDigit "123" disables Next and "1234"
                // enables it.
                switch (PagePosition)
                {
                    case 0:
                        IsNextButtonEnabled = !string.IsNullOrEmpty(UserIdentifier);
                        break;
                    case 1:
                        // With no channel picked, Next stays disabled on the options step.
                        IsNextButtonEnabled = SelectedOption != (int)OtpChannel.None;
                        break;
                    case 2:
                        if (IsSelectedOptionEmail) IsNextButtonEnabled = !string.IsNullOrEmpty(EnteredEmail);
                        else IsNextButtonEnabled = !string.IsNullOrEmpty(LastFourDigit) && LastFourDigit.Length == 4 ;
                        break;
                    default:
                        // Any position outside 0–2, such as -1, disables Next.
                        IsNextButtonEnabled = false;
                        break;
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Runs once the OTP page returns the code and new password. The handler is detached when
        /// the page is closed (empty code) or the reset succeeds; a refused code leaves it for the
        /// next code typed on the same page.
        /// </summary>
        private async void OtpResultEvent(string code, string password)
        {
            try
            {
                // An empty code means the OTP page was closed without a code, so the handler is
                // detached and nothing is sent.
                if (string.IsNullOrEmpty(code))
                {
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    return;
                }

                var request = new ResetPasswordRequest()
                {
                    UserId = UserId,
                    NewPassword = password,
                    ConfirmCode = code
                };

                var result = (ResetPasswordResponse)await CoreClientHelper.Execute(CoreClientEnum.ResetPassword, request);

                if (result.StatusCode == StatusCode.Success)
                {
                    // The handler is detached before navigating home, so a later OTP result does
                    // not trigger another reset.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    await SystemResources.GoHome();
                    AlertHelper.ShowAlert("PasswordChangedSuccessfully",
                        AlertTypeEnum.Success);
                }
                else if (result.StatusCode == StatusCode.OtpWrongActionType)
                {
                    // A wrong-action-type reply is reported back to the OTP page as an Error
                    // result, and the handler stays attached for the next code. Any other status
                    // is ignored.
                    MessagingCenter.Send(new MessagingCenterEventArgs.OtpResult("", "", OtpActionTypeEnum.Error),
                        MessagingCenterProperty.OtpResult);
                }
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }

        }

        #endregion

        #region ***** Commands *****

        /// <summary>
        /// The getter builds a new Command each time. Step 1 has no case of its own and falls to
        /// default, which only advances.
        /// </summary>
        public Command NextCommand => new Command(async () =>
        {
            try
            {
                switch (PagePosition)
                {
                    case 0:
                        // LoadOptions is awaited so the contact data is in place before the
                        // options step shows. It logs its own errors, so the position advances
                        // even if the call fails.
                        await LoadOptions();
                        PagePosition++;
                        // Runs after the increment, so Next reflects the new step's inputs.
                        ChangeNextButtonEnabled();
                        break;
                    // Step 2 never changes the position. It either marks the input invalid or
                    // hands off to the OTP page.
                    case 2:
                        var request = new GetPasswordResetCodeRequest
                        {
                            ChannelType = (OtpChannel)SelectedOption,
                            UserIdentifier = UserIdentifier
                        };

                        if (IsSelectedOptionEmail)
                            request.Address = EnteredEmail;
                        else
                        {
                            // Example: for a Mobile of "+(44) 12 ****", the replacements leave
                            // "4412", and typing "5678" sends "44125678". A null Mobile throws
                            // here, and the exception is logged.
                            request.Address = Mobile.Replace("+(", "")
                                                  .Replace(")", "")
                                                  .Replace("*", "")
                                                  .Replace(" ", "")
                                                  .Trim()
                                              + LastFourDigit;
                        }

                        var result =
                            (GetPasswordResetCodeResponse)await CoreClientHelper.Execute(
                                CoreClientEnum.GetPasswordResetCode, request);

                        // A refused request flags the input as invalid and keeps the user on step
                        // 2 to retry.
                        if (result.StatusCode == StatusCode.InvalidOrExpiredOtpRequest)
                        {
                            IsInputDataValid = false;
                        }
                        else if (result.StatusCode == ResetCodeSentStatusCode)
                        {
                            UserId = result.UserId.Value;
                            // Removing before adding keeps repeated Next taps from attaching the
                            // handler more than once.
                            SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                            SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                            var otpRequest = new OtpRequestObject
                            {
                                HasResendButton = false,
                                HasVoiceCallButton = false,
                                OtpPageType = OtpPageTypeEnum.OtpNewPassword,
                                Title = LanguageHelper.GetString("ChangePassword"),
                                Header = LanguageHelper.GetString("NewPassword"),
                                SendOtpAutomatically = false,
                                CodeLength = 4
                            };

                            SystemResources.Otp.OpenOtp(otpRequest);
                        }

                        break;
                    default:
                        PagePosition++;
                        ChangeNextButtonEnabled();
                        break;
                }


            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        });

        public Command BackCommand => new Command(() =>
        {
            try
            {
                // Going back re-evaluates Next for the earlier step. For example, returning to
                // step 0 enables it only if UserIdentifier is non-empty.
                PagePosition--;
                ChangeNextButtonEnabled();
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        });

        public Command EmailTappedCommand => new Command(() =>
        {
            try
            {
                // The SelectedOption setter already refreshes Next. The two flags are kept
                // mutually exclusive.
                SelectedOption = (int)OtpChannel.Email;
                IsEmailSelected = true;
                IsMobileSelected = false;
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        });

        public Command MobileTappedCommand => new Command(() =>
        {
            try
            {
                // Choosing SMS makes step 2 validate LastFourDigit instead of EnteredEmail.
                SelectedOption = (int)OtpChannel.TelephoneSms;
                IsMobileSelected = true;
                IsEmailSelected = false;
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        });
        #endregion
    }
}
