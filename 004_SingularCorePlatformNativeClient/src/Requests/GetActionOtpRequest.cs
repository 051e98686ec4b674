/*
 * Message named "getActionOTP" that asks for a one-time code for a user and chooses the delivery
 * channel through an OtpChannel value.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetActionOtpRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getActionOTP";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="channelType")]
        public OtpChannel ChannelType { get; set; }
    }
}
