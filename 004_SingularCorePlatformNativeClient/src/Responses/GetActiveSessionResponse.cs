/*
 * Describes the current session: user id, last login, expiry, reality-check due date and last
 * access IP, each nullable so absent values stay null.
 */
using System;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetActiveSessionResponse : CoreClientResponse
    {
        [DataMember(Name = "UserID")]
        public uint? UserId { get; set; }

        [DataMember(Name = "LastLoginTime")]
        public DateTime? LastLoginTime { get; set; }
        
        [DataMember(Name = "ExpirationDate")]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Typed as a string, unlike the other dates here, so the value is passed on unparsed.
        /// </summary>
        [DataMember(Name = "RealityCheckDueDate")]
        public string? RealityCheckDueDate { get; set; }

        [DataMember(Name = "LastAccessIP")]
        public string? LastAccessIp { get; set; }
    }
}
