/*
 * Single user account: id, currency, balance and active flag, all non-nullable and defaulting to 0
 * or false, plus a nullable modified date.
 */
using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetUserAccountResponse : CoreClientResponse
    {
        [DataMember(Name = "AccountID")]
        public uint AccountId { get; set; }

        [DataMember(Name = "CurrencyID")]
        public uint CurrencyId { get; set; }

        [DataMember(Name = "Balance")]
        public double Balance { get; set; }

        [DataMember(Name = "IsActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }
    }
}
