/*
 * Turns a document verification status into a localized label for display. Each status maps to a
 * text resource key read through LanguageHelper.GetString, so a key with no translation is shown
 * as the key itself, and every rejection reason shares one label.
 */
using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System.Text;

namespace Operator.Website.NativeApp.Resources.Helpers
{
    public static class EnumHelper
    {
        /// <summary>
        /// Returns an empty string for a null status and for any value without a case below, so
        /// callers can bind the result without a null check.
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
                // All twelve rejection reasons collapse to the single DocumentStatusRejected text,
                // so the specific reason is not shown.
                case DocumentStatus.Rejected:
                case DocumentStatus.RejectedFraud:
                case DocumentStatus.RejectedExpiredDocument:
                case DocumentStatus.RejectedNotReadableDocument:
                case DocumentStatus.RejectedDetailsDontMatch:
                case DocumentStatus.RejectedNoDocumentImageUploaded:
                case DocumentStatus.RejectedIncompatibleLanguage:
                case DocumentStatus.RejectedUnsupportedDocumentCountry:
                case DocumentStatus.RejectedInvalidDocumentType:
                case DocumentStatus.RejectedIncompleteDocument:
                case DocumentStatus.RejectedBadSelfie:
                case DocumentStatus.RejectedDocumentImageMismatch:
                    return LanguageHelper.GetString("DocumentStatusRejected");
                case DocumentStatus.Deleted:
                    return LanguageHelper.GetString("DocumentStatusDeleted");
                default:
                    return "";
            }
        }
    }
}
