/*
 * Message named "getPasswordResetCode" that is keyed by a string user identifier rather than a
 * numeric ID. It also sends an OtpChannel and a free-form address string.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetPasswordResetCodeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getPasswordResetCode";

        [DataMember(Name="userIdentifier")]
        public string UserIdentifier { get; set; }

        [DataMember(Name="channelType")]
        public OtpChannel ChannelType { get; set; }

        [DataMember(Name="address")]
        public string Address { get; set; }
    }
}
