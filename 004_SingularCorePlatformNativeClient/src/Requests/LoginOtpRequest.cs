/*
 * Message named "loginOtp" that signs in with a string user identifier, a LoginType and a one-time
 * code, with no password field.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct LoginOtpRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "loginOtp";

        [DataMember(Name="userIdentifier")]
        public string UserIdentifier { get; set; }

        [DataMember(Name="loginType")]
        public LoginType LoginType { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
