/*
 * Message named "getIDDocumentCount" that identifies the user by numeric ID and sends nothing
 * else.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetIdDocumentCountRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getIDDocumentCount";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }
    }
}
