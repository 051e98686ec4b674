using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Excludes a user from the platform for a period. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct SelfExcludeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "selfExclude";
    }
}
