using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Links external authentication service credentials to a user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct AssignExternalAuthServiceCredentialsToUserRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "assignExternalAuthServiceCredentialsToUser";
    }
}
