/*
 * Message named "deleteFinancialLimit" that picks one limit for a user by LimitType and a numeric
 * period, and sends a one-time code with it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct DeleteFinancialLimitRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "deleteFinancialLimit";

        [DataMember(Name="limitType")]
        public LimitType LimitType { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// The period is unsigned, so it cannot be negative, and it is zero in a freshly created
        /// struct.
        /// </summary>
        [DataMember(Name="limitPeriod")]
        public uint LimitPeriod { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
