/*
 * Message named "getInviteCount" that carries just the numeric ID of the user whose invites are
 * counted.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetInviteCountRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getInviteCount";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }
    }
}
