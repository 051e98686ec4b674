/*
 * Invite count as a nullable signed int, null when absent.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetInviteCountResponse : CoreClientResponse
    {
        [DataMember(Name = "Count")]
        public int? Count { get; set; }
    }
}
