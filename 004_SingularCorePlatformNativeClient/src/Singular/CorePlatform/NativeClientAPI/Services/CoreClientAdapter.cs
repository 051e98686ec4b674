using Newtonsoft.Json;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Singular.CorePlatform.NativeClientAPI.Connectors;
using Singular.CorePlatform.NativeClientAPI.Interfaces;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Singular.CorePlatform.NativeClientAPI.Services
{
    /// <summary>
    /// Adapter class to CoreClient connector class.
    /// </summary>
    public class CoreClientAdapter: ICoreClientAdapter
    {
        /// <summary>
        /// Every public method forwards to this one connector, so it decides transport,
        /// serialization and error behaviour for all of them. It is set once in the constructor and
        /// never replaced.
        /// </summary>
        private readonly CoreClientApiConnector _coreClientApiConnector;

        #region Constructors

        /// <summary>
        /// The connector is taken as given, without a null check. A null here only shows up as a
        /// NullReferenceException on the first request, not at construction.
        /// </summary>
        public CoreClientAdapter(CoreClientApiConnector coreClientApiConnector)
        {
            // This is the only assignment, so one adapter always talks through the same connector
            // for its whole lifetime.
            _coreClientApiConnector = coreClientApiConnector;
        }

        #endregion

        #region Core API functions calls

        /// <summary>
        /// Calls the login function implemented via the connector.
        /// </summary>
        /// <param name="loginRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<LoginResponse> LoginAsync(LoginRequest loginRequest)
        {
            // Each method follows this pattern: the request type and the response type are both
            // named as generic arguments, so the connector knows what to send and what type to
            // read back. The second argument is null at every call site in this class. A new
            // method should keep both generic arguments matched to its own request and response
            // pair.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<LoginRequest, LoginResponse>(loginRequest, null);
        }

        /// <summary>
        /// Calls the otp login function implemented via the connector.
        /// </summary>
        /// <param name="loginOtpRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<LoginOtpResponse> LoginOtpAsync(LoginOtpRequest loginOtpRequest)
        {
            // The request object is passed on unchanged. Nothing is validated here, so an empty or
            // null request reaches the connector as it is.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<LoginOtpRequest, LoginOtpResponse>(loginOtpRequest, null);
        }

        /// <summary>
        /// Calls the get balance function implemented via the connector.
        /// </summary>
        /// <param name="getBalanceRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetBalanceResponse> GetBalanceAsync(GetBalanceRequest getBalanceRequest)
        {
            // Awaiting the call, rather than returning the connector's task directly, makes a
            // connector failure surface from this method's task. The caller sees no difference in
            // result type.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetBalanceRequest, GetBalanceResponse>(getBalanceRequest, null);
        }

        /// <summary>
        /// Calls the session active function implemented via the connector.
        /// </summary>
        /// <param name="isSessionActiveRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<IsSessionActiveResponse> IsSessionActiveAsync(IsSessionActiveRequest isSessionActiveRequest)
        {
            // The adapter keeps no session state. Whatever identifies the session has to be inside
            // the request object.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<IsSessionActiveRequest, IsSessionActiveResponse>(isSessionActiveRequest, null);
        }

        /// <summary>
        /// Calls the init password reset function implemented via the connector.
        /// </summary>
        /// <param name="initPasswordResetRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<InitPasswordResetResponse> InitPasswordResetAsync(InitPasswordResetRequest initPasswordResetRequest)
        {
            // The order of the password reset steps is not enforced here. Each step is an
            // independent call, and the server decides whether it is valid in sequence.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<InitPasswordResetRequest, InitPasswordResetResponse>(initPasswordResetRequest, null);
        }

        /// <summary>
        /// Calls the get password reset code function implemented via the connector.
        /// </summary>
        /// <param name="getPasswordResetCodeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetPasswordResetCodeResponse> GetPasswordResetCodeAsync(GetPasswordResetCodeRequest getPasswordResetCodeRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetPasswordResetCodeRequest, GetPasswordResetCodeResponse>(getPasswordResetCodeRequest, null);
        }

        /// <summary>
        /// Calls the password reset function implemented via the connector.
        /// </summary>
        /// <param name="resetPasswordRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ResetPasswordResponse> ResetPasswordAsync(ResetPasswordRequest resetPasswordRequest)
        {
            // Calling this twice sends two separate requests. The adapter does no de-duplication
            // or retrying.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ResetPasswordRequest, ResetPasswordResponse>(resetPasswordRequest, null);
        }

        /// <summary>
        /// Calls the get SMS code function implemented via the connector.
        /// </summary>
        /// <param name="getSmsCodeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetSmsCodeResponse> GetSmsCodeAsync(GetSmsCodeRequest getSmsCodeRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetSmsCodeRequest, GetSmsCodeResponse>(getSmsCodeRequest, null);
        }

        /// <summary>
        /// Calls the request email verification function implemented via the connector.
        /// </summary>
        /// <param name="requestEmailVerificationRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RequestEmailVerificationResponse> RequestEmailVerificationAsync(RequestEmailVerificationRequest requestEmailVerificationRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RequestEmailVerificationRequest, RequestEmailVerificationResponse>(requestEmailVerificationRequest, null);
        }

        /// <summary>
        /// Calls the logout function implemented via the connector.
        /// </summary>
        /// <param name="logoutRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<LogoutResponse> LogoutAsync(LogoutRequest logoutRequest)
        {
            // A failure from the connector is not caught here, so a logout that fails on the wire
            // reaches the caller as an exception or a failed response, exactly as the connector
            // produces it.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<LogoutRequest, LogoutResponse>(logoutRequest, null);
        }

        /// <summary>
        /// Calls the access list for a user function implemented via the connector.
        /// </summary>
        /// <param name="getAccessListRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetAccessListResponse> GetAccessListAsync(GetAccessListRequest getAccessListRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetAccessListRequest, GetAccessListResponse>(getAccessListRequest, null);
        }

        /// <summary>
        /// Calls the get action otp function implemented via the connector.
        /// </summary>
        /// <param name="getActionOtpRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetActionOtpResponse> GetActionOtpAsync(GetActionOtpRequest getActionOtpRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetActionOtpRequest, GetActionOtpResponse>(getActionOtpRequest, null);
        }

        /// <summary>
        /// Calls the confirm realitycheck function implemented via the connector.
        /// </summary>
        /// <param name="confirmRealityCheckPromptRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ConfirmRealityCheckPromptResponse> ConfirmRealityCheckPromptAsync(ConfirmRealityCheckPromptRequest confirmRealityCheckPromptRequest)
        {
            // Like every other method, this one returns whatever the connector deserialises. It
            // does not inspect or change the response.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ConfirmRealityCheckPromptRequest, ConfirmRealityCheckPromptResponse>(confirmRealityCheckPromptRequest, null);
        }

        /// <summary>
        /// Calls the get service auth token function implemented via the connector.
        /// </summary>
        /// <param name="getServiceAuthTokenRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetServiceAuthTokenResponse> GetServiceAuthTokenAsync(GetServiceAuthTokenRequest getServiceAuthTokenRequest)
        {
            // The returned token is not cached. Each call makes a new request.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetServiceAuthTokenRequest, GetServiceAuthTokenResponse>(getServiceAuthTokenRequest, null);
        }

        /// <summary>
        /// Calls the otp on or off function implemented via the connector.
        /// </summary>
        /// <param name="otpOnOffRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<OtpOnOffResponse> OtpOnOffAsync(OtpOnOffRequest otpOnOffRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<OtpOnOffRequest, OtpOnOffResponse>(otpOnOffRequest, null);
        }

        /// <summary>
        /// Calls the is otp on function implemented via the connector.
        /// </summary>
        /// <param name="isOtpEnabledRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<IsOtpEnabledResponse> IsOtpEnabledAsync(IsOtpEnabledRequest isOtpEnabledRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<IsOtpEnabledRequest, IsOtpEnabledResponse>(isOtpEnabledRequest, null);
        }

        /// <summary>
        /// Calls the get user contacts function implemented via the connector.
        /// </summary>
        /// <param name="getUserContactsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserContactsResponse> GetUserContactsAsync(GetUserContactsRequest getUserContactsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserContactsRequest, GetUserContactsResponse>(getUserContactsRequest, null);
        }

        /// <summary>
        /// Calls the verify user telephone function implemented via the connector.
        /// </summary>
        /// <param name="verifyUserTelephoneRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<VerifyUserTelephoneResponse> VerifyUserTelephoneAsync(VerifyUserTelephoneRequest verifyUserTelephoneRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<VerifyUserTelephoneRequest, VerifyUserTelephoneResponse>(verifyUserTelephoneRequest, null);
        }

        /// <summary>
        /// Calls the get ID documents function implemented via the connector.
        /// </summary>
        /// <param name="getIdDocumentsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetIdDocumentsResponse> GetIdDocumentsAsync(GetIdDocumentsRequest getIdDocumentsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetIdDocumentsRequest, GetIdDocumentsResponse>(getIdDocumentsRequest, null);
        }

        /// <summary>
        /// Calls the get ID documents count function implemented via the connector.
        /// </summary>
        /// <param name="getIdDocumentCountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetIdDocumentCountResponse> GetIdDocumentCountAsync(GetIdDocumentCountRequest getIdDocumentCountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetIdDocumentCountRequest, GetIdDocumentCountResponse>(getIdDocumentCountRequest, null);
        }

        /// <summary>
        /// Calls the get user info function implemented via the connector.
        /// </summary>
        /// <param name="getUserInfoRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserInfoResponse> GetUserInfoAsync(GetUserInfoRequest getUserInfoRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserInfoRequest, GetUserInfoResponse>(getUserInfoRequest, null);
        }

        /// <summary>
        /// Calls the change lang function implemented via the connector.
        /// </summary>
        /// <param name="changeLangRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangeLangResponse> ChangeLangAsync(ChangeLangRequest changeLangRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangeLangRequest, ChangeLangResponse>(changeLangRequest, null);
        }

        /// <summary>
        /// Calls the get user lang function implemented via the connector.
        /// </summary>
        /// <param name="getUserLangRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserLangResponse> GetUserLangAsync(GetUserLangRequest getUserLangRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserLangRequest, GetUserLangResponse>(getUserLangRequest, null);
        }

        /// <summary>
        /// Calls the generate tel code function implemented via the connector.
        /// </summary>
        /// <param name="generateTelCodeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GenerateTelCodeResponse> GenerateTelCodeAsync(GenerateTelCodeRequest generateTelCodeRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GenerateTelCodeRequest, GenerateTelCodeResponse>(generateTelCodeRequest, null);
        }

        /// <summary>
        /// Calls the change address function implemented via the connector.
        /// </summary>
        /// <param name="changeAddressRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangeAddressResponse> ChangeAddressAsync(ChangeAddressRequest changeAddressRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangeAddressRequest, ChangeAddressResponse>(changeAddressRequest, null);
        }

        /// <summary>
        /// Calls the change gender function implemented via the connector.
        /// </summary>
        /// <param name="changeGenderRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangeGenderResponse> ChangeGenderAsync(ChangeGenderRequest changeGenderRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangeGenderRequest, ChangeGenderResponse>(changeGenderRequest, null);
        }

        /// <summary>
        /// Calls the update active notifications function implemented via the connector.
        /// </summary>
        /// <param name="updateActiveNotificationsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<UpdateActiveNotificationsResponse> UpdateActiveNotificationsAsync(UpdateActiveNotificationsRequest updateActiveNotificationsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<UpdateActiveNotificationsRequest, UpdateActiveNotificationsResponse>(updateActiveNotificationsRequest, null);
        }

        /// <summary>
        /// Calls the get preferred currency function implemented via the connector.
        /// </summary>
        /// <param name="getPrefCurrencyRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetPrefCurrencyResponse> GetPrefCurrencyAsync(GetPrefCurrencyRequest getPrefCurrencyRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetPrefCurrencyRequest, GetPrefCurrencyResponse>(getPrefCurrencyRequest, null);
        }

        /// <summary>
        /// Calls the change full name function implemented via the connector.
        /// </summary>
        /// <param name="changeFullNameRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangeFullNameResponse> ChangeFullNameAsync(ChangeFullNameRequest changeFullNameRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangeFullNameRequest, ChangeFullNameResponse>(changeFullNameRequest, null);
        }

        /// <summary>
        /// Calls the set date of birth function implemented via the connector.
        /// </summary>
        /// <param name="setDateOfBirthRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SetDateOfBirthResponse> SetDateOfBirthAsync(SetDateOfBirthRequest setDateOfBirthRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SetDateOfBirthRequest, SetDateOfBirthResponse>(setDateOfBirthRequest, null);
        }

        /// <summary>
        /// Calls the cancel pending transaction function implemented via the connector.
        /// </summary>
        /// <param name="cancelPendingTransactionRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<CancelPendingTransactionResponse> CancelPendingTransactionAsync(CancelPendingTransactionRequest cancelPendingTransactionRequest)
        {
            // Whether a transaction can still be cancelled is decided entirely by the server. This
            // method adds no check.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<CancelPendingTransactionRequest, CancelPendingTransactionResponse>(cancelPendingTransactionRequest, null);
        }

        /// <summary>
        /// Calls the get list of terms and condition function implemented via the connector.
        /// </summary>
        /// <param name="getListOfTermsAndConditionRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetListOfTermsAndConditionResponse> GetListOfTermsAndConditionAsync(GetListOfTermsAndConditionRequest getListOfTermsAndConditionRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetListOfTermsAndConditionRequest, GetListOfTermsAndConditionResponse>(getListOfTermsAndConditionRequest, null);
        }

        /// <summary>
        /// Calls the accept terms and condition function implemented via the connector.
        /// </summary>
        /// <param name="acceptTermsAndConditionRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<AcceptTermsAndConditionResponse> AcceptTermsAndConditionAsync(AcceptTermsAndConditionRequest acceptTermsAndConditionRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<AcceptTermsAndConditionRequest, AcceptTermsAndConditionResponse>(acceptTermsAndConditionRequest, null);
        }

        /// <summary>
        /// Calls the set financial limit function implemented via the connector.
        /// </summary>
        /// <param name="setFinancialLimitRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SetFinancialLimitResponse> SetFinancialLimitAsync(SetFinancialLimitRequest setFinancialLimitRequest)
        {
            // Limit values are sent as they are in the request. No range or sign checks are made
            // on the client side.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SetFinancialLimitRequest, SetFinancialLimitResponse>(setFinancialLimitRequest, null);
        }

        /// <summary>
        /// Calls the suspend self function implemented via the connector.
        /// </summary>
        /// <param name="suspendSelfRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SuspendSelfResponse> SuspendSelfAsync(SuspendSelfRequest suspendSelfRequest)
        {
            // Suspension requests go out as they are. Nothing here asks for confirmation or blocks
            // a repeated call.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SuspendSelfRequest, SuspendSelfResponse>(suspendSelfRequest, null);
        }

        /// <summary>
        /// Calls the self exclude function implemented via the connector.
        /// </summary>
        /// <param name="selfExcludeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SelfExcludeResponse> SelfExcludeAsync(SelfExcludeRequest selfExcludeRequest)
        {
            // Self-exclusion is forwarded without any local guard, so the caller has to make sure
            // the request is intended.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SelfExcludeRequest, SelfExcludeResponse>(selfExcludeRequest, null);
        }

        /// <summary>
        /// Calls the get financial limits function implemented via the connector.
        /// </summary>
        /// <param name="getFinancialLimitsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetFinancialLimitsResponse> GetFinancialLimitsAsync(GetFinancialLimitsRequest getFinancialLimitsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetFinancialLimitsRequest, GetFinancialLimitsResponse>(getFinancialLimitsRequest, null);
        }

        /// <summary>
        /// Calls the get account access limit function implemented via the connector.
        /// </summary>
        /// <param name="getAccountAccessLimitRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetAccountAccessLimitResponse> GetAccountAccessLimitAsync(GetAccountAccessLimitRequest getAccountAccessLimitRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetAccountAccessLimitRequest, GetAccountAccessLimitResponse>(getAccountAccessLimitRequest, null);
        }

        /// <summary>
        /// Calls the delete financial limit function implemented via the connector.
        /// </summary>
        /// <param name="deleteFinancialLimitRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<DeleteFinancialLimitResponse> DeleteFinancialLimitAsync(DeleteFinancialLimitRequest deleteFinancialLimitRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<DeleteFinancialLimitRequest, DeleteFinancialLimitResponse>(deleteFinancialLimitRequest, null);
        }

        /// <summary>
        /// Calls the get transaction limit amount function implemented via the connector.
        /// </summary>
        /// <param name="getTransactionLimitAmountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetTransactionLimitAmountResponse> GetTransactionLimitAmountAsync(GetTransactionLimitAmountRequest getTransactionLimitAmountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetTransactionLimitAmountRequest, GetTransactionLimitAmountResponse>(getTransactionLimitAmountRequest, null);
        }

        /// <summary>
        /// Calls the set session limit function implemented via the connector.
        /// </summary>
        /// <param name="setSessionLimitRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SetSessionLimitResponse> SetSessionLimitAsync(SetSessionLimitRequest setSessionLimitRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SetSessionLimitRequest, SetSessionLimitResponse>(setSessionLimitRequest, null);
        }

        /// <summary>
        /// Calls the delete session limit function implemented via the connector.
        /// </summary>
        /// <param name="deleteSessionLimitRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<DeleteSessionLimitResponse> DeleteSessionLimitAsync(DeleteSessionLimitRequest deleteSessionLimitRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<DeleteSessionLimitRequest, DeleteSessionLimitResponse>(deleteSessionLimitRequest, null);
        }

        /// <summary>
        /// Calls the get session limits function implemented via the connector.
        /// </summary>
        /// <param name="getSessionLimitsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetSessionLimitsResponse> GetSessionLimitsAsync(GetSessionLimitsRequest getSessionLimitsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetSessionLimitsRequest, GetSessionLimitsResponse>(getSessionLimitsRequest, null);
        }

        /// <summary>
        /// Calls the check username function implemented via the connector.
        /// </summary>
        /// <param name="checkUsernameRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<CheckUsernameResponse> CheckUsernameAsync(CheckUsernameRequest checkUsernameRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<CheckUsernameRequest, CheckUsernameResponse>(checkUsernameRequest, null);
        }

        /// <summary>
        /// Calls the check email function implemented via the connector.
        /// </summary>
        /// <param name="checkEmailRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<CheckEmailResponse> CheckEmailAsync(CheckEmailRequest checkEmailRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<CheckEmailRequest, CheckEmailResponse>(checkEmailRequest, null);
        }

        /// <summary>
        /// Calls the check phone function implemented via the connector.
        /// </summary>
        /// <param name="checkTelephoneRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<CheckTelephoneResponse> CheckTelephoneAsync(CheckTelephoneRequest checkTelephoneRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<CheckTelephoneRequest, CheckTelephoneResponse>(checkTelephoneRequest, null);
        }

        /// <summary>
        /// Calls the change password function implemented via the connector.
        /// </summary>
        /// <param name="changePasswordRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangePasswordResponse> ChangePasswordAsync(ChangePasswordRequest changePasswordRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangePasswordRequest, ChangePasswordResponse>(changePasswordRequest, null);
        }

        /// <summary>
        /// Calls the update contact info function implemented via the connector.
        /// </summary>
        /// <param name="updateContactInfoRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<UpdateContactInfoResponse> UpdateContactInfoAsync(UpdateContactInfoRequest updateContactInfoRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<UpdateContactInfoRequest, UpdateContactInfoResponse>(updateContactInfoRequest, null);
        }

        /// <summary>
        /// Calls the request ID document review function implemented via the connector.
        /// </summary>
        /// <param name="updateContactInfoRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RequestIdDocumentReviewResponse> RequestIdDocumentReviewAsync(RequestIdDocumentReviewRequest updateContactInfoRequest)
        {
            // The parameter name is used only to pass the request on. The request type is
            // RequestIdDocumentReviewRequest, and that type drives the call.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RequestIdDocumentReviewRequest, RequestIdDocumentReviewResponse>(updateContactInfoRequest, null);
        }

        /// <summary>
        /// Calls the get tel verification code function implemented via the connector.
        /// </summary>
        /// <param name="getTelVerificationCodeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetTelVerificationCodeResponse> GetTelVerificationCodeAsync(GetTelVerificationCodeRequest getTelVerificationCodeRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetTelVerificationCodeRequest, GetTelVerificationCodeResponse>(getTelVerificationCodeRequest, null);
        }

        /// <summary>
        /// Calls the get user accounts function implemented via the connector.
        /// </summary>
        /// <param name="getUserAccountsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserAccountsResponse> GetUserAccountsAsync(GetUserAccountsRequest getUserAccountsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserAccountsRequest, GetUserAccountsResponse>(getUserAccountsRequest, null);
        }

        /// <summary>
        /// Calls the get user account function implemented via the connector.
        /// </summary>
        /// <param name="getUserAccountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserAccountResponse> GetUserAccountAsync(GetUserAccountRequest getUserAccountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserAccountRequest, GetUserAccountResponse>(getUserAccountRequest, null);
        }

        /// <summary>
        /// Calls the get exchange rates function implemented via the connector.
        /// </summary>
        /// <param name="getExchangeRatesRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetExchangeRatesResponse> GetExchangeRatesAsync(GetExchangeRatesRequest getExchangeRatesRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetExchangeRatesRequest, GetExchangeRatesResponse>(getExchangeRatesRequest, null);
        }

        /// <summary>
        /// Calls the get otp for external service function implemented via the connector.
        /// </summary>
        /// <param name="getOtpForExternalServiceRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetOtpForExternalServiceResponse> GetOtpForExternalServiceAsync(GetOtpForExternalServiceRequest getOtpForExternalServiceRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetOtpForExternalServiceRequest, GetOtpForExternalServiceResponse>(getOtpForExternalServiceRequest, null);
        }

        /// <summary>
        /// Calls the verify otp for external service function implemented via the connector.
        /// </summary>
        /// <param name="verifyOtpForExternalServiceRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<VerifyOtpForExternalServiceResponse> VerifyOtpForExternalServiceAsync(VerifyOtpForExternalServiceRequest verifyOtpForExternalServiceRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<VerifyOtpForExternalServiceRequest, VerifyOtpForExternalServiceResponse>(verifyOtpForExternalServiceRequest, null);
        }

        /// <summary>
        /// Calls the exchange function implemented via the connector.
        /// </summary>
        /// <param name="exchangeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ExchangeResponse> ExchangeAsync(ExchangeRequest exchangeRequest)
        {
            // The exchange amount and currencies come from the request. No rate is applied or
            // checked locally.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ExchangeRequest, ExchangeResponse>(exchangeRequest, null);
        }

        /// <summary>
        /// Calls the verify email function implemented via the connector.
        /// </summary>
        /// <param name="verifyEmailRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<VerifyEmailResponse> VerifyEmailAsync(VerifyEmailRequest verifyEmailRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<VerifyEmailRequest, VerifyEmailResponse>(verifyEmailRequest, null);
        }

        /// <summary>
        /// Calls the check user has ID document with given number function implemented via the connector.
        /// </summary>
        /// <param name="idDocumentExistsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<IdDocumentExistsResponse> IdDocumentExistsAsync(IdDocumentExistsRequest idDocumentExistsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<IdDocumentExistsRequest, IdDocumentExistsResponse>(idDocumentExistsRequest, null);
        }

        /// <summary>
        /// Calls the add ID document function implemented via the connector.
        /// </summary>
        /// <param name="addIdDocumentRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<AddIdDocumentResponse> AddIdDocumentAsync(AddIdDocumentRequest addIdDocumentRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<AddIdDocumentRequest, AddIdDocumentResponse>(addIdDocumentRequest, null);
        }

        /// <summary>
        /// Calls the add ID document photo function implemented via the connector.
        /// </summary>
        /// <param name="addDocumentPhotoRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<AddIdDocumentPhotoResponse> AddDocumentPhotoAsync(AddIdDocumentPhotoRequest addDocumentPhotoRequest)
        {
            // The photo data travels inside the request object. Any size limit is applied by the
            // connector or the server, not here.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<AddIdDocumentPhotoRequest, AddIdDocumentPhotoResponse>(addDocumentPhotoRequest, null);
        }

        /// <summary>
        /// Calls the remove document photo function implemented via the connector.
        /// </summary>
        /// <param name="removeDocumentPhotoRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RemoveDocumentPhotoResponse> RemoveDocumentPhotoAsync(RemoveDocumentPhotoRequest removeDocumentPhotoRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RemoveDocumentPhotoRequest, RemoveDocumentPhotoResponse>(removeDocumentPhotoRequest, null);
        }

        /// <summary>
        /// Calls the update ID document function implemented via the connector.
        /// </summary>
        /// <param name="updateIdDocumentRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<UpdateIdDocumentResponse> UpdateIdDocumentAsync(UpdateIdDocumentRequest updateIdDocumentRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<UpdateIdDocumentRequest, UpdateIdDocumentResponse>(updateIdDocumentRequest, null);
        }

        /// <summary>
        /// Calls the delete ID document function implemented via the connector.
        /// </summary>
        /// <param name="deleteIdDocumentRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<DeleteIdDocumentResponse> DeleteIdDocumentAsync(DeleteIdDocumentRequest deleteIdDocumentRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<DeleteIdDocumentRequest, DeleteIdDocumentResponse>(deleteIdDocumentRequest, null);
        }

        /// <summary>
        /// Calls the change preferred currency setting of a user.
        /// </summary>
        /// <param name="changePrefCurrencyRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangePrefCurrencyResponse> ChangePrefCurrencyAsync(ChangePrefCurrencyRequest changePrefCurrencyRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangePrefCurrencyRequest, ChangePrefCurrencyResponse>(changePrefCurrencyRequest, null);
        }

        /// <summary>
        /// Calls the get user transactions function implemented via the connector.
        /// </summary>
        /// <param name="getUsersTransactionsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUsersTransactionsResponse> GetUsersTransactionsAsync(GetUsersTransactionsRequest getUsersTransactionsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUsersTransactionsRequest, GetUsersTransactionsResponse>(getUsersTransactionsRequest, null);
        }

        /// <summary>
        /// Calls the get user transactions count function implemented via the connector.
        /// </summary>
        /// <param name="getUsersTransactionsCountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUsersTransactionsCountResponse> GetUsersTransactionsCountAsync(GetUsersTransactionsCountRequest getUsersTransactionsCountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUsersTransactionsCountRequest, GetUsersTransactionsCountResponse>(getUsersTransactionsCountRequest, null);
        }

        /// <summary>
        /// Calls the get user payment accounts function implemented via the connector.
        /// </summary>
        /// <param name="getPaymentAccountsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetPaymentAccountsResponse> GetPaymentAccountsAsync(GetPaymentAccountsRequest getPaymentAccountsRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetPaymentAccountsRequest, GetPaymentAccountsResponse>(getPaymentAccountsRequest, null);
        }

        /// <summary>
        /// Calls the get user payment accounts count function implemented via the connector.
        /// </summary>
        /// <param name="getPaymentAccountsCountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetPaymentAccountsCountResponse> GetPaymentAccountsCountAsync(GetPaymentAccountsCountRequest getPaymentAccountsCountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetPaymentAccountsCountRequest, GetPaymentAccountsCountResponse>(getPaymentAccountsCountRequest, null);
        }

        /// <summary>
        /// Calls the delete payment account function implemented via the connector.
        /// </summary>
        /// <param name="deletePaymentAccountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<DeletePaymentAccountResponse> DeletePaymentAccountAsync(DeletePaymentAccountRequest deletePaymentAccountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<DeletePaymentAccountRequest, DeletePaymentAccountResponse>(deletePaymentAccountRequest, null);
        }

        /// <summary>
        /// Calls the get the terms which are accepted by the user function implemented via the connector.
        /// </summary>
        /// <param name="getTermsAcceptedByUserRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetTermsAcceptedByUserResponse> GetTermsAcceptedByUserAsync(GetTermsAcceptedByUserRequest getTermsAcceptedByUserRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetTermsAcceptedByUserRequest, GetTermsAcceptedByUserResponse>(getTermsAcceptedByUserRequest, null);
        }

        /// <summary>
        /// Calls the get user data from external auth service function implemented via the connector.
        /// </summary>
        /// <param name="getUserDataFromExternalAuthServiceRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserDataFromExternalAuthServiceResponse> GetUserDataFromExternalAuthServiceAsync(GetUserDataFromExternalAuthServiceRequest getUserDataFromExternalAuthServiceRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserDataFromExternalAuthServiceRequest, GetUserDataFromExternalAuthServiceResponse>(getUserDataFromExternalAuthServiceRequest, null);
        }

        /// <summary>
        /// Calls the get external authentication service authentication url function implemented via the connector.
        /// </summary>
        /// <param name="getExternalAuthServiceAuthenticationUrlRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetExternalAuthServiceAuthenticationUrlResponse> GetExternalAuthServiceAuthenticationUrlAsync(GetExternalAuthServiceAuthenticationUrlRequest getExternalAuthServiceAuthenticationUrlRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetExternalAuthServiceAuthenticationUrlRequest, GetExternalAuthServiceAuthenticationUrlResponse>(getExternalAuthServiceAuthenticationUrlRequest, null);
        }

        /// <summary>
        /// Calls the is external authentication service credentials in use function implemented via the connector.
        /// </summary>
        /// <param name="isExternalAuthServiceCredentialsInUseRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<IsExternalAuthServiceCredentialsInUseResponse> IsExternalAuthServiceCredentialsInUseAsync(IsExternalAuthServiceCredentialsInUseRequest isExternalAuthServiceCredentialsInUseRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<IsExternalAuthServiceCredentialsInUseRequest, IsExternalAuthServiceCredentialsInUseResponse>(isExternalAuthServiceCredentialsInUseRequest, null);
        }

        /// <summary>
        /// Calls the assign external authentication service credentials to the user function implemented via the connector.
        /// </summary>
        /// <param name="assignExternalAuthServiceCredentialsToUserRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<AssignExternalAuthServiceCredentialsToUserResponse> AssignExternalAuthServiceCredentialsToUserAsync(AssignExternalAuthServiceCredentialsToUserRequest assignExternalAuthServiceCredentialsToUserRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<AssignExternalAuthServiceCredentialsToUserRequest, AssignExternalAuthServiceCredentialsToUserResponse>(assignExternalAuthServiceCredentialsToUserRequest, null);
        }

        /// <summary>
        /// Calls the remove external authentication service credentials from the user function implemented via the connector.
        /// </summary>
        /// <param name="removeExternalAuthServiceCredentialsFromUser">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RemoveExternalAuthServiceCredentialsFromUserResponse> RemoveExternalAuthServiceCredentialsFromUserAsync(RemoveExternalAuthServiceCredentialsFromUserRequest removeExternalAuthServiceCredentialsFromUser)
        {
            // As in the other methods, the parameter is forwarded unchanged. Only the generic
            // arguments tie it to the matching response type.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RemoveExternalAuthServiceCredentialsFromUserRequest, RemoveExternalAuthServiceCredentialsFromUserResponse>(removeExternalAuthServiceCredentialsFromUser, null);
        }

        /// <summary>
        /// Calls the get external authentication service credentials of the user function implemented via the connector.
        /// </summary>
        /// <param name="getExternalAuthServiceCredentialsOfUserRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetExternalAuthServiceCredentialsOfUserResponse> GetExternalAuthServiceCredentialsOfUserAsync(GetExternalAuthServiceCredentialsOfUserRequest getExternalAuthServiceCredentialsOfUserRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetExternalAuthServiceCredentialsOfUserRequest, GetExternalAuthServiceCredentialsOfUserResponse>(getExternalAuthServiceCredentialsOfUserRequest, null);
        }

        /// <summary>
        /// Calls the change external authentication service credential display name function implemented via the connector.
        /// </summary>
        /// <param name="changeExternalAuthSystemCredentialDisplayNameRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ChangeExternalAuthSystemCredentialDisplayNameResponse> ChangeExternalAuthSystemCredentialDisplayNameAsync(ChangeExternalAuthSystemCredentialDisplayNameRequest changeExternalAuthSystemCredentialDisplayNameRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ChangeExternalAuthSystemCredentialDisplayNameRequest, ChangeExternalAuthSystemCredentialDisplayNameResponse>(changeExternalAuthSystemCredentialDisplayNameRequest, null);
        }

        /// <summary>
        /// Calls the set additional data function implemented via the connector.
        /// </summary>
        /// <param name="setAdditionalDataRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<SetAdditionalDataResponse> SetAdditionalDataAsync(SetAdditionalDataRequest setAdditionalDataRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<SetAdditionalDataRequest, SetAdditionalDataResponse>(setAdditionalDataRequest, null);
        }

        /// <summary>
        /// Calls the remove property of additional data function implemented via the connector.
        /// </summary>
        /// <param name="removePropertyOfAdditionalDataRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RemovePropertyOfAdditionalDataResponse> RemovePropertyOfAdditionalDataAsync(RemovePropertyOfAdditionalDataRequest removePropertyOfAdditionalDataRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RemovePropertyOfAdditionalDataRequest, RemovePropertyOfAdditionalDataResponse>(removePropertyOfAdditionalDataRequest, null);
        }

        /// <summary>
        /// Calls the get user archive function implemented via the connector.
        /// </summary>
        /// <param name="getUserArchiveRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetUserArchiveResponse> GetUserArchiveAsync(GetUserArchiveRequest getUserArchiveRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetUserArchiveRequest, GetUserArchiveResponse>(getUserArchiveRequest, null);
        }

        /// <summary>
        /// Calls the register user function implemented via the connector.
        /// </summary>
        /// <param name="registerUserRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<RegisterUserResponse> RegisterUserAsync(RegisterUserRequest registerUserRequest)
        {
            // Registration data is not validated or normalised before it is sent.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<RegisterUserRequest, RegisterUserResponse>(registerUserRequest, null);
        }

        /// <summary>
        /// Calls the apply promo code user function implemented via the connector.
        /// </summary>
        /// <param name="applyPromoCodeRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<ApplyPromoCodeResponse> ApplyPromoCodeAsync(ApplyPromoCodeRequest applyPromoCodeRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<ApplyPromoCodeRequest, ApplyPromoCodeResponse>(applyPromoCodeRequest, null);
        }

        /// <summary>
        /// Calls the get ID doc archive function implemented via the connector.
        /// </summary>
        /// <param name="getIdDocumentArchiveRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetIdDocumentArchiveResponse> GetIdDocumentArchiveAsync(GetIdDocumentArchiveRequest getIdDocumentArchiveRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetIdDocumentArchiveRequest, GetIdDocumentArchiveResponse>(getIdDocumentArchiveRequest, null);
        }

        /// <summary>
        /// Calls the get ID doc archive count function implemented via the connector.
        /// </summary>
        /// <param name="getIdDocumentArchiveCountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetIdDocumentArchiveCountResponse> GetIdDocumentArchiveCountAsync(GetIdDocumentArchiveCountRequest getIdDocumentArchiveCountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetIdDocumentArchiveCountRequest, GetIdDocumentArchiveCountResponse>(getIdDocumentArchiveCountRequest, null);
        }

        /// <summary>
        /// Calls the get active session function implemented via the connector.
        /// </summary>
        /// <param name="getActiveSessionRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetActiveSessionResponse> GetActiveSessionAsync(GetActiveSessionRequest getActiveSessionRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetActiveSessionRequest, GetActiveSessionResponse>(getActiveSessionRequest, null);
        }

        /// <summary>
        /// Calls the get invite count function implemented via the connector.
        /// </summary>
        /// <param name="getInviteCountRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<GetInviteCountResponse> GetInviteCountAsync(GetInviteCountRequest getInviteCountRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<GetInviteCountRequest, GetInviteCountResponse>(getInviteCountRequest, null);
        }

        /// <summary>
        /// Calls the invite friend function implemented via the connector.
        /// </summary>
        /// <param name="inviteFriendRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<InviteFriendResponse> InviteFriendAsync(InviteFriendRequest inviteFriendRequest)
        {
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<InviteFriendRequest, InviteFriendResponse>(inviteFriendRequest, null);
        }

        /// <summary>
        /// Calls the transfer between accounts function implemented via the connector.
        /// </summary>
        /// <param name="transferBetweenAccountsRequest">The function request object.</param>
        /// <returns>The function response object.</returns>
        public async Task<TransferBetweenAccountsResponse> TransferBetweenAccountsAsync(TransferBetweenAccountsRequest transferBetweenAccountsRequest)
        {
            // A transfer is a single request. If the call fails, this method does not compensate
            // for it or retry it.
            return await this._coreClientApiConnector.SendRequestToCoreApiAsync<TransferBetweenAccountsRequest, TransferBetweenAccountsResponse>(transferBetweenAccountsRequest, null);
        }

        #endregion // Core API functions calls
    }
}
