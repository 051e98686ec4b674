/*
 * Message named "initPasswordReset" that identifies the account by a single string user identifier
 * rather than a numeric ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct InitPasswordResetRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "initPasswordReset";

        [DataMember(Name="userIdentifier")]
        public string UserIdentifier { get; set; }
    }
}
