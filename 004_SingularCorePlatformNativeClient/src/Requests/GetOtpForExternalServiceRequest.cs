/*
 * Message named "getOtpForExternalService" that sends a user ID, a telephone number as a string
 * and a delivery channel. The channel uses the ChannelType enum rather than OtpChannel.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetOtpForExternalServiceRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getOtpForExternalService";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="tel")]
        public string Telephone { get; set; }

        [DataMember(Name="channelType")]
        public ChannelType ChannelType { get; set; }
    }
}
