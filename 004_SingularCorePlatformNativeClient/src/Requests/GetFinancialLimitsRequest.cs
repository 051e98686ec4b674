/*
 * Message named "getFinancialLimits" that asks for a user's limits of the kind picked by
 * LimitType.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetFinancialLimitsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getFinancialLimits";

        [DataMember(Name="limitType")]
        public LimitType LimitType { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
