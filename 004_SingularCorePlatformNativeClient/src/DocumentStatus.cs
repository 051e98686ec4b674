/*
 * Lists the verification states of an identity document, from unverified through verified, review,
 * rejection and deletion.
 */
namespace Singular.CorePlatform.NativeClientAPI.Models.CoreClient
{
    public enum DocumentStatus
    {
        Unverified = 0,
        Verified = 1,
        InReview = 2,
        Rejected = 3,
        Deleted = 4,
        /// <summary>
        /// The detailed rejection reasons start at 11, so values 5 to 10 name no status.
        /// </summary>
        RejectedFraud = 11,
        RejectedDetailsDontMatch = 12,
        RejectedInvalidDocumentType =13,
        RejectedUnsupportedDocumentCountry=14,
        RejectedNotReadableDocument = 15,
        RejectedIncompleteDocument = 16,
        RejectedExpiredDocument = 17,
        RejectedBadSelfie = 18,
        RejectedDocumentImageMismatch = 19,
        RejectedNoDocumentImageUploaded = 20,
        RejectedIncompatibleLanguage = 21
    }
}
