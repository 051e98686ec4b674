/*
 * Financial-limit query result: a list of entries, each with used, active and pending amounts,
 * period and set dates, currency, time zone and period type. Every entry field is nullable, so
 * callers must check for null before using an amount or a date.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetFinancialLimitsResponse : CoreClientResponse
    {
        [DataMember(Name = "FinancialLimits")]
        public List<GetFinancialLimitResponse> FinancialLimits { get; set; }
    }

    /// <summary>
    /// Unlike the other limit dates, PendingLimitActivationDate belongs with PendingLimitAmount;
    /// both may be null together or separately, since nothing here links them.
    /// </summary>
    public class GetFinancialLimitResponse
    {
        [DataMember(Name = "UsedLimitAmount")]
        public double? UsedLimitAmount { get; set; }

        [DataMember(Name = "ActiveLimitAmount")]
        public double? ActiveLimitAmount { get; set; }

        [DataMember(Name = "PendingLimitAmount")]
        public double? PendingLimitAmount { get; set; }

        [DataMember(Name = "PendingLimitActivationDate")]
        public DateTime? PendingLimitActivationDate { get; set; }

        /// <summary>
        /// LimitType is an enum defined elsewhere; null when the payload omits it.
        /// </summary>
        [DataMember(Name = "LimitType")]
        public LimitType? LimitType { get; set; }

        [DataMember(Name = "PeriodStartDate")]
        public DateTime? PeriodStartDate { get; set; }

        [DataMember(Name = "PeriodEndDate")]
        public DateTime? PeriodEndDate { get; set; }

        [DataMember(Name = "LimitSetDate")]
        public DateTime? LimitSetDate { get; set; }

        [DataMember(Name = "CurrencyID")]
        public uint? CurrencyId { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }

        /// <summary>
        /// Kept as a plain string; nothing in this class applies it to the DateTime fields.
        /// </summary>
        [DataMember(Name = "UserTimeZone")]
        public string? UserTimeZone { get; set; }

        /// <summary>
        /// Unsigned and nullable, so a negative value cannot be held here.
        /// </summary>
        [DataMember(Name = "PeriodType")]
        public uint? PeriodType { get; set; }
    }
}
