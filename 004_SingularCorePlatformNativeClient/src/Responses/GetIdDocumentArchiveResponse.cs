/*
 * Archive query result: a list of IdDocumentResponse snapshots, each describing an ID document
 * with its images, issue details, status, IP and the columns changed. Unlike DocumentResponse in
 * GetIdDocumentsResponse, dates here stay strings and image sets are arrays.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetIdDocumentArchiveResponse : CoreClientResponse
    {
        [DataMember(Name = "IDDocuments")]
        public List<IdDocumentResponse> IdDocuments { get; set; }
    }

    /// <summary>
    /// DocumentTypeId and DocumentStatus are non-nullable enums, so an omitted value reads as each
    /// enum's default.
    /// </summary>
    [DataContract]
    public class IdDocumentResponse
    {
        [DataMember(Name = "DocumentTypeID")]
        public DocumentType DocumentTypeId { get; set; }

        [DataMember(Name = "DocumentNumber")]
        public string DocumentNumber { get; set; }

        [DataMember(Name = "PersonalID")]
        public string PersonalId { get; set; }

        [DataMember(Name = "DocumentCountryID")]
        public int? DocumentCountryId { get; set; }

        /// <summary>
        /// Arrays of the same DocumentImageResponse type used by the live document list.
        /// </summary>
        [DataMember(Name = "DocumentScanImages")]
        public DocumentImageResponse[] DocumentScanImages { get; set; }

        [DataMember(Name = "DocumentLivenessImages")]
        public DocumentImageResponse[] DocumentLivenessImages { get; set; }
        
        /// <summary>
        /// The three dates in this class are strings, passed on without parsing into DateTime.
        /// </summary>
        [DataMember(Name = "DocumentIssueDate")]
        public string DocumentIssueDate { get; set; }

        [DataMember(Name = "DocumentExpirationDate")]
        public string DocumentExpirationDate { get; set; }

        [DataMember(Name = "DocumentIssuingAuthority")]
        public string DocumentIssuingAuthority { get; set; }

        [DataMember(Name = "DocumentIssuingPlace")]
        public string DocumentIssuingPlace { get; set; }

        [DataMember(Name = "DateModified")]
        public string DateModified { get; set; }

        [DataMember(Name = "DocumentStatus")]
        public DocumentStatus DocumentStatus { get; set; }

        [DataMember(Name = "IP")]
        public string Ip { get; set; }

        /// <summary>
        /// Names of the columns that changed in this archived version, as a plain string array.
        /// </summary>
        [DataMember(Name = "ChangedColumns")]
        public string[] ChangedColumns { get; set; }
    }
}
