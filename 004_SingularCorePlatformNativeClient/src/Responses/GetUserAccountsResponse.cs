/*
 * List of user accounts, each with the same id, currency, balance and active fields as
 * GetUserAccountResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetUserAccountsResponse : CoreClientResponse
    {
        [DataMember(Name = "Accounts")]
        public List<UserAccount> Accounts { get; set; }
    }

    /// <summary>
    /// Carries no DateModified, unlike GetUserAccountResponse; all four fields are non-nullable.
    /// </summary>
    public class UserAccount
    {
        [DataMember(Name = "AccountID")]
        public uint AccountId { get; set; }

        [DataMember(Name = "CurrencyID")]
        public uint CurrencyId { get; set; }

        [DataMember(Name = "Balance")]
        public double Balance { get; set; }

        [DataMember(Name = "IsActive")]
        public bool IsActive { get; set; }
    }
}
