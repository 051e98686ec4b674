/*
 * Message named "getUserArchive" with a nullable user ID and a date range passed as preformatted
 * strings.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct GetUserArchiveRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "getUserArchive";

        [DataMember(Name="userID")]
        public uint? UserId { get; set; }

        [DataMember(Name="fromDate")]
        public string FromDate { get; set; }

        /// <summary>
        /// The property is named EndDate but is sent under the key "toDate".
        /// </summary>
        [DataMember(Name="toDate")]
        public string EndDate { get; set; }
    }
}
