using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Registers a new user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct RegisterUserRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "registerUser";
    }
}
