/*
 * Holds the bindable state of a single entry in the bottom navigation bar. Each setter stores the
 * new value and raises PropertyChanged under the property's own name, so bound UI refreshes. No
 * setter compares the old and new values, so assigning the same value still notifies.
 * ShowTopRightIndicator is computed from IsSelected, TopRightIndicatorColor and
 * TopRightIndicatorShowOnSelected, so each of those setters also raises a change for it.
 * ContentViewType is resolved from the ContentViewTypeSource string by reflection each time it is
 * read.
 */
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
   public partial class NavBarItem : ObservableObject
    {
        private NavBarItemTypeEnum _itemType;

        public NavBarItemTypeEnum ItemType
        {
            get
            {
                return this._itemType;
            }
            set
            {
                // The value is stored before notifying, so listeners that read the property during
                // the event see the new value.
                this._itemType = value;
                this.OnPropertyChanged("ItemType");
            }
        }

        private ImageSource _icon;

        public ImageSource Icon
        {
            get
            {
                return this._icon;
            }
            set
            {
                this._icon = value;
                this.OnPropertyChanged("Icon");
            }
        }

        private ImageSource _selectedIcon;

        public ImageSource SelectedIcon
        {
            get
            {
                return this._selectedIcon;
            }
            set
            {
                this._selectedIcon = value;
                this.OnPropertyChanged("SelectedIcon");
            }
        }

        /// <summary>
        /// This is kept separate from Icon and SelectedIcon. Nothing in this class switches it when
        /// IsSelected changes, so whatever changes the selection must also assign it.
        /// </summary>
        private ImageSource _currentIcon;

        public ImageSource CurrentIcon
        {
            get
            {
                return this._currentIcon;
            }
            set
            {
                this._currentIcon = value;
                this.OnPropertyChanged("CurrentIcon");
            }
        }

        private string _textKey;

        public string TextKey
        {
            get
            {
                return this._textKey;
            }
            set
            {
                this._textKey = value;
                this.OnPropertyChanged("TextKey");
            }
        }

        private string _text;

        public string Text
        {
            get
            {
                return this._text;
            }
            set
            {
                this._text = value;
                this.OnPropertyChanged("Text");
            }
        }

        private bool _isSelected;

        public bool IsSelected
        {
            get
            {
                return this._isSelected;
            }
            set
            {
                this._isSelected = value;
                this.OnPropertyChanged("IsSelected");
                // ShowTopRightIndicator depends on IsSelected. Without this second notification, a
                // bound indicator would keep its old visibility.
                this.OnPropertyChanged("ShowTopRightIndicator");
            }
        }

        private double _itemWidth;

        public double ItemWidth
        {
            get
            {
                return this._itemWidth;
            }
            set
            {
                this._itemWidth = value;
                this.OnPropertyChanged("ItemWidth");
            }
        }

        private View _contentView;

        public View ContentView
        {
            get
            {
                return this._contentView;
            }
            set
            {
                this._contentView = value;
                this.OnPropertyChanged("ContentView");
            }
        }

        /// <summary>
        /// Returns null for a null or empty source. Otherwise it calls the single-argument
        /// Type.GetType, which returns null when the name cannot be resolved. The name needs to be
        /// assembly-qualified unless the type lives in the calling assembly or the core library.
        /// </summary>
        public Type ContentViewType
        {
            get
            {
                if (string.IsNullOrEmpty(this.ContentViewTypeSource))
                    return null;

               // Nothing is cached, so each read repeats the reflection lookup.
               return Type.GetType(this.ContentViewTypeSource);
            }
        }

        private string _contentViewTypeSource;

        public string ContentViewTypeSource
        {
            get
            {
                return this._contentViewTypeSource;
            }
            set
            {
                this._contentViewTypeSource = value;
                // Only this name is raised, so bindings to ContentViewType are not told that the
                // resolved type changed.
                this.OnPropertyChanged("ContentViewTypeSource");
            }
        }

        private Color _textColor;
        private Color _selectedTextColor;

        public Color TextColor
        {
            get
            {
                return this._textColor;
            }
            set
            {
                this._textColor = value;
                this.OnPropertyChanged("TextColor");
            }
        }

        public Color SelectedTextColor
        {
            get
            {
                return this._selectedTextColor;
            }
            set
            {
                this._selectedTextColor = value;
                this.OnPropertyChanged("SelectedTextColor");
            }
        }

        private int _count;

        /// <summary>
        /// Any int is accepted; there is no range check, so negative values are stored as given.
        /// </summary>
        public int Count
        {
            get
            {
                return this._count;
            }
            set
            {
                this._count = value;
                this.OnPropertyChanged("Count");
            }
        }

        private string _url;

        public string Url
        {
            get
            {
                return this._url;
            }
            set
            {
                this._url = value;
                this.OnPropertyChanged("Url");
            }
        }

        /// <summary>
        /// Kept as a string. A null or empty value switches the indicator off, whatever the
        /// selection state.
        /// </summary>
        private string _topRightIndicatorColor;

        public string TopRightIndicatorColor
        {
            get
            {
                return this._topRightIndicatorColor;
            }
            set
            {
                this._topRightIndicatorColor = value;
                this.OnPropertyChanged("TopRightIndicatorColor");
                // The color's presence is one input to ShowTopRightIndicator, so its binding must
                // refresh too.
                this.OnPropertyChanged("ShowTopRightIndicator");

            }
        }

        private bool _topRightIndicatorShowOnSelected;

        public bool TopRightIndicatorShowOnSelected
        {
            get
            {
                return this._topRightIndicatorShowOnSelected;
            }
            set
            {
                this._topRightIndicatorShowOnSelected = value;
                this.OnPropertyChanged("TopRightIndicatorShowOnSelected");
                // Notified here because this flag decides whether a selected item keeps its
                // indicator.
                this.OnPropertyChanged("ShowTopRightIndicator");
            }
        }

        public bool ShowTopRightIndicator
        {
            get
            {
                // With a color such as "#F00" set: an unselected item gives true; a selected item
                // gives false unless TopRightIndicatorShowOnSelected is true. With an empty color,
                // the result is always false.
                if (!string.IsNullOrEmpty(this.TopRightIndicatorColor) && (!this.IsSelected || this.TopRightIndicatorShowOnSelected))
                    return true;
                else
                    return false;
            }
        }
    }
}
