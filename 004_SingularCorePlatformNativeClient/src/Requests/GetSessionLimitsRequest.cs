/*
 * Message named "getSessionLimits" that carries only a user ID; unlike the financial limit query,
 * it takes no LimitType.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetSessionLimitsRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getSessionLimits";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }
    }
}
