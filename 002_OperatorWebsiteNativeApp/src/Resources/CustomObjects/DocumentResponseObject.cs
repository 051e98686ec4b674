/*
 * Extends the DocumentResponse model with computed text, a color and an icon for showing a
 * document in a list. Each getter recomputes on every read from DocumentTypeId, DocumentStatus and
 * DateModified, using LanguageHelper, EnumHelper, SystemResources and the application's resource
 * dictionary, so none of them raises change notifications. A null source value yields an empty
 * string, Transparent, or no icon.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class DocumentResponseObject : DocumentResponse
    {
        public string DisplayDocumentType
        {
            // The resource key is "DocumentType" followed by the DocumentTypeEnum member name; an
            // id that matches no member prints as digits, so an unmatched 7 would look up
            // "DocumentType7".
            get { return DocumentTypeId == null ? "" : LanguageHelper.GetString($"DocumentType{(DocumentTypeEnum)DocumentTypeId.Value}"); }
        }
        public string DisplayDocumentStatus
        {
            get { return DocumentStatus == null ? "" : EnumHelper.GetDocumentStatusName(DocumentStatus); }
        }

        public string DisplayDateModified
        {
            get { return DateModified == null ? "" : SystemResources.GetFormatedDate(DateModified.Value, FormatedDateType.MMMM_dd_yyyy); }
        }

        /// <summary>
        /// Not derived from the response; it stays null until assigned and raises no notification.
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// Colors are read by key from Application.Current.Resources, so those keys must exist
        /// there and hold Color values for the cast to succeed.
        /// </summary>
        public Color StatusColor
        {
            get
            {
                if (DocumentStatus == null)
                    return Color.Transparent;

                switch ((DocumentStatusEnum?)DocumentStatus)
                {
                    case DocumentStatusEnum.Rejected:
                        return (Color)Application.Current.Resources["ColorErrorDark"];
                    case DocumentStatusEnum.Verified:
                        return (Color)Application.Current.Resources["ColorSuccessDark"];
                    case DocumentStatusEnum.New:
                        return (Color)Application.Current.Resources["ColorPrimaryRegular"];
                    // Expired, every system-deleted variant and Deleted share the gray also used
                    // for Pending; any status not listed falls through to Transparent.
                    case DocumentStatusEnum.Expired:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_30:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_30:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_31_60:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_31_60:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_61_90:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_61_90:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_91_120:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_91_120:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_121_150:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_121_150:
                    case DocumentStatusEnum.Deleted:
                        return (Color)Application.Current.Resources["ColorStatusGray"];
                    case DocumentStatusEnum.Pending:
                        return (Color)Application.Current.Resources["ColorStatusGray"];
                    default:
                        break;
                }
                return Color.Transparent;
            }
        }
        /// <summary>
        /// Returns image names as strings, which Xamarin.Forms converts implicitly to an
        /// ImageSource. Verified, Pending, null and unlisted statuses get no icon.
        /// </summary>
        public ImageSource Icon
        {
            get
            {
                if (DocumentStatus == null)
                    return null;

                switch ((DocumentStatusEnum?)DocumentStatus)
                {
                    case DocumentStatusEnum.Rejected:
                        return "AlertCircleRed";
                    case DocumentStatusEnum.Verified:
                        return null;
                    case DocumentStatusEnum.New:
                        return "TimeYellow";
                    // Uses the same grouping as StatusColor; a status added to one switch must
                    // also be added to the other to keep color and icon consistent.
                    case DocumentStatusEnum.Expired:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_30:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_30:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_31_60:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_31_60:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_61_90:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_61_90:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_91_120:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_91_120:
                    case DocumentStatusEnum.ExpiredSystemDeleted_Days_121_150:
                    case DocumentStatusEnum.RejectedSystemDeleted_Days_121_150:
                    case DocumentStatusEnum.Deleted:
                        return "CrossRecGray";
                    case DocumentStatusEnum.Pending:
                        return null;
                    default:
                        break;
                }

                return null;
            }
        }
    }
}
