/*
 * Carries the options for opening an OTP page, with defaults set at construction: send
 * automatically, show a resend button, OtpOnly page type, a code length read from
 * Settings.OtpLength, and a title localized in the language current at that moment. Later changes
 * to that setting or language do not reach an existing instance.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class OtpRequestObject
    {
        #region Properties
        public bool SendOtpAutomatically { get; set; } = true;

        public bool HasVoiceCallButton { get; set; }

        public int CodeLength { get; set; } = Settings.OtpLength;

        public bool HasResendButton { get; set; } = true;

        public string Header { get; set; }

        public string Title { get; set; } = LanguageHelper.GetString("OtpAuthentication");

        public OtpPageTypeEnum OtpPageType { get; set; } = OtpPageTypeEnum.OtpOnly;

        public GetTelVerificationCodeRequest? TelVerificationCode { get; set; }
        #endregion
    }
}
