/*
 * Preferred currency id as a non-nullable uint, read from the lowercase key "prefCurrency".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetPrefCurrencyResponse : CoreClientResponse
    {
        [DataMember(Name = "prefCurrency")]
        public uint PrefCurrency { get; set; }
    }
}
