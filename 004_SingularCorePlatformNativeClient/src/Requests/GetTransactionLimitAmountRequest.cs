/*
 * Message named "getTransactionLimitAmount" for one user and one currency, narrowed by three
 * optional filters.
 */
using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetTransactionLimitAmountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getTransactionLimitAmount";

        /// <summary>
        /// The provider filter is a nullable Guid, so it is omitted by leaving it null.
        /// </summary>
        [DataMember(Name="forProviderID")]
        public Guid? ForProviderId { get; set; }

        /// <summary>
        /// The transaction type and provider type are raw nullable uints here, not the
        /// TransactionType and ProviderType enums used by the transaction queries.
        /// </summary>
        [DataMember(Name="transactionType")]
        public uint? TransactionType { get; set; }

        [DataMember(Name="providerType")]
        public uint? ProviderType { get; set; }

        [DataMember(Name="currencyID")]
        public uint CurrencyId { get; set; }

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }
    }
}
