/*
 * Message named "getUsersTransactionsCount" whose every filter is a nullable value or a string, so
 * any of the filters can be left null. The key names match those of GetUsersTransactionsRequest.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUsersTransactionsCountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUsersTransactionsCount";

        /// <summary>
        /// The user ID is nullable, so the request can be sent with no user filter.
        /// </summary>
        [DataMember(Name="userID")]
        public uint? UserId { get; set; }

        /// <summary>
        /// The dates travel as strings, so the caller decides their format.
        /// </summary>
        [DataMember(Name="fromDate")]
        public string FromDate { get; set; }

        [DataMember(Name="toDate")]
        public string ToDate { get; set; }

        /// <summary>
        /// The transaction type, status and provider type use nullable enums, unlike the raw uints
        /// in GetTransactionLimitAmountRequest.
        /// </summary>
        [DataMember(Name="trType")]
        public TransactionType? TransactionType { get; set; }

        [DataMember(Name="trStatus")]
        public TransactionStatus? TransactionStatus { get; set; }

        [DataMember(Name="providerType")]
        public ProviderType? ProviderType { get; set; }

        [DataMember(Name="providerID")]
        public string ProviderId { get; set; }

        [DataMember(Name="providerServiceID")]
        public uint? ProviderServiceId { get; set; }

        /// <summary>
        /// The provider's transaction reference is a string and is sent under the key
        /// "providerTxReferenceID".
        /// </summary>
        [DataMember(Name="providerTxReferenceID")]
        public string ProviderTxReferenceId { get; set; }
    }
}
