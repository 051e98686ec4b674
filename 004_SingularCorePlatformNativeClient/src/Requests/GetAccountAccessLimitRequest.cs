/*
 * Message named "getAccountAccessLimit" that asks for the kind of limit chosen by LimitType, for a
 * single user ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetAccountAccessLimitRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getAccountAccessLimit";

        [DataMember(Name="limitType")]
        public LimitType LimitType { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
