/*
 * Balance result holding a currency id and the balance, locked and bonus amounts, each nullable so
 * a missing value stays null.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetBalanceResponse : CoreClientResponse
    {
        [DataMember(Name = "CurrencyID")]
        public uint? CurrencyId { get; set; }

        [DataMember(Name = "BalanceAmount")]
        public double? BalanceAmount { get; set; }

        [DataMember(Name = "LockedAmount")]
        public double? LockedAmount { get; set; }

        [DataMember(Name = "BonusAmount")]
        public double? BonusAmount { get; set; }
    }
}
