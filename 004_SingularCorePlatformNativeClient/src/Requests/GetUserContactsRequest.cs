/*
 * Message named "getUserContacts" whose only payload is the numeric ID of the user.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserContactsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserContacts";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
