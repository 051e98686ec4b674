/*
 * Message named "getUserAccount" that picks one account by numeric ID and sends a user ID with it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserAccountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserAccount";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="accountID")]
        public uint AccountId { get; set; }
    }
}
