using System.Runtime.Serialization;

namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests
{
    /// <summary>
    /// Adds an identity document for a user, confirmed with a one-time code when codes are on.
    /// </summary>
    [DataContract]
    public struct AddIdDocumentRequest
    {
        [DataMember(Name="req")]
        public string RequestType => "addIDDocument";

        [DataMember(Name="userID")]
        public uint UserId { get; set; }

        [DataMember(Name="documentCountryID")]
        public uint DocumentCountryId { get; set; }

        /// <summary>
        /// Named ...Id but holds the DocumentType enum, as in IdDocumentExistsRequest.
        /// </summary>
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
