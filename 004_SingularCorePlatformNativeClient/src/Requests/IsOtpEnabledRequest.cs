/*
 * Message named "isOTPEnabled" that carries just the numeric ID of the user to check.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct IsOtpEnabledRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "isOTPEnabled";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
