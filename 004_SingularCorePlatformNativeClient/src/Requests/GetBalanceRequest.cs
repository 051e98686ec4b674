/*
 * Message named "getBalance" that asks for one user's balance in a currency.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetBalanceRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getBalance";

        /// <summary>
        /// The currency ID is only 16 bits wide here, unlike the uint currency IDs in the other
        /// messages, so values above 65535 do not fit.
        /// </summary>
        [DataMember(Name = "currencyID")]
        public ushort CurrencyId { get; set; }

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// A plain flag that is false in a freshly created struct.
        /// </summary>
        [DataMember(Name = "isSingle")]
        public bool IsSingle { get; set; }
    }
}
