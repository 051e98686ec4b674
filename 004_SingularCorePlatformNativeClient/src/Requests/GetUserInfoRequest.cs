/*
 * Message named "getUserInfo" whose only payload is the numeric ID of the user being looked up.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserInfoRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserInfo";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
