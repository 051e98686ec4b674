/*
 * Message named "checkTelephone" that carries the number as a long, so leading zeros and a plus
 * sign cannot be kept.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct CheckTelephoneRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "checkTelephone";

        [DataMember(Name = "TelephoneNumber")]
        public long TelephoneNumber { get; set; }
    }
}
