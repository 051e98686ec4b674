/*
 * Message named "checkUsername" that sends a single user name, serialized under the key
 * "UserName".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct CheckUsernameRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "checkUsername";

        [DataMember(Name="UserName")]
        public string Username { get; set; }
    }
}
