/*
 * Exchange result; Amount is a non-nullable double, so ToString always lists it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class ExchangeResponse : CoreClientResponse
    {
        [DataMember(Name = "Amount")]
        public double Amount { get; set; }
    }
}
