using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Moves an amount between two accounts of one user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct TransferBetweenAccountsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "transferBetweenAccounts";
    }
}
