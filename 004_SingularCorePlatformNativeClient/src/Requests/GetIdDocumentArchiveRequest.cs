/*
 * Class-based message named "getIDDocumentArchive" that takes the same user ID and string date
 * range as the archive count request.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public class GetIdDocumentArchiveRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getIDDocumentArchive";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        [DataMember(Name = "fromDate")]
        public string FromDate { get; set; }

        /// <summary>
        /// The property is named EndDate but is serialized as "toDate".
        /// </summary>
        [DataMember(Name = "toDate")]
        public string EndDate { get; set; }

        public GetIdDocumentArchiveRequest() { }
    }
}
