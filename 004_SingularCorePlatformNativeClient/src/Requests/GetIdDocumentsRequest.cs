/*
 * Message named "getIDDocuments" that pages through a user's identity documents.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetIdDocumentsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getIDDocuments";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// The page index and page size are unsigned and are zero in a freshly created struct.
        /// </summary>
        [DataMember(Name="pageIndex")]
        public uint PageIndex { get; set; }

        [DataMember(Name="maxResult")]
        public uint MaxResult { get; set; }
    }
}
