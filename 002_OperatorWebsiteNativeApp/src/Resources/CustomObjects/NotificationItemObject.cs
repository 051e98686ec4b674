/*
 * Represents one row of a notification list for binding; the row is either a group heading or an
 * entry. Setters store values and call OnPropertyChanged. Margin and ItemPosition carry layout
 * data for the row, IsChecked holds the toggle state, and DisplayName turns GroupName or the tail
 * of Name into localized text through LanguageHelper. DisplayName is computed on every read and is
 * not raised by any setter.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System.Linq;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    public class NotificationItemObject : ObservableObject
    {
        #region Fields
        private int _id;
        private string _name;
        private string _groupName;
        /// <summary>
        /// A long rather than an int, matching NotificationItem.Code in the database.
        /// </summary>
        private long _code;
        private bool _isChecked;
        private bool _isGroupItem;
        private Thickness _margin;
        private CustomItemPositionEnum _itemPosition;
        #endregion

        #region Properties
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged(nameof(Id));
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public string GroupName
        {
            get { return _groupName; }
            set
            {
                _groupName = value;
                OnPropertyChanged(nameof(GroupName));
            }
        }

        public long Code
        {
            get { return _code; }
            set
            {
                _code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public bool IsGroupItem
        {
            get { return _isGroupItem; }
            set
            {
                _isGroupItem = value;
                OnPropertyChanged(nameof(IsGroupItem));
            }
        }

        public Thickness Margin
        {
            get { return _margin; }
            set
            {
                _margin = value;
                OnPropertyChanged(nameof(Margin));
            }
        }

        public CustomItemPositionEnum ItemPosition
        {
            get { return _itemPosition; }
            set
            {
                _itemPosition = value;
                OnPropertyChanged(nameof(ItemPosition));
            }
        }
        #endregion

        #region Helpers
        public string DisplayName
        {
            get
            {
                if (IsGroupItem)
                {
                    // Group rows use GroupName directly as the resource key.
                    return LanguageHelper.GetString(GroupName);
                }
                else
                {
                    // Only the text after the last underscore matters. For example, "Promo_SMS"
                    // splits into "Promo" and "SMS", lowercases to "sms" and maps to the
                    // "SMSNotifications" key; a name without underscores is used whole.
                    var arr = Name?.Split("_");
                    string lastItem = arr?.LastOrDefault();
                    // The comparison ignores case through ToLower. The values sms, email, call and
                    // push each map to a fixed key; any other last segment is passed to
                    // LanguageHelper as the key itself.
                    if (lastItem.ToLower() == "sms")
                        return LanguageHelper.GetString("SMSNotifications");
                    else if (lastItem.ToLower() == "email")
                        return LanguageHelper.GetString("EmailNotifications");
                    else if (lastItem.ToLower() == "call")
                        return LanguageHelper.GetString("PhoneCall");
                    else if (lastItem.ToLower() == "push")
                        return LanguageHelper.GetString("PushNotifications");
                    else
                        return LanguageHelper.GetString(lastItem);
                }
            }
        }
        #endregion
    }
}
