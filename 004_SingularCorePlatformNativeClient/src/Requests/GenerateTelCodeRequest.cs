/*
 * Message named "generateTelCode" that sends a user ID together with a one-time code string.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GenerateTelCodeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "generateTelCode";

        [DataMember(Name="otp")]
        public string Otp { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
