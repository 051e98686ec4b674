/*
 * Backs a popup that shows the user's telephone code and can generate a new one. The constructor
 * starts loading the profile, whose current code fills Code. Reset either calls the server
 * directly or, when the profile has one-time passwords on, opens the OTP popup and waits for its
 * result event, then sends the entered code with the request. Success closes the popup and
 * detaches the handler; failure sends an error OtpResult and leaves the popup open.
 */
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Rg.Plugins.Popup.Services;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class TelephoneCodeViewModel : BaseViewModel
    {
        private GetUserInfoResponse _userInfo;

        /// <summary>
        /// LoadUserInfo is not awaited, so UserInfo and Code stay null until the request completes.
        /// </summary>
        public TelephoneCodeViewModel()
        {
            LoadUserInfo();
        }

        private async void LoadUserInfo()
        {
            try
            {
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);

                // Code stays null when the profile or its telephone code is missing.
                Code = UserInfo?.TelephoneCode?.ToString();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Handler for the one-time password popup; only the entered code is passed on, the
        /// password argument is ignored. An empty code means the popup was closed.
        /// </summary>
        private void OtpResultEvent(string code, string password)
        {
            if (string.IsNullOrEmpty(code))
                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
            else
                ResetTelephoneCode(code);
        }

        /// <summary>
        /// otp is left null when one-time passwords are off and the reset is called directly.
        /// </summary>
        private async void ResetTelephoneCode(string otp = null)
        {
            try
            {
                var request = new GenerateTelCodeRequest
                {
                    UserId = await Secure.GetUserId(),
                    Otp = otp,
                };
                var result = (GenerateTelCodeResponse)await CoreClientHelper.Execute(CoreClientEnum.GenerateTelCode, request);
                // On ApiSuccess, Code is replaced with the newly generated code.
                if (result.StatusCode == StatusCode.ApiSuccess)
                {
                    Code = result?.TelCode?.ToString();
                    // With OTP on, success closes the popup and detaches the handler, so a later
                    // reset attaches it afresh.
                    if (UserInfo.IsOtpOn == true)
                    {
                        SystemResources.Otp.CloseOtp();
                        SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    }
                }
                else
                {
                    // With OTP on, a failed status keeps the popup open and the handler attached,
                    // so the user can retry; an Error result with empty code and password is sent.
                    if (UserInfo.IsOtpOn == true)
                    {
                        MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #region Properties

        public GetUserInfoResponse UserInfo
        {
            get
            {
                return _userInfo;
            }
            set
            {
                _userInfo = value;
                OnPropertyChanged("UserInfo");
            }
        }

        private string _code;
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                OnPropertyChanged("Code");
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Closes the topmost popup with animation.
        /// </summary>
        public Command CloseCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        await PopupNavigation.Instance.PopAsync(true);
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command ResetCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // If the profile has not loaded yet, reading IsOtpOn throws and the catch
                        // only logs it.
                        if (UserInfo.IsOtpOn == true)
                        {
                            // Subscribed before the popup opens so the result is not missed;
                            // success or closing the popup removes it. It is attached once,
                            // however often the button is tapped.
                            SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                            SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                            SystemResources.Otp.OpenOtp(new OtpRequestObject());
                        }
                        else
                        {
                            ResetTelephoneCode();
                        }
                    }
                    catch (Exception e)
                    {
                        SystemResources.LogError(e);
                    }
                });
            }
        }

        #endregion
    }
}
