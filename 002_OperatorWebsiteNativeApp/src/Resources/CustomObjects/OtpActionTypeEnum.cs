namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// What the OTP page reports back to the code that opened it.
    /// </summary>
    public enum OtpActionTypeEnum
    {
        Result,
        Resend,
        VoiceCall,
        Closed,
        Error
    }
}
