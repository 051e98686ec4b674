/*
 * Declares the contract through which the program reaches the core platform's user, session,
 * limit, document and payment operations. Every operation is one asynchronous method that takes a
 * single request model and returns a Task of its own response model, both taken from the
 * CoreClient model namespaces imported here. Each method has its own request and response pair, so
 * one request object is never reused across operations. The interface holds no state and fixes no
 * call order, so anything linking one call to a later one has to travel in the request and
 * response models or live in the implementing class.
 */
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System.Threading.Tasks;

namespace Singular.CorePlatform.NativeClientAPI.Interfaces
{
    /// <summary>
    /// Nothing here says whether a failed call faults the returned task or reports the failure
    /// inside its response object. Callers written only against this contract should therefore
    /// handle both the awaited task and the response contents.
    /// </summary>
    public interface ICoreClientAdapter
    {
        /// <summary>
        /// Plain login and one-time-password login are separate methods with different request
        /// types. Neither reaches the other through this contract, so code supporting both must
        /// choose which to call and fill that request itself.
        /// </summary>
        Task<LoginResponse> LoginAsync(LoginRequest loginRequest);

        Task<LoginOtpResponse> LoginOtpAsync(LoginOtpRequest loginOtpRequest);

        Task<LogoutResponse> LogoutAsync(LogoutRequest logoutRequest);

        Task<GetBalanceResponse> GetBalanceAsync(GetBalanceRequest getBalanceRequest);

        Task<IsSessionActiveResponse> IsSessionActiveAsync(IsSessionActiveRequest isSessionActiveRequest);

        /// <summary>
        /// Password reset is split over three independent calls. Any value one step needs from
        /// another has to be copied by the caller from an earlier response into the next request,
        /// because the interface carries nothing between them.
        /// </summary>
        Task<InitPasswordResetResponse> InitPasswordResetAsync(InitPasswordResetRequest initPasswordResetRequest);

        Task<GetPasswordResetCodeResponse> GetPasswordResetCodeAsync(GetPasswordResetCodeRequest getPasswordResetCodeRequest);

        Task<ResetPasswordResponse> ResetPasswordAsync(ResetPasswordRequest resetPasswordRequest);

        Task<GetSmsCodeResponse> GetSmsCodeAsync(GetSmsCodeRequest getSmsCodeRequest);

        Task<RequestEmailVerificationResponse> RequestEmailVerificationAsync(RequestEmailVerificationRequest requestEmailVerificationRequest);

        Task<GetAccessListResponse> GetAccessListAsync(GetAccessListRequest getAccessListRequest);

        Task<GetActionOtpResponse> GetActionOtpAsync(GetActionOtpRequest getActionOtpRequest);

        Task<ConfirmRealityCheckPromptResponse> ConfirmRealityCheckPromptAsync(ConfirmRealityCheckPromptRequest confirmRealityCheckPromptRequest);

        Task<GetServiceAuthTokenResponse> GetServiceAuthTokenAsync(GetServiceAuthTokenRequest getServiceAuthTokenRequest);

        /// <summary>
        /// Switching one-time passwords and reading whether they are on are separate calls. After
        /// toggling, the current state has to be fetched with IsOtpEnabledAsync unless
        /// OtpOnOffResponse itself carries it.
        /// </summary>
        Task<OtpOnOffResponse> OtpOnOffAsync(OtpOnOffRequest otpOnOffRequest);

        Task<IsOtpEnabledResponse> IsOtpEnabledAsync(IsOtpEnabledRequest isOtpEnabledRequest);

        Task<GetUserContactsResponse> GetUserContactsAsync(GetUserContactsRequest getUserContactsRequest);

        Task<VerifyUserTelephoneResponse> VerifyUserTelephoneAsync(VerifyUserTelephoneRequest verifyUserTelephoneRequest);

        /// <summary>
        /// Listing documents and counting them are two calls with separate requests. A caller that
        /// pages a list and also shows a total needs both, and the two results come from different
        /// round trips. The same list-and-count pairing recurs for transactions, payment accounts
        /// and the document archive further down.
        /// </summary>
        Task<GetIdDocumentsResponse> GetIdDocumentsAsync(GetIdDocumentsRequest getIdDocumentsRequest);

