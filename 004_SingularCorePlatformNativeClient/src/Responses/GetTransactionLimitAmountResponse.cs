/*
 * Minimum and maximum transaction amounts as nullable unsigned integers, so fractional or negative
 * amounts cannot be held.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetTransactionLimitAmountResponse : CoreClientResponse
    {
        [DataMember(Name = "MinAmount")]
        public uint? MinAmount { get; set; }

        [DataMember(Name = "MaxAmount")]
        public uint? MaxAmount { get; set; }
    }
}
