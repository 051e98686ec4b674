/*
 * Message named "isExternalAuthServiceCredentialsInUse" that sends only an auth token string,
 * under the key "AuthToken".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct IsExternalAuthServiceCredentialsInUseRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "isExternalAuthServiceCredentialsInUse";

        [DataMember(Name="AuthToken")]
        public string AuthToken { get; set; }
    }
}
