using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Changes a user's e-mail address or telephone number, confirmed with the account password.
    /// </summary>
    [DataContract]
    public struct UpdateContactInfoRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "updateContactInfo";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// Left null when only the telephone number changes.
        /// </summary>
        [DataMember(Name="email")]
        public string Email { get; set; }

        /// <summary>
        /// Left null when only the e-mail address changes.
        /// </summary>
        [DataMember(Name="tel")]
        public string Telephone { get; set; }

        /// <summary>
        /// Action one-time code, when one-time codes are on for the user.
        /// </summary>
        [DataMember(Name="otp")]
        public string Otp { get; set; }

        /// <summary>
        /// Code sent to the new telephone number by GetTelVerificationCodeRequest.
        /// </summary>
        [DataMember(Name="newTelOtp")]
        public string NewTelOtp { get; set; }

        [DataMember(Name="password")]
        public string Password { get; set; }
    }
}
