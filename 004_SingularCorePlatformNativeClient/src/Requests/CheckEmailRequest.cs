/*
 * Message with the fixed request name "checkEmail" that carries one e-mail address under the key
 * "EMail".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct CheckEmailRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "checkEmail";

        [DataMember(Name = "EMail")]
        public string EMail { get; set; }
    }
}
