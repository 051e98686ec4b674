using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Removes one property from a user's additional data. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct RemovePropertyOfAdditionalDataRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "removePropertyOfAdditionalData";
    }
}
