/*
 * Message named "getExternalAuthServiceAuthenticationUrl" that carries only the name of the
 * outside sign-in system and no user ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetExternalAuthServiceAuthenticationUrlRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getExternalAuthServiceAuthenticationUrl";

        [DataMember(Name="authSystemName")]
        public string AuthSystemName { get; set; }
    }
}
