/*
 * Class-based message named "getIDDocumentArchiveCount" that bounds a user's archive by two dates.
 * The dates are given as strings, so the caller must format them.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public class GetIdDocumentArchiveCountRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getIDDocumentArchiveCount";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        [DataMember(Name = "fromDate")]
        public string FromDate { get; set; }

        /// <summary>
        /// The property is named EndDate but is written under the key "toDate".
        /// </summary>
        [DataMember(Name = "toDate")]
        public string EndDate { get; set; }

        public GetIdDocumentArchiveCountRequest() { }
    }
}
