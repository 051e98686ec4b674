/*
 * Drives a screen where the user confirms or changes the email on their account. The constructor
 * starts a background fetch of the user's info and fills Email from it, and the Email and Password
 * setters keep CanSave up to date. SaveCommand picks one of three paths. If a link was already
 * sent, it only reports EmailSent. If the email is unchanged, it asks for a verification email. If
 * the email changed, it submits an update, either directly or after the OTP page returns a code
 * through OtpResultEvent. Results go out as KycActionResult or OtpResult messages on
 * MessagingCenter.
 */
using Xamarin.Forms;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterProperty;
using Operator.Website.NativeApp.Resources.Helpers;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    public class EmailVerificationViewModel : BaseViewModel
    {
        private SharedViewsTypeEnum _viewType;
        private GetUserInfoResponse _userInfo;
        private string _header;
        private string _email;
        private string _password;
        private bool _emailLinkSent;
        private bool _canSave;
        private bool _isSent;

        public EmailVerificationViewModel()
        {
            // LoadUserInfo is async void, so the constructor returns before the response arrives.
            // Until then UserInfo is null, and code that reads UserInfo.Email throws into its own
            // catch and logs.
            LoadUserInfo();
        }

        public SharedViewsTypeEnum ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                OnPropertyChanged();
            }
        }

        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged();
            }
        }

        public string Header
        {
            get => _header;
            set
            {
                _header = value;
                OnPropertyChanged();
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                _email = value;
                OnPropertyChanged();
                // Both Email and Password recompute CanSave, so the flag follows whichever field
                // changed last.
                CheckCanSave();
            }
        }

        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged();
                CheckCanSave();
            }
        }

        public bool EmailLinkSent
        {
            get => _emailLinkSent;
            set
            {
                _emailLinkSent = value;
                OnPropertyChanged();
            }
        }

        public bool CanSave
        {
            get => _canSave;
            set
            {
                _canSave = value;
                OnPropertyChanged();
            }
        }

        public bool IsSent
        {
            get => _isSent;
            set
            {
                _isSent = value;
                OnPropertyChanged();
            }
        }

        private async void LoadUserInfo()
        {
            try
            {
                UserInfo =
                    await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo) as GetUserInfoResponse;
                // Assigning through the property raises change notification and recomputes
                // CanSave. If the response is not a GetUserInfoResponse, the as cast gives null,
                // this line throws, and the error is logged.
                Email = UserInfo.Email;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void CheckCanSave()
        {
            try
            {
                CanSave = !string.IsNullOrEmpty(Email) && !string.IsNullOrEmpty(Password);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void SendVerificationCode(bool setLabelSent = false)
        {
            try
            {
                // No request body is sent. If the response is of another type, the direct cast
                // throws and the catch below logs it.
                var result = (RequestEmailVerificationResponse)await CoreClientHelper.Execute(CoreClientEnum.RequestEmailVerification, null, true);
                if (result.StatusCode == StatusCode.OkEmAILCONFIRMATIONISSENT)
                {
                    // Setting this makes the next SaveCommand run take the already-sent branch
                    // instead of requesting again.
                    EmailLinkSent = true;
                    MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.Email, true, null),
                        MessagingCenterProperty.KycActionResult);

                    // Only the resend command passes true. IsSent is then raised for about one
                    // second so the view can briefly show a sent state.
                    if (setLabelSent)
                    {
                        IsSent = true;
                        await Task.Delay(1000);
                        IsSent = false;
                    }
                }
                else
                {
                    // On failure the status code is forwarded so listeners can react to the
                    // specific reason.
                    MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.Email, false, result.StatusCode),
                        MessagingCenterProperty.KycActionResult);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void UpdateEmail(string code)
        {
            try
            {
                // Otp is the empty string when OTP is off, because SaveCommand calls
                // UpdateEmail("") in that case.
                UpdateContactInfoRequest request = new()
                {
                    UserId = await Secure.GetUserId(),
                    Email = Email,
                    Otp = code,
                    Password = Password
                };

                var updateResult = (UpdateContactInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.UpdateContactInfo, request, true);
                if (updateResult.StatusCode == StatusCode.OkAcCEPTED)
                {
                    // Unsubscribing on success stops later OTP results from submitting the update
                    // a second time.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    EmailLinkSent = true;
                }
                else if (updateResult.StatusCode == StatusCode.FaIlEDWRONGPWD)
                {
                    EmailLinkSent = false;
                    // On a wrong password, an Error OtpResult with empty strings is broadcast, and
                    // the handler stays subscribed so the user can retry.
                    MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error),
                        MessagingCenterProperty.OtpResult);
                }
                else
                {
                    EmailLinkSent = false;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private void OtpResultEvent(string code, string password)
        {
            // The password passed in by the OTP event is ignored; the request uses the Password
            // bound to this screen. An empty code means the OTP page was closed.
            if (string.IsNullOrEmpty(code))
                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
            else
                UpdateEmail(code);
        }

        /// <summary>
        /// Command to save the email address
        /// </summary>
        public Command SaveCommand =>
            new(async () =>
            {
                try
                {
                    // A press after a successful send only reports EmailSent and does not call the
                    // server.
                    if (EmailLinkSent)
                    {
                        MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.EmailSent, true, null),
                            MessagingCenterProperty.KycActionResult);

                        // After 500 ms EmailLinkSent resets, so the following press goes through
                        // the normal branches again.
                        await Task.Delay(500);
                        EmailLinkSent = false;
                    }
                    else
                    {
                        // Compares against the email loaded at construction. UserInfo is never
                        // reloaded after an update, so later comparisons use that first value.
                        if (UserInfo.Email != Email)
                        {
                            if (UserInfo.IsOtpOn == true)
                            {
                                // Removing before adding keeps exactly one subscription, so
                                // repeated presses do not make UpdateEmail run several times per
                                // OTP result.
                                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                                SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                                SystemResources.Otp.OpenOtp(new OtpRequestObject());
                            }
                            else
                            {
                                UpdateEmail("");
                            }
                        }
                        else
                        {
                            // An unchanged address means the user only wants the current email
                            // verified.
                            SendVerificationCode();
                        }
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });

        /// <summary>
        /// Command to resend the verification email
        /// </summary>
        public Command ResendEmailCodeCommand => new(() =>
        {
            // Passing true makes a successful resend briefly raise IsSent.
            SendVerificationCode(true);
        });
    }
}
