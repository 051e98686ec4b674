/*
 * Session-limit query result: a list of entries, each giving active and pending durations in
 * minutes, limit type, set and modified dates, and the pending activation date. Every entry field
 * is nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetSessionLimitsResponse : CoreClientResponse
    {
        [DataMember(Name = "SessionLimits")]
        public List<GetSessionLimitResponse> SessionLimits { get; set; }
    }

    public class GetSessionLimitResponse
    {
        /// <summary>
        /// Both durations are in minutes as nullable signed ints, so no conversion to TimeSpan
        /// happens here.
        /// </summary>
        [DataMember(Name = "ActiveLimitDurationInMinutes")]
        public int? ActiveLimitDurationInMinutes { get; set; }

        [DataMember(Name = "PendingLimitDurationInMinutes")]
        public int? PendingLimitDurationInMinutes { get; set; }

        [DataMember(Name = "LimitType")]
        public LimitType? LimitType { get; set; }

        [DataMember(Name = "LimitSetDate")]
        public DateTime? LimitSetDate { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }

        [DataMember(Name = "PendingLimitActivationDate")]
        public DateTime? PendingLimitActivationDate { get; set; }
    }
}
