/*
 * Payment-account list result: a nullable list of PaymentAccountResponse entries with id, status,
 * verification flag, provider, display value and dates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetPaymentAccountsResponse : CoreClientResponse
    {
        [DataMember(Name = "PaymentAccounts")]
        public List<PaymentAccountResponse>? PaymentAccounts { get; set; }
    }

    [DataContract]
    public class PaymentAccountResponse
    {
        [DataMember(Name = "ID")]
        public string? Id { get; set; }

        /// <summary>
        /// StatusId is a non-nullable enum and IsVerified a plain bool; both hold their defaults
        /// when the payload omits them.
        /// </summary>
        [DataMember(Name = "StatusID")]
        public PaymentAccountStatus StatusId { get; set; }

        [DataMember(Name = "IsVerified")]
        public bool IsVerified { get; set; }

        [DataMember(Name = "ProviderID")]
        public string? ProviderId { get; set; }

        [DataMember(Name = "ProviderName")]
        public string? ProviderName { get; set; }

        [DataMember(Name = "AccountVisual")]
        public string? AccountVisual { get; set; }

        /// <summary>
        /// Each of the three dates can be null independently.
        /// </summary>
        [DataMember(Name = "ExpiryDate")]
        public DateTime? ExpiryDate { get; set; }

        [DataMember(Name = "DateCreated")]
        public DateTime? DateCreated { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }
    }
}
