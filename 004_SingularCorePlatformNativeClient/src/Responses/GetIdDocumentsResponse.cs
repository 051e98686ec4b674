/*
 * Current ID documents for one user: an optional user id and a nullable list of DocumentResponse
 * entries, each of which can hold scan and liveness image lists of DocumentImageResponse. All
 * fields are nullable, so an absent list or value stays null rather than empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses
{
    [DataContract]
    public class GetIdDocumentsResponse : CoreClientResponse
    {
        [DataMember(Name = "UserID")]
        public uint? UserId { get; set; }

        [DataMember(Name = "IDDocuments")]
        public List<DocumentResponse>? IdDocuments { get; set; }
    }

    /// <summary>
    /// One document; dates here are parsed into DateTime, unlike the string dates in
    /// IdDocumentResponse.
    /// </summary>
    [DataContract]
    public class DocumentResponse
    {
        /// <summary>
        /// The payload key "ID" maps to DocumentId, so the property name and the wire name differ.
        /// </summary>
        [DataMember(Name = "ID")]
        public uint? DocumentId { get; set; }

        /// <summary>
        /// A nullable uint here, whereas IdDocumentResponse types the same key as the DocumentType
        /// enum.
        /// </summary>
        [DataMember(Name = "DocumentTypeID")]
        public uint? DocumentTypeId { get; set; }

        [DataMember(Name = "DocumentNumber")]
        public string? DocumentNumber { get; set; }

        [DataMember(Name = "PersonalID")]
        public string? PersonalId { get; set; }

        /// <summary>
        /// The key "DocumentCountryID" maps to the shorter CountryId property.
        /// </summary>
        [DataMember(Name = "DocumentCountryID")]
        public uint? CountryId { get; set; }

        [DataMember(Name = "DateModified")]
        public DateTime? DateModified { get; set; }

        [DataMember(Name = "DocumentStatus")]
        public DocumentStatus? DocumentStatus { get; set; }

        [DataMember(Name = "DocumentScanImages")]
        public List<DocumentImageResponse>? DocumentScanImages { get; set; }

        [DataMember(Name = "DocumentLivenessImages")]
        public List<DocumentImageResponse>? DocumentLivenessImages { get; set; }
        
        [DataMember(Name = "DocumentExpirationDate")]
        public DateTime? DocumentExpirationDate { get; set; }

        [DataMember(Name = "DocumentIssueDate")]
        public DateTime? DocumentIssueDate { get; set; }

        [DataMember(Name = "DocumentIssuingAuthority")]
        public string? DocumentIssuingAuthority { get; set; }

        [DataMember(Name = "DocumentIssuingPlace")]
        public string? DocumentIssuingPlace { get; set; }

        [DataMember(Name = "IP")]
        public string? Ip { get; set; }
    }

    /// <summary>
    /// One image reference; its keys are lowercase ("id", "imageUri", "label"), unlike the other
    /// contracts in this namespace.
    /// </summary>
    [DataContract]
    public class DocumentImageResponse
    {
        [DataMember(Name = "id")]
        public string? DocumentImageId { get; set; }

        [DataMember(Name = "imageUri")]
        public string? ImageUri { get; set; }

        [DataMember(Name = "label")]
        public string? Label { get; set; }
    }
}
