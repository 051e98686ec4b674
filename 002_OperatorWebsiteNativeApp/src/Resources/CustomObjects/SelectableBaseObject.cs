using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.Resources.CustomObjects
{
    /// <summary>
    /// One row of a pick list (countries, languages, currencies, document types); IsSelected marks
    /// the row chosen now.
    /// </summary>
    public class SelectableBaseObject : ObservableObject
    {
        private bool _isSelected;
        private CustomItemPositionEnum _itemPosition = CustomItemPositionEnum.Alone;

        public int Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Place of the row in its list, which decides its rounded corners.
        /// </summary>
        public CustomItemPositionEnum ItemPosition
        {
            get => _itemPosition;
            set
            {
                _itemPosition = value;
                OnPropertyChanged(nameof(ItemPosition));
            }
        }
    }
}
