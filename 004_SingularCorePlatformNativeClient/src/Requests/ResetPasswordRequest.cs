using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Last password reset step: the code from GetPasswordResetCodeRequest with the new password.
    /// </summary>
    [DataContract]
    public struct ResetPasswordRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "resetPassword";

        /// <summary>
        /// The user ID that GetPasswordResetCodeResponse returned.
        /// </summary>
        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="newPassword")]
        public string NewPassword { get; set; }

        [DataMember(Name="confirmCode")]
        public string ConfirmCode { get; set; }
    }
}
