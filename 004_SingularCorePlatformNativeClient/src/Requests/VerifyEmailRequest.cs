using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Confirms a user's e-mail address. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct VerifyEmailRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "verifyEmail";
    }
}
