using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Unlinks external authentication service credentials from a user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct RemoveExternalAuthServiceCredentialsFromUserRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "removeExternalAuthServiceCredentialsFromUser";
    }
}
