/*
 * Message named "getUserDataFromExternalAuthService" that sends the name of an outside sign-in
 * system and a grant code string, with no local user ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserDataFromExternalAuthServiceRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserDataFromExternalAuthService";

        [DataMember(Name="authSystemName")]
        public string AuthSystemName { get; set; }

        [DataMember(Name="grantCode")]
        public string GrantCode { get; set; }
    }
}
