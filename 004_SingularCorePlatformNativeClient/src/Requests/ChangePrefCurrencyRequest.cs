/*
 * Serializable message that asks to set a user's preferred currency by numeric currency ID. The
 * "req" key always reads "changePrefCurrency", and a one-time code travels with it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct ChangePrefCurrencyRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "changePrefCurrency";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        [DataMember(Name = "prefCurrID")]
        public uint PrefCurrId { get; set; }

        [DataMember(Name = "otp")]
        public string Otp { get; set; }
    }
}