        Task<GetIdDocumentCountResponse> GetIdDocumentCountAsync(GetIdDocumentCountRequest getIdDocumentCountRequest);

        Task<GetUserInfoResponse> GetUserInfoAsync(GetUserInfoRequest getUserInfoRequest);

        Task<ChangeLangResponse> ChangeLangAsync(ChangeLangRequest changeLangRequest);

        Task<GetUserLangResponse> GetUserLangAsync(GetUserLangRequest getUserLangRequest);

        Task<GenerateTelCodeResponse> GenerateTelCodeAsync(GenerateTelCodeRequest generateTelCodeRequest);

        Task<ChangeAddressResponse> ChangeAddressAsync(ChangeAddressRequest changeAddressRequest);

        Task<ChangeGenderResponse> ChangeGenderAsync(ChangeGenderRequest changeGenderRequest);

        Task<UpdateActiveNotificationsResponse> UpdateActiveNotificationsAsync(UpdateActiveNotificationsRequest updateActiveNotificationsRequest);

        Task<GetPrefCurrencyResponse> GetPrefCurrencyAsync(GetPrefCurrencyRequest getPrefCurrencyRequest);

        Task<ChangeFullNameResponse> ChangeFullNameAsync(ChangeFullNameRequest changeFullNameRequest);

        Task<SetDateOfBirthResponse> SetDateOfBirthAsync(SetDateOfBirthRequest setDateOfBirthRequest);

        Task<CancelPendingTransactionResponse> CancelPendingTransactionAsync(CancelPendingTransactionRequest cancelPendingTransactionRequest);

        Task<GetListOfTermsAndConditionResponse> GetListOfTermsAndConditionAsync(GetListOfTermsAndConditionRequest getListOfTermsAndConditionRequest);

        Task<AcceptTermsAndConditionResponse> AcceptTermsAndConditionAsync(AcceptTermsAndConditionRequest acceptTermsAndConditionRequest);

        /// <summary>
        /// Financial limits and session limits each get separate set, get and delete methods with
        /// their own types. Changing one kind of limit goes through its own set of calls, and a set
        /// followed by a get is two independent awaits.
        /// </summary>
        Task<SetFinancialLimitResponse> SetFinancialLimitAsync(SetFinancialLimitRequest setFinancialLimitRequest);

        /// <summary>
        /// Suspending and self-excluding are distinct operations with distinct response types. An
        /// implementation cannot route one through the other's signature.
        /// </summary>
        Task<SuspendSelfResponse> SuspendSelfAsync(SuspendSelfRequest suspendSelfRequest);

        Task<SelfExcludeResponse> SelfExcludeAsync(SelfExcludeRequest suspendSelfRequest);

        Task<GetFinancialLimitsResponse> GetFinancialLimitsAsync(GetFinancialLimitsRequest getFinancialLimitsRequest);

        Task<GetAccountAccessLimitResponse> GetAccountAccessLimitAsync(GetAccountAccessLimitRequest getAccountAccessLimitRequest);

        Task<DeleteFinancialLimitResponse> DeleteFinancialLimitAsync(DeleteFinancialLimitRequest deleteFinancialLimitRequest);

        Task<GetTransactionLimitAmountResponse> GetTransactionLimitAmountAsync(GetTransactionLimitAmountRequest getTransactionLimitAmountRequest);

        Task<SetSessionLimitResponse> SetSessionLimitAsync(SetSessionLimitRequest setSessionLimitRequest);

        Task<DeleteSessionLimitResponse> DeleteSessionLimitAsync(DeleteSessionLimitRequest deleteSessionLimitRequest);

        Task<GetSessionLimitsResponse> GetSessionLimitsAsync(GetSessionLimitsRequest getSessionLimitsRequest);

        /// <summary>
        /// The username, email and telephone checks are standalone calls. RegisterUserAsync does
        /// not depend on them through this contract, so any check-before-register order is up to
        /// the caller.
        /// </summary>
        Task<CheckUsernameResponse> CheckUsernameAsync(CheckUsernameRequest checkUsernameRequest);

        Task<CheckEmailResponse> CheckEmailAsync(CheckEmailRequest checkEmailRequest);

