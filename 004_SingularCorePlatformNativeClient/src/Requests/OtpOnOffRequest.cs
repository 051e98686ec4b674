using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Switches one-time codes on or off for a user, confirmed with a one-time code.
    /// </summary>
    [DataContract]
    public struct OtpOnOffRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "otpOnOff";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }

        /// <summary>
        /// True switches codes on, false switches them off.
        /// </summary>
        [DataMember(Name="otpOn")]
        public bool OtpOn { get; set; }
    }
}
