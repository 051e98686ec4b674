/*
 * Message named "idDocumentExists" that describes a document by country, type, number and personal
 * ID, with no user ID.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    [DataContract]
    public struct IdDocumentExistsRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "idDocumentExists";

        /// <summary>
        /// The country ID is a signed int, unlike the unsigned IDs used in the other messages.
        /// </summary>
        [DataMember(Name="DocumentCountryID")]
        public int DocumentCountryId { get; set; }

        /// <summary>
        /// Despite the Id suffix, this property holds a DocumentType enum value.
        /// </summary>
        [DataMember(Name="DocumentTypeID")]
        public DocumentType DocumentTypeId { get; set; }

        [DataMember(Name="DocumentNumber")]
        public string DocumentNumber { get; set; }

        [DataMember(Name="PersonalID")]
        public string PersonalId { get; set; }
    }
}
