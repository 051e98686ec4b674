/*
 * Message whose four fields match DeleteFinancialLimitRequest one for one: limit type, user ID,
 * numeric period and one-time code. It uses the same key names and the same "req" value,
 * "deleteFinancialLimit".
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct DeleteSessionLimitRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "deleteFinancialLimit";

        [DataMember(Name="limitType")]
        public LimitType LimitType { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="limitPeriod")]
        public uint LimitPeriod { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