        Task<CheckTelephoneResponse> CheckTelephoneAsync(CheckTelephoneRequest checkTelephoneRequest);

        Task<ChangePasswordResponse> ChangePasswordAsync(ChangePasswordRequest changePasswordRequest);

        Task<UpdateContactInfoResponse> UpdateContactInfoAsync(UpdateContactInfoRequest updateContactInfoRequest);

        Task<RequestIdDocumentReviewResponse> RequestIdDocumentReviewAsync(RequestIdDocumentReviewRequest updateContactInfoRequest);

        Task<GetTelVerificationCodeResponse> GetTelVerificationCodeAsync(GetTelVerificationCodeRequest getTelVerificationCodeRequest);

        Task<GetUserAccountsResponse> GetUserAccountsAsync(GetUserAccountsRequest getUserAccountsRequest);

        Task<GetUserAccountResponse> GetUserAccountAsync(GetUserAccountRequest getUserAccountRequest);

        /// <summary>
        /// Reading rates and performing an exchange are separate calls. A rate shown from
        /// GetExchangeRatesAsync is not tied by this interface to the one ExchangeAsync applies.
        /// </summary>
        Task<GetExchangeRatesResponse> GetExchangeRatesAsync(GetExchangeRatesRequest getExchangeRatesRequest);

        Task<GetOtpForExternalServiceResponse> GetOtpForExternalServiceAsync(GetOtpForExternalServiceRequest getOtpForExternalServiceRequest);

        Task<VerifyOtpForExternalServiceResponse> VerifyOtpForExternalServiceAsync(VerifyOtpForExternalServiceRequest verifyOtpForExternalServiceRequest);

        Task<ExchangeResponse> ExchangeAsync(ExchangeRequest exchangeRequest);

        Task<VerifyEmailResponse> VerifyEmailAsync(VerifyEmailRequest verifyEmailRequest);

        Task<IdDocumentExistsResponse> IdDocumentExistsAsync(IdDocumentExistsRequest idDocumentExistsRequest);

        Task<AddIdDocumentResponse> AddIdDocumentAsync(AddIdDocumentRequest addIdDocumentRequest);

        /// <summary>
        /// The method name omits the Id that its request and response types carry. Implementations
        /// and test doubles must use this exact name to satisfy the interface.
        /// </summary>
        Task<AddIdDocumentPhotoResponse> AddDocumentPhotoAsync(AddIdDocumentPhotoRequest addDocumentPhotoRequest);

        Task<RemoveDocumentPhotoResponse> RemoveDocumentPhotoAsync(RemoveDocumentPhotoRequest removeDocumentPhotoRequest);

        Task<UpdateIdDocumentResponse> UpdateIdDocumentAsync(UpdateIdDocumentRequest updateIdDocumentRequest);

        Task<DeleteIdDocumentResponse> DeleteIdDocumentAsync(DeleteIdDocumentRequest deleteIdDocumentRequest);

        Task<ChangePrefCurrencyResponse> ChangePrefCurrencyAsync(ChangePrefCurrencyRequest changePrefCurrencyRequest);

        Task<GetUsersTransactionsResponse> GetUsersTransactionsAsync(GetUsersTransactionsRequest getUsersTransactionsRequest);

        Task<GetUsersTransactionsCountResponse> GetUsersTransactionsCountAsync(GetUsersTransactionsCountRequest getUsersTransactionsCountRequest);

        Task<GetPaymentAccountsResponse> GetPaymentAccountsAsync(GetPaymentAccountsRequest getPaymentAccountsRequest);

        Task<GetPaymentAccountsCountResponse> GetPaymentAccountsCountAsync(GetPaymentAccountsCountRequest getPaymentAccountsCountRequest);

        Task<DeletePaymentAccountResponse> DeletePaymentAccountAsync(DeletePaymentAccountRequest deletePaymentAccountRequest);

        Task<GetTermsAcceptedByUserResponse> GetTermsAcceptedByUserAsync(GetTermsAcceptedByUserRequest getTermsAcceptedByUserRequest);

