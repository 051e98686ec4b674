namespace Singular.CorePlatform.NativeClientAPI.Models
{
    /// <summary>
    /// Outcome of a core API call, sent on the wire as its number (the "StatusCode" member of
    /// every response, the values of "fieldErrorList" and LoginResponse's "ErrorCode"). Numbers
    /// below 100 are successes, numbers from 100 up are refusals. Several names share one number
    /// because different callers test the same answer under different names; Enum.ToString
    /// returns only one of them for such a number.
    /// </summary>
    public enum StatusCode
    {
        #region Successes

        /// <summary>
        /// The request was carried out. The numbered name follows the number itself.
        /// </summary>
        Success = 10,
        OK = Success,
        Ok = Success,
        ApiSuccess = Success,
        _10_OK = Success,

        /// <summary>
        /// A contact change was accepted.
        /// </summary>
        OkAcCEPTED = Success,

        /// <summary>
        /// A confirmation message was sent to the user's e-mail address (RequestEmailVerification).
        /// </summary>
        EmailVerification = 11,
        OkEmAILCONFIRMATIONISSENT = EmailVerification,

        /// <summary>
        /// The session is active and its reality check is due (GetActiveSession).
        /// </summary>
        OK_REALITY_CHECK_REQUIRED = 12,

        #endregion

        #region Refusals

        /// <summary>
        /// The session has ended or was never opened.
        /// </summary>
        SessionIsInvalid = 101,

        /// <summary>
        /// No user matches the given user ID or identifier.
        /// </summary>
        UserIsNotExist = 102,

        /// <summary>
        /// The password given is wrong (sign-in, or a change confirmed with the password).
        /// </summary>
        InvalidUserPassword = 113,
        _113_AUTHENTIFICATION_FAILED = InvalidUserPassword,
        FaIlEDWRONGPWD = InvalidUserPassword,

        /// <summary>
        /// A one-time code was sent and has to be sent back: the answer to GetActionOtp,
        /// GetTelVerificationCode and GetPasswordResetCode once the code went out, and the
        /// LoginResponse ErrorCode when sign-in needs a code.
        /// </summary>
        ParameterUserPortalOtpRequired = 118,
        OneTimePasswordRequired = ParameterUserPortalOtpRequired,
        TelephoneIsAlreadyAssigned = ParameterUserPortalOtpRequired,
        ErrorTelephoneAlreadyUsed = ParameterUserPortalOtpRequired,

        /// <summary>
        /// The one-time code sent back is wrong or has expired.
        /// </summary>
        ParameterUserPortalOtpInvalid = 119,

        /// <summary>
        /// No code can be sent because the user has no telephone number.
        /// </summary>
        ParameterUserPortalTelMissing = 120,

        /// <summary>
        /// A code request does not match the user's contact details (GetPasswordResetCode).
        /// </summary>
        InvalidOrExpiredOtpRequest = 121,

        /// <summary>
        /// The code given was not issued for this action, or is wrong for it (ResetPassword).
        /// </summary>
        OtpWrongActionType = 122,

        #endregion
    }
}
