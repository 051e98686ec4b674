using Operator.Website.NativeApp.Resources.Classes;
using System;
using System.Collections;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// A rounded input box with a small header above one input; InputType picks whether that input
    /// is an entry (Text), a picker (Items, DisplayMemberPath, SelectedItem), a date picker
    /// (SelectedDate) or a read-only label (Text).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomInput : Grid
    {
        #region Bindable properties

        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(
            nameof(Header), typeof(string), typeof(CustomInput), null, propertyChanged: OnHeaderChanged);

        /// <summary>
        /// Shown while nothing is entered or chosen: the entry placeholder, the picker title or the
        /// date picker placeholder.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder), typeof(string), typeof(CustomInput), null, propertyChanged: OnDateChanged);

        public static readonly BindableProperty InputTypeProperty = BindableProperty.Create(
            nameof(InputType), typeof(CustomInputTypeEnum), typeof(CustomInput), CustomInputTypeEnum.Entry, propertyChanged: OnInputTypeChanged);

        /// <summary>
        /// Two-way, so text typed in Entry mode flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CustomInput), null, BindingMode.TwoWay);

        /// <summary>
        /// The property path of each item shown by the picker, e.g. "Name"; empty shows ToString().
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty = BindableProperty.Create(
            nameof(DisplayMemberPath), typeof(string), typeof(CustomInput), null, propertyChanged: OnItemsChanged);

        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(
            nameof(Items), typeof(IList), typeof(CustomInput), null, propertyChanged: OnItemsChanged);

        /// <summary>
        /// Two-way, so the item the user picks flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            nameof(SelectedItem), typeof(object), typeof(CustomInput), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        /// <summary>
        /// Two-way; null means no date chosen yet, and the placeholder is shown.
        /// </summary>
        public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
            nameof(SelectedDate), typeof(DateTime?), typeof(CustomInput), null, BindingMode.TwoWay, propertyChanged: OnDateChanged);

        #endregion

        #region Fields

        /// <summary>
        /// Set while the control itself pushes values into the inner pickers, so their change
        /// events are not taken as the user's choice.
        /// </summary>
        bool _updating;

        #endregion

        #region Constructors

        public CustomInput()
        {
            InitializeComponent();
            UpdateInputType();
            UpdateDate();
        }

        #endregion

        #region Properties

        public string Header
        {
            get => (string)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public CustomInputTypeEnum InputType
        {
            get => (CustomInputTypeEnum)GetValue(InputTypeProperty);
            set => SetValue(InputTypeProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public IList Items
        {
            get => (IList)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public DateTime? SelectedDate
        {
            get => (DateTime?)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        #endregion

        #region Property changes

        private static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (CustomInput)bindable;
            if (control.HeaderLabel == null) return;
            control.HeaderLabel.IsVisible = !string.IsNullOrEmpty(control.Header);
        }

        private static void OnInputTypeChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CustomInput)bindable).UpdateInputType();
        }

        private static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CustomInput)bindable).UpdateItems();
        }

        private static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CustomInput)bindable).UpdateSelectedItem();
        }

        private static void OnDateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CustomInput)bindable).UpdateDate();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows only the input that InputType names.
        /// </summary>
        private void UpdateInputType()
        {
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (InputEntry == null) return;

            InputEntry.IsVisible = InputType == CustomInputTypeEnum.Entry;
            InputPicker.IsVisible = InputType == CustomInputTypeEnum.Picker;
            InputDatePicker.IsVisible = InputType == CustomInputTypeEnum.DatePicker;
            InputLabel.IsVisible = InputType == CustomInputTypeEnum.Label;
        }

        /// <summary>
        /// Refills the picker and selects SelectedItem again, because a new ItemsSource clears the
        /// picker's selection.
        /// </summary>
        private void UpdateItems()
        {
            if (InputPicker == null) return;
            try
            {
                _updating = true;
                InputPicker.ItemDisplayBinding = string.IsNullOrEmpty(DisplayMemberPath) ? null : new Binding(DisplayMemberPath);
                InputPicker.ItemsSource = Items;
                InputPicker.SelectedItem = SelectedItem;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            finally
            {
                _updating = false;
            }
        }

        private void UpdateSelectedItem()
        {
            if (InputPicker == null || _updating) return;
            try
            {
                _updating = true;
                InputPicker.SelectedItem = SelectedItem;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            finally
            {
                _updating = false;
            }
        }

        /// <summary>
        /// Shows SelectedDate, or today's date under the placeholder while no date is chosen.
        /// </summary>
        private void UpdateDate()
        {
            if (InputDatePicker == null || _updating) return;
            try
            {
                _updating = true;
                InputDatePicker.Date = SelectedDate ?? DateTime.Today;
                InputDatePicker.Placeholder = SelectedDate == null ? Placeholder : null;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            finally
            {
                _updating = false;
            }
        }

        private void OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_updating) return;
            SelectedItem = InputPicker.SelectedItem;
        }

        /// <summary>
        /// The picker raises this only when the date changes, so choosing the date already shown
        /// (today, while empty) does not set SelectedDate.
        /// </summary>
        private void OnDateSelected(object sender, DateChangedEventArgs e)
        {
            if (_updating) return;
            SelectedDate = e.NewDate;
        }

        #endregion
    }
}
