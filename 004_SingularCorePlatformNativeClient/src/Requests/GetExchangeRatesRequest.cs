/*
 * Message named "getExchangeRates" that carries only a user ID; the request itself does not pick a
 * currency.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetExchangeRatesRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getExchangeRates";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
