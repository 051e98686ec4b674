/*
 * Members take implicit values from 0 in declaration order, from GetUserInfo at 0 to
 * ConfirmRealityCheckPrompt at 31. Inserting a member in the middle shifts every value after it.
 */
namespace Operator.Website.NativeApp.Resources.Helpers
{
    /// <summary>
    /// The core API calls that CoreClientHelper.Execute can make, one case each.
    /// </summary>
    public enum CoreClientEnum
    {
        GetUserInfo,
        SetDateOfBirth,
        GetIdDocuments,
        Login,
        UpdateActiveNotifications,
        GetActionOtp,
        OtpOnOff,
        LoginOtp,
        ChangeFullName,
        ChangeGender,
        ChangeLang,
        GetBalance,
        GenerateTelCode,
        ChangeAddress,
        GetSessionLimits,
        GetFinancialLimits,
        GetSmsCode,
        UpdateIdDocument,
        AddIdDocument,
        GetJumioUrl,
        UpdateContactInfo,
        RequestEmailVerification,
        ChangePassword,
        /// <summary>
        /// ResetPassword needs the user ID and code that GetPasswordResetCode returns, so those two
        /// calls run in that order.
        /// </summary>
        InitPasswordReset,
        GetPasswordResetCode,
        ResetPassword,
        /// <summary>
        /// Its code fills UpdateContactInfo's newTelOtp, so it comes before a telephone change.
        /// </summary>
        GetTelVerificationCode,
        VerifyUserTelephone,
        AdditionalData,
        GetServiceAuthToken,
        GetActiveSession,
        ConfirmRealityCheckPrompt
    }
}
