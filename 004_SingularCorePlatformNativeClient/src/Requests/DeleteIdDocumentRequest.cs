/*
 * Message named "deleteIDDocument" that names one document by numeric ID for a given user ID, and
 * sends a one-time code with it.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct DeleteIdDocumentRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "deleteIDDocument";

        [DataMember(Name="documentID")]
        public uint DocumentId { get; set; }

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
