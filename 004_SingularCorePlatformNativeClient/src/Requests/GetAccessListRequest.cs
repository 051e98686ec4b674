/*
 * Class-based message named "getAccessList" that asks for a user's entries between two dates. The
 * dates are sent as DateTime values rather than preformatted strings.
 */
using System.Runtime.Serialization;
using System;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public class GetAccessListRequest
    {
        [DataMember(Name = "req")]
        public string RequestType => "getAccessList";

        [DataMember(Name = "userID")]
        public uint UserId { get; set; }

        [DataMember(Name = "fromDate")]
        public DateTime FromDate { get; set; }

        /// <summary>
        /// The property is named EndDate but is written under the key "toDate".
        /// </summary>
        [DataMember(Name = "toDate")]
        public DateTime EndDate { get; set; }

        public GetAccessListRequest() { }
    }
}
