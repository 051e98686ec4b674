/*
 * Count is a non-nullable int, so it reads 0 when unset and ToString always lists it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetPaymentAccountsCountResponse : CoreClientResponse
    {
        [DataMember(Name = "Count")]
        public int Count { get; set; }
    }
}
