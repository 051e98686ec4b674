/*
 * Message named "getSmsCode" that is keyed by a string user identifier, with an OtpChannel value
 * picking the delivery channel.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetSmsCodeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getSmsCode";

        [DataMember(Name="userIdentifier")]
        public string UserIdentifier { get; set; }

        [DataMember(Name="channelType")]
        public OtpChannel ChannelType { get; set; }
    }
}
