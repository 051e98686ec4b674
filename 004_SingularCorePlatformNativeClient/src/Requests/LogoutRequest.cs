/*
 * Message named "logout" whose only payload is the numeric ID of the user.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct LogoutRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "logout";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }
    }
}
