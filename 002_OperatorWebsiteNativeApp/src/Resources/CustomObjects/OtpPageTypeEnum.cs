namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// Which inputs the OTP page shows.
    /// </summary>
    public enum OtpPageTypeEnum
    {
        OtpOnly,
        OtpAuthorization,
        OtpCurrentPassword,
        OtpNewPassword,
        CurrentPasswordOnly,
        NewPasswordOnly
    }
}
