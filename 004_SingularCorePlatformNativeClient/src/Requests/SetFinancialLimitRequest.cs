using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Sets a financial limit for a user. Only the request name is sent; no caller fills other fields yet.
    /// </summary>
    [DataContract]
    public struct SetFinancialLimitRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "setFinancialLimit";
    }
}
