using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Cancels a pending transaction. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct CancelPendingTransactionRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "cancelPendingTransaction";
    }
}
