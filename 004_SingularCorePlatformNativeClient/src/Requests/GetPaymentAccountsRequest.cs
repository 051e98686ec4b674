/*
 * Message named "getPaymentAccounts" that uses the same three nullable filters and key names as
 * the count request, and adds paging.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetPaymentAccountsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getPaymentAccounts";

        [DataMember(Name="userID")]
        public uint? UserId { get; set; }

        /// <summary>
        /// The page index and page size cannot be null, unlike the filters, and they are zero in a
        /// freshly created struct.
        /// </summary>
        [DataMember(Name="pageIndex")]
        public uint PageIndex { get; set; }

        [DataMember(Name="maxResult")]
        public uint MaxResult { get; set; }

        [DataMember(Name="providerID")]
        public string ProviderId { get; set; }

        [DataMember(Name="providerServiceID")]
        public uint? ProviderServiceId { get; set; }
    }
}
