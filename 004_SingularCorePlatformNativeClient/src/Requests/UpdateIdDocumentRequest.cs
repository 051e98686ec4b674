/*
 * Carries an updateIDDocument call under DataContract names. It holds the fixed req name, the
 * owning user's ID, the document's own ID, and its country, type, number, personal ID and one-time
 * code.
 */
using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Changes one identity document of a user; same fields as AddIdDocumentRequest plus the
    /// document ID.
    /// </summary>
    [DataContract]
    public struct UpdateIdDocumentRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "updateIDDocument";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        /// <summary>
        /// This is the only member that AddIdDocumentRequest lacks; as a uint, it is 0 rather than
        /// null when never set.
        /// </summary>
        [DataMember(Name="documentID")]
        public uint DocumentId { get; set; }

        [DataMember(Name="documentCountryID")]
        public uint DocumentCountryId { get; set; }

        [DataMember(Name="documentTypeID")]
        public DocumentType DocumentTypeId { get; set; }

        [DataMember(Name="documentNumber")]
        public string DocumentNumber { get; set; }

        [DataMember(Name="personalID")]
        public string PersonalId { get; set; }

        [DataMember(Name="otp")]
        public string Otp { get; set; }
    }
}
