/*
 * Message named "exchange" that asks to convert an amount for a user from a source currency to a
 * destination currency, both given by numeric ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct ExchangeRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "exchange";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="sourceCurrencyID")]
        public uint SourceCurrencyId { get; set; }

        [DataMember(Name="destinationCurrencyID")]
        public uint DestinationCurrencyId { get; set; }

        /// <summary>
        /// The amount is held as a double, so binary rounding applies to fractional amounts; for
        /// example, 0.1 is not stored exactly.
        /// </summary>
        [DataMember(Name="amount")]
        public double Amount { get; set; }

        /// <summary>
        /// A plain boolean sent unchanged; it is false in a freshly created struct.
        /// </summary>
        [DataMember(Name="isReverse")]
        public bool IsReverse { get; set; }
    }
}
