using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Applies a promotion code for a user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct ApplyPromoCodeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "applyPromoCode";
    }
}
