/*
 * Sends calls to the core platform client from one entry point and applies shared handling to the
 * results. Execute picks the adapter method from the enum, then checks the returned status: a
 * missing user triggers SignOut, and other errors can be shown as alerts. SignOut ends the
 * sports-service session and clears the stored login state before returning home. GetJumioUrl is
 * the one case that bypasses the adapter and posts raw JSON through the auth proxy connector.
 */
using Microsoft.Extensions.DependencyInjection;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Connectors;
using Singular.CorePlatform.NativeClientAPI.Interfaces;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class CoreClientHelper
    {
        /// <summary>
        /// Resolved from the app's service provider on every access rather than cached, so it
        /// assumes Application.Current is the App class and that its provider is already built.
        /// </summary>
        private static ICoreClientAdapter CoreClient => ((App)Application.Current).ServiceProvider.GetService<ICoreClientAdapter>();

        private static AuthProxyConnector CoreProxyClient => ((App)Application.Current).ServiceProvider.GetService<AuthProxyConnector>();
        /// <summary>
        /// execute for all core client
        /// </summary>
        public static async Task<object> Execute(CoreClientEnum coreClientType, object request = null,
			bool showErrorMessage = false)
		{
			// Any exception from a call or cast is logged by the catch below, and null is
			// returned, so callers must handle a null result as well as error status codes.
			try
			{
				object response = null;
				var coreClientTypeResponse = coreClientType;
				// An enum value with no case here leaves response null, which then skips the
				// sign-out and alert checks.
				switch (coreClientTypeResponse)
				{
					case CoreClientEnum.GetUserInfo:
						// This case and the other user-scoped reads ignore the request argument
						// and build their own request from the user id kept in secure storage.
						response = await CoreClient.GetUserInfoAsync(new GetUserInfoRequest { UserId = await Secure.GetUserId() });
						break;
					case CoreClientEnum.SetDateOfBirth:
						// The caller must pass the request type matching the enum value; a
						// different type throws InvalidCastException, which ends in a null return.
						response = await CoreClient.SetDateOfBirthAsync((SetDateOfBirthRequest)request);
						break;
					case CoreClientEnum.GetIdDocuments:
						response = await CoreClient.GetIdDocumentsAsync(new GetIdDocumentsRequest { UserId = await Secure.GetUserId() });
						break;
					case CoreClientEnum.Login:
						response = await CoreClient.LoginAsync((LoginRequest)request);
						break;
					case CoreClientEnum.UpdateActiveNotifications:
						response = await CoreClient.UpdateActiveNotificationsAsync((UpdateActiveNotificationsRequest)request);
						break;
					case CoreClientEnum.GetActionOtp:
						response = await CoreClient.GetActionOtpAsync((GetActionOtpRequest)request);
						break;
					case CoreClientEnum.OtpOnOff:
						response = await CoreClient.OtpOnOffAsync((OtpOnOffRequest)request);
						break;
					case CoreClientEnum.LoginOtp:
						response = await CoreClient.LoginOtpAsync((LoginOtpRequest)request);
						break;
					case CoreClientEnum.ChangeFullName:
						response = await CoreClient.ChangeFullNameAsync((ChangeFullNameRequest)request);
						break;
					case CoreClientEnum.ChangeGender:
						response = await CoreClient.ChangeGenderAsync((ChangeGenderRequest)request);
						break;
					case CoreClientEnum.ChangeLang:
						response = await CoreClient.ChangeLangAsync((ChangeLangRequest)request);
						break;
					case CoreClientEnum.GetBalance:
						response = await CoreClient.GetBalanceAsync((GetBalanceRequest)request);
						break;
					case CoreClientEnum.GenerateTelCode:
						response = await CoreClient.GenerateTelCodeAsync((GenerateTelCodeRequest)request);
						break;
					case CoreClientEnum.ChangeAddress:
						response = await CoreClient.ChangeAddressAsync((ChangeAddressRequest)request);
						break;
					case CoreClientEnum.GetSessionLimits:
						response = await CoreClient.GetSessionLimitsAsync(new GetSessionLimitsRequest { UserId = await Secure.GetUserId() });
						break;
					case CoreClientEnum.GetFinancialLimits:
						response = await CoreClient.GetFinancialLimitsAsync((GetFinancialLimitsRequest)request);
						break;
					case CoreClientEnum.GetSmsCode:
						response = await CoreClient.GetSmsCodeAsync((GetSmsCodeRequest)request);
						break;
					case CoreClientEnum.UpdateIdDocument:
						response = await CoreClient.UpdateIdDocumentAsync((UpdateIdDocumentRequest)request);
						break;
					case CoreClientEnum.AddIdDocument:
						response = await CoreClient.AddIdDocumentAsync((AddIdDocumentRequest)request);
						break;
					case CoreClientEnum.GetJumioUrl:
						// Here request must be a boxed int user id; null or any other type throws
						// before the HTTP call.
						response = await GetJumioUrl((int)request);
						break;
					case CoreClientEnum.UpdateContactInfo:
						response = await CoreClient.UpdateContactInfoAsync((UpdateContactInfoRequest)request);
						break;
					case CoreClientEnum.RequestEmailVerification:
						response = await CoreClient.RequestEmailVerificationAsync(new RequestEmailVerificationRequest() { UserId = await Secure.GetUserId() });
						break;
					case CoreClientEnum.ChangePassword:
						response = await CoreClient.ChangePasswordAsync((ChangePasswordRequest)request);
						break;
					case CoreClientEnum.InitPasswordReset:
						response = await CoreClient.InitPasswordResetAsync((InitPasswordResetRequest)request);
						break;
					case CoreClientEnum.GetPasswordResetCode:
						response = await CoreClient.GetPasswordResetCodeAsync((GetPasswordResetCodeRequest)request);
						break;
					case CoreClientEnum.ResetPassword:
						response = await CoreClient.ResetPasswordAsync((ResetPasswordRequest)request);
						break;
					case CoreClientEnum.GetTelVerificationCode:
						response = await CoreClient.GetTelVerificationCodeAsync((GetTelVerificationCodeRequest)request);
						break;
					case CoreClientEnum.VerifyUserTelephone:
						response = await CoreClient.VerifyUserTelephoneAsync((VerifyUserTelephoneRequest)request);
						break;
                    case CoreClientEnum.AdditionalData:
                        response = await CoreClient.SetAdditionalDataAsync((SetAdditionalDataRequest)request);
                        break;
                    case CoreClientEnum.GetServiceAuthToken:
                        response = await CoreClient.GetServiceAuthTokenAsync((GetServiceAuthTokenRequest)request);
                        break;
                    case CoreClientEnum.GetActiveSession:
                        response = await CoreClient.GetActiveSessionAsync(new GetActiveSessionRequest { UserId = await Secure.GetUserId() });
                        break;
                    case CoreClientEnum.ConfirmRealityCheckPrompt:
                        response = await CoreClient.ConfirmRealityCheckPromptAsync(new ConfirmRealityCheckPromptRequest { UserId = await Secure.GetUserId() });
                        break;
                }

                // The as cast yields null for a null response or one that is not a
                // CoreClientResponse, so statusCode is then null and matches no status.
                var statusCode = (response as CoreClientResponse)?.StatusCode;
				// A missing user forces sign-out even when showErrorMessage is false; SignOut is
				// async void, so it runs without being awaited and Execute returns before it
				// finishes.
				if (statusCode == StatusCode.UserIsNotExist)
					SignOut();
				else if (showErrorMessage)
				{
					// Field-level errors take priority: when present they are shown as a list and
					// the single status alert is skipped.
					if ((response as CoreClientResponse).FieldErrors != null)
					{
						AlertHelper.ShowListErrorsAlert((response as CoreClientResponse).FieldErrors);
					}
					// A success is not an error to show.
					else if (statusCode != StatusCode.SessionIsInvalid && statusCode != StatusCode.Success)
						AlertHelper.ShowAlert($"StatusCode_{statusCode}", AlertTypeEnum.Error);
				}

				// The response is returned even after an alert was shown, so callers still inspect
				// its status themselves.
				return response;
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}

			return null;
		}

		/// <summary>
		/// Does nothing unless the user is currently authorized, and catches its own exceptions
		/// because async void callers cannot observe them.
		/// </summary>
		public static async void SignOut(bool goProfileTab = true)
		{
            try
            {
                if(SystemResources.Resources.IsAuthorized)
                {
                    // The sports-service logout is awaited before local state is cleared, so the
                    // authorized flag stays true until it completes.
                    await SolmeDexServiceHelper.Logout();

                    // Clears the sports token, auth flag, stored user id and currency id, so later
                    // Execute calls that read the user id no longer find one.
                    SystemResources.Resources.SportAuthToken = "";
                    SystemResources.Resources.IsAuthorized = false;
                    Secure.RemoveData("UserId");
                    Settings.UserCurrencyId = 0;

                    // The profile tab message is sent before going home; passing false keeps the
                    // current tab choice.
                    if (goProfileTab)
                    MessagingCenter.Send(new MessagingCenterEventArgs.NavBarItemClick(NavBarItemTypeEnum.Profile), MessagingCenterProperty.NavBarItemClick);

                    await SystemResources.GoHome();
                }
            }
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}
        }
        /// <summary>
        /// Posts the int as user_id in a JSON body to the eligible_campaigns path via the auth
        /// proxy and returns the parsed JSON body, or null on any exception.
        /// </summary>
        private static async Task<object> GetJumioUrl(int request)
        {
            try
            {
                var req = new HttpRequestMessage(HttpMethod.Post, "cbs/website/api/user/eligible_campaigns")
                {
                    Content = new StringContent("{\"user_id\":" + request.ToString() + "}", Encoding.UTF8)
                };
                // StringContent adds its own text/plain content type, so the headers are cleared
                // first and replaced with a bare application/json type that has no charset
                // parameter.
                req.Content.Headers.Clear();
                req.Content.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
                // Both custom headers go on the content headers. X-UserID repeats the same id as
                // the body, so an id of 42 gives the body {"user_id":42} and the header X-UserID:
                // 42.
                req.Content.Headers.Add("X-Requested-With", "true");
                req.Content.Headers.Add("X-UserID", request.ToString());
                var result = await CoreProxyClient.SendRequestToAuthProxyAsync(req);
                // Prints the response summary to the console; the status code is not checked, so
                // an error body is parsed the same way as a success.
                Console.WriteLine(result.ToString());
                string jsonResponse = await result.Content.ReadAsStringAsync();
                // Deserializing to object gives Newtonsoft's untyped tokens, such as a JObject for
                // a JSON object, so callers must read fields dynamically.
                object response = Newtonsoft.Json.JsonConvert.DeserializeObject<object>(jsonResponse);

                return response;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            return null;
        }
    }
}
