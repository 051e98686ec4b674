using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Suspends a user's account for a period. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct SuspendSelfRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "suspendSelf";
    }
}
