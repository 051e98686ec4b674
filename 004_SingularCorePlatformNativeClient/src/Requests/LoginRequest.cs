/*
 * Message named "login" that carries a string user identifier and a password, plus an OtpChannel
 * value sent under the key "otpDeliveryChannel".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct LoginRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "login";

        [DataMember(Name="userIdentifier")]
        public string UserIdentifier { get; set; }

        [DataMember(Name="password")]
        public string Password { get; set; }

        [DataMember(Name="otpDeliveryChannel")]
        public OtpChannel OtpDeliveryChannel { get; set; }
    }
}
