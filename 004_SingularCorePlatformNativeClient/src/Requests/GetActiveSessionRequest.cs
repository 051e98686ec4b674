/*
 * Message named "getActiveSession" that carries only the numeric ID of the user being asked about.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetActiveSessionRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getActiveSession";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
