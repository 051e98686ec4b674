/*
 * Drives one-time-password screens for three flows: a general confirmation that hands the entered
 * code back through OtpResultEvent, switching the user's OTP setting on or off with a true/false
 * outcome, and finishing a high-security login. Each entry point first drops any OtpResult
 * subscription this instance already holds and then subscribes its own handler, so only the latest
 * flow reacts to OtpResult messages. Those messages ask for a resend, carry an entered code or
 * report that the page was closed. Answers to resends go out on the Resend channel. Pages open
 * through SystemResources.GoTo with IsOtpOpen set to true, and CloseOtp clears the flag,
 * unsubscribes and pops the page.
 */
using System;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    /// <summary>
    /// Every subscription uses this instance as the subscriber, so an Unsubscribe in one method
    /// also removes a handler that another method of the same instance set up.
    /// </summary>
    public class OtpHelper
    {
        /// <summary>
        /// OpenOtp sets this, and its Resend branch reads it when a resend arrives rather than when
        /// the handler is created, so a later OpenOtp call changes which request a pending resend
        /// uses.
        /// </summary>
        public OtpRequestObject Request { get; set; }

        /// <summary>
        /// Gets the entered code and password from OpenOtp's flow, or two empty strings when the
        /// page is closed or no code could be sent.
        /// </summary>
        public event Action<string, string> OtpResultEvent;

        public void RaiseOtpResultEvent(string code,string password)
        {
            // The null-conditional call means raising the event with no listeners does nothing.
            OtpResultEvent?.Invoke(code,password);
        }

        /// <summary>
        /// Returns before any code is sent, because the automatic send runs in SendOtpCode, which
        /// is not awaited; callers learn the outcome only through OtpResultEvent.
        /// </summary>
        public void OpenOtp(OtpRequestObject request)
        {
            try
            {
                Request = request;
                // Removing any earlier subscription first keeps one handler per instance, so a
                // single message never fires handlers from two flows.
                MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                MessagingCenter.Subscribe<OtpResult>(this, MessagingCenterProperty.OtpResult, async (res) =>
                {
                    if (res.OtpActionType == OtpActionTypeEnum.Resend)
                    {
                        // A request with a TelVerificationCode object resends through
                        // GetTelVerificationCode; otherwise a new voice-channel action code is
                        // requested for the stored user id.
                        if (Request.TelVerificationCode != null)
                        {
                            var result = await CoreClientHelper.Execute(CoreClientEnum.GetTelVerificationCode,
                                Request.TelVerificationCode);

                            // The Resend message carries true only when the server answered
                            // ParameterUserPortalOtpRequired, which this class treats as a new
                            // code having been sent; any other status carries false.
                            MessagingCenter.Send(new Resend(((CoreClientResponse)result).StatusCode == StatusCode.ParameterUserPortalOtpRequired),
                                MessagingCenterProperty.Resend);
                        }
                        else
                        {
                            var actionRequest = new GetActionOtpRequest
                            {
                                ChannelType = OtpChannel.TelephoneVoice,
                                UserId = await Secure.GetUserId()
                            };

                            var result = await CoreClientHelper.Execute(CoreClientEnum.GetActionOtp, actionRequest);

                            MessagingCenter.Send(new Resend(((CoreClientResponse)result).StatusCode == StatusCode.ParameterUserPortalOtpRequired),
                                MessagingCenterProperty.Resend);
                        }

                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.VoiceCall)
                    {
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Result)
                    {
                        // The subscription stays, so a refused code can be followed by another on
                        // the same page; Closed or CloseOtp ends it.
                        RaiseOtpResultEvent(res.Code,res.Password);
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Closed)
                    {
                        // Unsubscribing before raising the event means a listener that starts a
                        // new OpenOtp inside the event gets a fresh subscription that is not
                        // removed afterwards.
                        MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                        RaiseOtpResultEvent("", "");
                    }
                });

                // A code is sent before the page opens only for these four page types when
                // SendOtpAutomatically is set; for example an OtpNewPassword request with the flag
                // off skips the send and opens the page at once.
                if ((request.OtpPageType == OtpPageTypeEnum.OtpOnly ||
                     request.OtpPageType == OtpPageTypeEnum.OtpAuthorization ||
                     request.OtpPageType == OtpPageTypeEnum.OtpCurrentPassword ||
                     request.OtpPageType == OtpPageTypeEnum.OtpNewPassword)
                    && request.SendOtpAutomatically)
                {
                    SendOtpCode(request);
                }
                else
                {
                    SystemResources.GoTo("OtpAuthorizationPage", request);
                    SystemResources.Resources.IsOtpOpen = true;
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Awaits a TaskCompletionSource, so the returned task finishes only when a code is
        /// accepted (true), the page is closed (false) or the first code request fails (false).
        /// </summary>
        public async Task<bool> OpenOtpOnOff(bool otpOn)
        {
            // The handler and the code below may each try to finish this; TrySetResult keeps the
            // first outcome and ignores later ones.
            var result = new TaskCompletionSource<bool>();

            try
            {
                // Subscribe before requesting the code so a message from the page is never missed
                // once it is open; it replaces an earlier flow's subscription.
                MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                MessagingCenter.Subscribe<OtpResult>(this, MessagingCenterProperty.OtpResult, async (res) =>
                {
                    if (res.OtpActionType == OtpActionTypeEnum.Resend)
                    {
                        var request = new GetActionOtpRequest
                        {
                            ChannelType = OtpChannel.TelephoneVoice,
                            UserId = await Secure.GetUserId()
                        };

                        var response = await CoreClientHelper.Execute(CoreClientEnum.GetActionOtp, request);

                        MessagingCenter.Send(new Resend(((CoreClientResponse)response).StatusCode == StatusCode.ParameterUserPortalOtpRequired),
                            MessagingCenterProperty.Resend);
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Result)
                    {
                        // The entered code travels with the wanted on/off state so the server
                        // checks it and changes the setting in the same call.
                        var request = new OtpOnOffRequest
                        {
                            UserId = await Secure.GetUserId(),
                            Otp = res.Code,
                            OtpOn = otpOn
                        };

                        var response = await CoreClientHelper.Execute(CoreClientEnum.OtpOnOff, request);

                        // On success the result is set before CloseOtp runs, so the awaiting
                        // caller is released even if popping the page throws and is only logged.
                        if (((OtpOnOffResponse)response).StatusCode == StatusCode.OK)
                        {
                            result.TrySetResult(true);

                            await CloseOtp();
                        }
                        else
                        {
                            // A refused code is reported as an Error message on the same OtpResult
                            // channel; this handler has no Error branch, so it ignores that
                            // message and the subscription stays for another try.
                            MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                        }
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Closed)
                    {
                        // Closing the page gives false, and unsubscribing stops any later message
                        // from reaching this flow.
                        result.TrySetResult(false);

                        MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                    }
                });

                // The first code goes out only after the handler is in place; the page opens only
                // if the server answers that a code is required.
                var actionOtpRequest = new GetActionOtpRequest
                {
                    ChannelType = OtpChannel.TelephoneVoice,
                    UserId = await Secure.GetUserId()
                };

                var otpCode = await CoreClientHelper.Execute(CoreClientEnum.GetActionOtp, actionOtpRequest);

                // A missing phone number means no code can be sent, so the caller gets false.
                if (((CoreClientResponse)otpCode).StatusCode == StatusCode.ParameterUserPortalTelMissing)
                {
                    await AlertHelper.ShowAlertAsync("Unable to send OTP tel is missing", AlertTypeEnum.Error, "Ok");
                    result.TrySetResult(false);
                    MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                }
                else if (((CoreClientResponse)otpCode).StatusCode == StatusCode.ParameterUserPortalOtpRequired)
                {
                    // Unlike the login flow, this page shows no voice-call button.
                    var data = new OtpRequestObject
                    {
                        CodeLength = Settings.OtpLength,
                        HasResendButton = true,
                        HasVoiceCallButton = false,
                        OtpPageType = OtpPageTypeEnum.OtpOnly
                    };

                    SystemResources.GoTo("OtpAuthorizationPage", data);
                    SystemResources.Resources.IsOtpOpen = true;
                }
                else
                {
                    // Any other status, such as OK, neither opens the page nor keeps the
                    // subscription, and the caller gets false.
                    result.TrySetResult(false);
                    MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
                // An exception before the page opens still releases the awaiting caller with false
                // instead of leaving it waiting.
                result.TrySetResult(false);
            }

            //Returns the result of the Result event task above.
            return await result.Task;
        }

        /// <summary>
        /// Keeps username and password captured in the handler because both resending and finishing
        /// the login repeat the login with them.
        /// </summary>
        public void OpenLoginOtp(string username,string password)
        {
            try
            {
                MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                MessagingCenter.Subscribe<OtpResult>(this, MessagingCenterProperty.OtpResult, async (res) =>
                {
                    if (res.OtpActionType == OtpActionTypeEnum.Resend)
                    {
                        // A resend repeats the full login with the voice delivery channel, which
                        // causes the server to send a new code.
                        var request = new LoginRequest
                        {
                            UserIdentifier = username,
                            Password = password,
                            OtpDeliveryChannel = OtpChannel.TelephoneVoice
                        };

                        var resend = await CoreClientHelper.Execute(CoreClientEnum.Login, request);

                        MessagingCenter.Send(new Resend(((CoreClientResponse)resend).StatusCode == StatusCode.ParameterUserPortalOtpRequired),
                            MessagingCenterProperty.Resend);
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.VoiceCall)
                    {
                        var request = new LoginRequest
                        {
                            UserIdentifier = username,
                            Password = password,
                            OtpDeliveryChannel = OtpChannel.TelephoneVoice
                        };

                        var voiceCall = await CoreClientHelper.Execute(CoreClientEnum.Login, request);
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Result)
                    {
                        // The entered code completes the login as a HighSecurity login for the
                        // same user identifier.
                        var request = new LoginOtpRequest
                        {
                            UserIdentifier = username,
                            LoginType = LoginType.HighSecurity,
                            Otp = res.Code
                        };

                        var otpResult = await CoreClientHelper.Execute(CoreClientEnum.LoginOtp, request);

                        // Login counts as done only when there is no error code and IsLoggedOn is
                        // true; an invalid code sends Error, and any other error code sends no
                        // message and leaves the subscription in place.
                        if (((LoginResponse) otpResult).ErrorCode == null &&
                            ((LoginResponse) otpResult).IsLoggedOn)
                        {
                            // Saves the server's user id, currency and session dates together with
                            // the credentials that were typed in.
                            LoginHelper.SaveLoginData(
                                ((LoginResponse) otpResult).UserId,
                                ((LoginResponse) otpResult).PreferredCurrency,
                                username,
                                password,
                                ((LoginResponse) otpResult).RealityCheckDueDate,
                                ((LoginResponse) otpResult).SessionExpirationDate);

                            SystemResources.Resources.IsAuthorized = true;
                            MessagingCenter.Send(new AuthorizationResult(true, AuthorizationTypeEnum.Otp),
                                MessagingCenterProperty.AuthorizationResult);

                            // Unsubscribing before GoHome stops later messages from the page being
                            // handled as part of this login.
                            MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);

                            await SystemResources.GoHome();
                        }
                        else if (((LoginResponse) otpResult).ErrorCode ==
                                 StatusCode.ParameterUserPortalOtpInvalid)
                        {
                            MessagingCenter.Send(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                        }
                    }
                    else if (res.OtpActionType == OtpActionTypeEnum.Closed)
                    {
                        // Closing the page sends no AuthorizationResult, so the login simply stays
                        // unfinished.
                        MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                    }
                });

                // The login page offers both a resend and a voice-call button, which the handler
                // above serves through repeated login calls.
                var data = new OtpRequestObject
                {
                    CodeLength = Settings.OtpLength,
                    HasResendButton = true,
                    HasVoiceCallButton = true,
                    OtpPageType = OtpPageTypeEnum.OtpOnly
                };

                SystemResources.GoTo("OtpAuthorizationPage", data);
                SystemResources.Resources.IsOtpOpen = true;
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Clears the open flag and the subscription before popping the page, so both are reset
        /// even if PopAsync throws and the error is only logged.
        /// </summary>
        public async Task CloseOtp()
        {
            try
            {
                SystemResources.Resources.IsOtpOpen = false;

                MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);

                await Shell.Current.Navigation.PopAsync();
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// Runs as async void from OpenOtp; its own try block catches errors, which would otherwise
        /// escape with no caller to observe them.
        /// </summary>
        private async void SendOtpCode(OtpRequestObject otp)
        {
            try
            {
                var request = new GetActionOtpRequest
                {
                    ChannelType = OtpChannel.TelephoneVoice,
                    UserId = await Secure.GetUserId()
                };

                var result = await CoreClientHelper.Execute(CoreClientEnum.GetActionOtp, request);

                // The page opens only when the server reports that a code was required and sent;
                // the subscription made by OpenOtp then handles its messages.
                if (((CoreClientResponse)result).StatusCode == StatusCode.ParameterUserPortalOtpRequired)
                {
                    SystemResources.GoTo("OtpAuthorizationPage", otp);
                    SystemResources.Resources.IsOtpOpen = true;
                }
                else
                {
                    // Any other status ends the flow as if the page were closed: the subscription
                    // is removed and listeners get two empty strings.
                    MessagingCenter.Unsubscribe<OtpResult>(this, MessagingCenterProperty.OtpResult);
                    RaiseOtpResultEvent("", "");
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }
    }
}
