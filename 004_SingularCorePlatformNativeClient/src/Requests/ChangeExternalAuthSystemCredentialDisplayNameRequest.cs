using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Renames the display name of an external authentication credential. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct ChangeExternalAuthSystemCredentialDisplayNameRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "changeExternalAuthSystemCredentialDisplayName";
    }
}
