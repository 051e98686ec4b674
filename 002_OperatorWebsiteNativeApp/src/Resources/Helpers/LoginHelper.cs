/*
 * Signs a user in through the core client and stores the session state that the rest of the app
 * reads. Login sends the credentials with SMS as the one-time password channel and hands off to
 * the OTP flow when the server asks for it. On a completed logon it writes the URL-encoded user
 * cookie, persists dates and credentials through SaveLoginData, marks SystemResources as
 * authorized and broadcasts an AuthorizationResult over MessagingCenter.
 */
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using Xamarin.Forms;
using static Operator.Website.NativeApp.Resources.Helpers.CoreClientHelper;

namespace Operator.Website.NativeApp.Resources.Helpers
{
	public static class LoginHelper
	{
		/// <summary>
		/// Returns null for a blank username or password and when any step throws. Otherwise it
		/// returns the response's ErrorCode, not its StatusCode, so callers read
		/// OneTimePasswordRequired or a failure reason from it.
		/// </summary>
		public static async Task<StatusCode?> Login(string? username, string? password, bool navigateBackAfterLogin = false)
		{
			try
			{
				if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
					return null;

				var request = new LoginRequest
				{
					UserIdentifier = username,
					Password = password,
					OtpDeliveryChannel = OtpChannel.TelephoneSms,
				};
				var result = (LoginResponse)await Execute(CoreClientEnum.Login, request);

				if (result.StatusCode == StatusCode.Ok)
				{
					// A password-required reply only opens the OTP screen with the same
					// credentials; nothing is saved yet.
					if (result.ErrorCode == StatusCode.OneTimePasswordRequired)
						SystemResources.Otp.OpenLoginOtp(username, password);
					else if (result.IsLoggedOn)
					{
						var cookieData = new
						{
							userId = result.UserId,
							username = result.UserName,
							currencyId = result.PreferredCurrency,
							language = result.Language,
							isLoggedIn = true,
							isUserExcluded = result.IsUserExcluded,
							isUserSuspended = result.IsUserSuspended,
							isAgent = false,
							isOtpRequired = result.IsOtpRequired,
							dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
						};

						// The cookie object is serialized to JSON, then URL-encoded before it is
						// kept in UserCookieJson.
						var data = HttpUtility.UrlEncode(Newtonsoft.Json.JsonConvert.SerializeObject(cookieData));

						// Save info
						SystemResources.Resources.UserCookieJson = data;
						
						// SaveLoginData is async void, so Login does not wait for it. IsAuthorized
						// is set and the event is sent while the secure saves may still be
						// running, and their failures are logged inside SaveLoginData instead of
						// reaching this catch.
						SaveLoginData(result.UserId, result.PreferredCurrency, username, password, result.RealityCheckDueDate, result.SessionExpirationDate);

						SystemResources.Resources.IsAuthorized = true;
						MessagingCenter.Send(new AuthorizationResult(true, AuthorizationTypeEnum.Normal), MessagingCenterProperty.AuthorizationResult);

						if (navigateBackAfterLogin)
							await SystemResources.GoBack();
					}
				}

				return result.ErrorCode;
			}
			catch (Exception ex)
			{				
				SystemResources.LogError(ex);
				return null;
			}
		}

		/// <summary>
		/// Null dates clear the cached values, and other dates are converted to the local time
		/// zone. A null currency or user id is stored as 0. An empty username or password is not
		/// written, so any earlier saved value stays.
		/// </summary>
		public static async void SaveLoginData(uint? userId,
												uint? currencyId,
												string? username,
												string? password,
												DateTime? realityCheckDueDate,
												DateTime? sessionExpirationDate)
		{
			try
			{
				if (realityCheckDueDate.HasValue)
					SystemResources.Resources.RealityCheckDueDate = TimeZoneInfo.ConvertTime(realityCheckDueDate.Value, TimeZoneInfo.Local);
				else
					SystemResources.Resources.RealityCheckDueDate = null;

				if (sessionExpirationDate.HasValue)
					SystemResources.Resources.SessionExpirationDate = TimeZoneInfo.ConvertTime(sessionExpirationDate.Value, TimeZoneInfo.Local);
				else
					SystemResources.Resources.SessionExpirationDate = null;

				SystemResources.Resources.LastLoginDateTime = DateTime.Now;

				Settings.UserCurrencyId = (int)(!currencyId.HasValue ? 0 : currencyId.Value);

				if (!string.IsNullOrEmpty(username))
					await Secure.SaveData("Username", username);

				if (!string.IsNullOrEmpty(password))
					await Secure.SaveData("Password", password);

				await Secure.SaveData("UserId", !userId.HasValue ? 0 : userId.Value);
			}
			catch (Exception ex)
			{
				SystemResources.LogError(ex);
			}
		}
	}
}
