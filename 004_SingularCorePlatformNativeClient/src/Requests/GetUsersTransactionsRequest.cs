/*
 * Message named "getUsersTransactions" that uses the same nullable filters and key names as the
 * count request, and adds a page index and a page size.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUsersTransactionsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUsersTransactions";

        /// <summary>
        /// The user ID is nullable, so the user filter can be left out.
        /// </summary>
        [DataMember(Name="userID")]
        public uint? UserId { get; set; }

        /// <summary>
        /// The dates are strings, so the caller must produce whatever format the receiver expects.
        /// </summary>
        [DataMember(Name="fromDate")]
        public string FromDate { get; set; }

        [DataMember(Name="toDate")]
        public string ToDate { get; set; }

        /// <summary>
        /// The transaction type, status and provider type are nullable enums, so each one is left
        /// unset with null.
        /// </summary>
        [DataMember(Name="trType")]
        public TransactionType? TransactionType { get; set; }

        [DataMember(Name="trStatus")]
        public TransactionStatus? TransactionStatus { get; set; }

        [DataMember(Name="providerType")]
        public ProviderType? ProviderType { get; set; }

        /// <summary>
        /// The paging fields cannot be null, unlike the filters, and they are zero in a freshly
        /// created struct.
        /// </summary>
        [DataMember(Name="pageIndex")]
        public uint PageIndex { get; set; }

        [DataMember(Name="maxResult")]
        public uint MaxResult { get; set; }

        [DataMember(Name="providerID")]
        public string ProviderId { get; set; }

        [DataMember(Name="providerServiceID")]
        public uint? ProviderServiceId { get; set; }

        [DataMember(Name="providerTxReferenceID")]
        public string ProviderTxReferenceId { get; set; }
    }
}