        /// <summary>
        /// These external authentication methods cover fetching a login address and user data,
        /// checking whether credentials are already in use, assigning, listing, renaming and
        /// removing them. Each is independent here, so a link-account flow is assembled by the
        /// caller from several awaits.
        /// </summary>
        Task<GetUserDataFromExternalAuthServiceResponse> GetUserDataFromExternalAuthServiceAsync(GetUserDataFromExternalAuthServiceRequest getUserDataFromExternalAuthServiceRequest);

        Task<GetExternalAuthServiceAuthenticationUrlResponse> GetExternalAuthServiceAuthenticationUrlAsync(GetExternalAuthServiceAuthenticationUrlRequest getExternalAuthServiceAuthenticationUrlRequest);

        Task<IsExternalAuthServiceCredentialsInUseResponse> IsExternalAuthServiceCredentialsInUseAsync(IsExternalAuthServiceCredentialsInUseRequest isExternalAuthServiceCredentialsInUseRequest);

        Task<AssignExternalAuthServiceCredentialsToUserResponse> AssignExternalAuthServiceCredentialsToUserAsync(AssignExternalAuthServiceCredentialsToUserRequest assignExternalAuthServiceCredentialsToUserRequest);

        Task<RemoveExternalAuthServiceCredentialsFromUserResponse> RemoveExternalAuthServiceCredentialsFromUserAsync(RemoveExternalAuthServiceCredentialsFromUserRequest removeExternalAuthServiceCredentialsFromUser);

        Task<GetExternalAuthServiceCredentialsOfUserResponse> GetExternalAuthServiceCredentialsOfUserAsync(GetExternalAuthServiceCredentialsOfUserRequest getExternalAuthServiceCredentialsOfUserRequest);

        Task<ChangeExternalAuthSystemCredentialDisplayNameResponse> ChangeExternalAuthSystemCredentialDisplayNameAsync(ChangeExternalAuthSystemCredentialDisplayNameRequest changeExternalAuthSystemCredentialDisplayNameRequest);

        /// <summary>
        /// Setting additional data and removing one property of it are separate calls. Removing a
        /// property therefore goes through RemovePropertyOfAdditionalDataAsync, and this contract
        /// does not say whether SetAdditionalDataAsync can express removal.
        /// </summary>
        Task<SetAdditionalDataResponse> SetAdditionalDataAsync(SetAdditionalDataRequest setAdditionalDataRequest);

        Task<RemovePropertyOfAdditionalDataResponse> RemovePropertyOfAdditionalDataAsync(RemovePropertyOfAdditionalDataRequest removePropertyOfAdditionalDataRequest);

        Task<GetUserArchiveResponse> GetUserArchiveAsync(GetUserArchiveRequest getUserArchiveRequest);

        Task<RegisterUserResponse> RegisterUserAsync(RegisterUserRequest registerUserRequest);

        Task<ApplyPromoCodeResponse> ApplyPromoCodeAsync(ApplyPromoCodeRequest applyPromoCodeRequest);

        Task<GetIdDocumentArchiveResponse> GetIdDocumentArchiveAsync(GetIdDocumentArchiveRequest getIdDocumentArchiveRequest);

        Task<GetIdDocumentArchiveCountResponse> GetIdDocumentArchiveCountAsync(GetIdDocumentArchiveCountRequest getIdDocumentArchiveCountRequest);

        /// <summary>
        /// Reading the active session is a different call from IsSessionActiveAsync, and the two
        /// have different response types. Use this one when the session details themselves are
        /// needed.
        /// </summary>
        Task<GetActiveSessionResponse> GetActiveSessionAsync(GetActiveSessionRequest getActiveSessionRequest);

        Task<GetInviteCountResponse> GetInviteCountAsync(GetInviteCountRequest getInviteCountRequest);

        Task<InviteFriendResponse> InviteFriendAsync(InviteFriendRequest inviteFriendRequest);

        /// <summary>
        /// The last member of the contract. Adding an operation here forces every implementing
        /// class to supply it, which is why each new call comes with its own request and response
        /// model pair.
        /// </summary>
        Task<TransferBetweenAccountsResponse> TransferBetweenAccountsAsync(TransferBetweenAccountsRequest transferBetweenAccountsRequest);
    }
}
