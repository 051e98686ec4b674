using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    /// <summary>
    /// StatusCode tells whether the call was handled; ErrorCode tells how the sign-in went (for
    /// example a wrong password, or a one-time code that still has to be sent back with
    /// LoginOtpRequest). ErrorCode stays null when the reply omits it.
    /// </summary>
    [DataContract]
    public class LoginResponse : CoreClientResponse
    {
        [DataMember(Name = "ErrorCode")]
        public StatusCode? ErrorCode { get; set; }

        /// <summary>
        /// Not nullable, so a missing flag reads as false.
        /// </summary>
        [DataMember(Name = "IsLoggedOn")]
        public bool IsLoggedOn { get; set; }

        [DataMember(Name = "UserID")]
        public uint? UserId { get; set; }

        [DataMember(Name = "UserName")]
        public string UserName { get; set; }

        /// <summary>
        /// Currency ID of the user's preferred currency.
        /// </summary>
        [DataMember(Name = "PreferredCurrency")]
        public uint? PreferredCurrency { get; set; }

        [DataMember(Name = "Language")]
        public string Language { get; set; }

        [DataMember(Name = "IsUserExcluded")]
        public bool IsUserExcluded { get; set; }

        [DataMember(Name = "IsUserSuspended")]
        public bool IsUserSuspended { get; set; }

        [DataMember(Name = "IsOtpRequired")]
        public bool IsOtpRequired { get; set; }

        /// <summary>
        /// Both dates stay null when the session has no reality check or no expiry.
        /// </summary>
        [DataMember(Name = "RealityCheckDueDate")]
        public DateTime? RealityCheckDueDate { get; set; }

        [DataMember(Name = "SessionExpirationDate")]
        public DateTime? SessionExpirationDate { get; set; }
    }
}
