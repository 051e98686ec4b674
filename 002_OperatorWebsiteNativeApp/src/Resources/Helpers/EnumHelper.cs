using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System.Text;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    /// <summary>
    /// Maps verification states to user-facing text in the current UI language.
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>
        /// Null and unlisted states both give an empty string, so callers can bind the result
        /// without a null check.
        /// </summary>
        public static string GetDocumentStatusName(DocumentStatus? documentStatus)
        {
            if (!documentStatus.HasValue)
                return "";

            switch (documentStatus)
            {
                case DocumentStatus.Unverified:
                    return LanguageHelper.GetString("DocumentStatusUnverified");
                case DocumentStatus.Verified:
                    return LanguageHelper.GetString("DocumentStatusVerified");
                case DocumentStatus.InReview:
                    return LanguageHelper.GetString("DocumentStatusInReview");
                // Every rejection reason shows the same text; the specific reason is not surfaced
                // to the user.
                case DocumentStatus.Rejected:
                case DocumentStatus.RejectedDocDate:
                case DocumentStatus.RejectedDocExpired:
                case DocumentStatus.RejectedDocIllegible:
                case DocumentStatus.RejectedDocInfo:
                case DocumentStatus.RejectedDocMissing:
                case DocumentStatus.RejectedDocName:
                case DocumentStatus.RejectedDocRevoked:
                case DocumentStatus.RejectedDocType:
                case DocumentStatus.RejectedDocType2:
                case DocumentStatus.RejectedDocType3:
                case DocumentStatus.RejectedDocUnsigned:
                    return LanguageHelper.GetString("DocumentStatusRejected");
                case DocumentStatus.Deleted:
                    return LanguageHelper.GetString("DocumentStatusDeleted");
                // A state with no case here falls through to empty text, so adding a state needs
                // its own case.
                default:
                    return "";
            }
        }
    }
}
