using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetAccountAccessLimitResponse : CoreClientResponse
    {
        /// <summary>
        /// Information whether this account has already been excluded from accessing the system.
        /// If value is greater than 0 and PeriodEndDate is in future, it means that this account
        /// is not allowed to register new or login.
        /// </summary>
        [DataMember(Name = "PeriodType")]
        public uint? PeriodType { get; set; }

        /// <summary>
        /// Apart from PeriodType, these members are nullable and stay null when the reply omits
        /// them.
        /// </summary>
        [DataMember(Name = "LimitType")]
        public LimitType? LimitType { get; set; }

        [DataMember(Name = "PeriodStartDate")]
        public DateTime? PeriodStartDate { get; set; }

        [DataMember(Name = "PeriodEndDate")]
        public DateTime? PeriodEndDate { get; set; }

        [DataMember(Name = "LimitSetDate")]
        public DateTime? LimitSetDate { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }
    }
}
