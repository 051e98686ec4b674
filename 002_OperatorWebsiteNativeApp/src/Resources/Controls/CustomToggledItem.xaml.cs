/*
 * Code-behind for a grid that looks like a list row with text, an optional description and a
 * toggle switch, with every setting exposed as a bindable property. InitializeComponent builds the
 * visual part, which can then bind to these properties. Setting ItemPosition runs a
 * property-changed callback that derives CornerRadius and HasBottomLine, so rows in a grouped list
 * get rounded ends and separators from one value. IsChecked, ItemPosition and ToggleMargin bind
 * two-way by default; the rest bind one-way.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;

using Xamarin.Forms;
namespace Operator.Website.NativeApp.Resources.Controls{
    /// <summary>
    ///     Simple grid with some default colors for a grouped list.
    ///     Looks like a list item with a toggle switch.
    /// </summary>
    public partial class CustomToggledItem : Grid
    {
        /// <summary>
        ///     Identifies the <see cref="Text"/> bindable property.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: nameof(Text),
            returnType: typeof(string),
            declaringType: typeof(CustomToggledItem),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        ///     Identifies the <see cref="Description"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DescriptionProperty = BindableProperty.Create(
            propertyName: nameof(Description),
            returnType: typeof(string),
            declaringType: typeof(CustomToggledItem),
            defaultValue: default(string),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        ///     Identifies the <see cref="HasBottomLine"/> bindable property.
        /// </summary>
        public static readonly BindableProperty HasBottomLineProperty = BindableProperty.Create(
            propertyName: nameof(HasBottomLine),
            returnType: typeof(bool),
            defaultValue: true,
            declaringType: typeof(CustomToggledItem),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The default of 0 matches what the Middle case sets, because the position callback does
        /// not run for a row left at its default position.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
             propertyName: nameof(CornerRadius),
             returnType: typeof(CornerRadius),
             defaultValue: new CornerRadius(0),
             declaringType: typeof(CustomToggledItem),
             defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Positional arguments: default Middle, two-way binding, no validation,
        /// OnItemPositionChanged as the changed callback, and no coercion or default-value creator.
        /// The callback fires only when the value really changes, so a row kept at Middle relies on
        /// the CornerRadius and HasBottomLine defaults matching that case.
        /// </summary>
        public static readonly BindableProperty ItemPositionProperty =
        BindableProperty.Create(nameof(ItemPosition), typeof(CustomItemPositionEnum), typeof(CustomToggledItem),
        CustomItemPositionEnum.Middle, BindingMode.TwoWay, null, OnItemPositionChanged, null, null);

        /// <summary>
        /// No default value is given, so this value-type property starts as false.
        /// </summary>
        public static readonly BindableProperty IsBoldProperty = BindableProperty.Create(
            propertyName: nameof(IsBold),
            returnType: typeof(bool),
            declaringType: typeof(CustomToggledItem),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// Two-way binding lets a change of the toggle flow back into a bound source property.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
             propertyName: nameof(IsChecked),
             returnType: typeof(bool),
             defaultValue: false,
             declaringType: typeof(CustomToggledItem),
             defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// The declared type is the concrete Command class rather than ICommand, so the bound value
        /// must be a Command or derive from it for the getter's cast.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(
            propertyName: nameof(Command),
            returnType: typeof(Command),
            declaringType: typeof(CustomToggledItem),
            defaultBindingMode: BindingMode.OneWay);

        /// <summary>
        /// The default inset keeps the toggle 16 units from the right edge, with no margin on the
        /// other sides.
        /// </summary>
        public static readonly BindableProperty ToggleMarginProperty = BindableProperty.Create(
             propertyName: nameof(ToggleMargin),
             returnType: typeof(Thickness),
             defaultValue: new Thickness(0, 0, 16, 0),
             declaringType: typeof(CustomToggledItem),
             defaultBindingMode: BindingMode.TwoWay);

        public CustomToggledItem()
        {
            // Loads the markup and its bindings; any work that touches named child elements has to
            // come after this call.
            InitializeComponent();
        }

        /// <summary>
        ///     For what text to show in the item.
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        ///     For additional description.
        /// </summary>
        public string Description
        {
            get { return (string)GetValue(DescriptionProperty); }
            set { SetValue(DescriptionProperty, value); }
        }

        /// <summary>
        ///     Gets or sets if a line should be shown at the bottom of the list.
        /// </summary>
        public bool HasBottomLine
        {
            get { return (bool)GetValue(HasBottomLineProperty); }
            set { SetValue(HasBottomLineProperty, value); }
        }

        /// <summary>
        /// Normally driven by ItemPosition, but it can also be set on its own.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public CustomItemPositionEnum ItemPosition
        {
            get { return (CustomItemPositionEnum)GetValue(ItemPositionProperty); }
            set { SetValue(ItemPositionProperty, value); }
        }

        /// <summary>
        /// The static callback casts the bindable object to this control and hands off to the
        /// virtual overload, so derived controls can change how positions are styled.
        /// </summary>
        private static void OnItemPositionChanged(BindableObject bindable, object oldvalue, object newvalue)
        {
            ((CustomToggledItem)bindable).OnItemPositionChanged(oldvalue, newvalue);
        }

        /// <summary>
        /// Receives the new value boxed as object; it is cast back to the enum before choosing a
        /// case.
        /// </summary>
        protected virtual void OnItemPositionChanged(object oldValue, object newValue)
        {
            // Example: with First, the corners become (10, 10, 0, 0) in top-left, top-right,
            // bottom-left, bottom-right order, and the separator is kept. Any value outside the
            // four cases leaves both properties as they were.
            switch ((CustomItemPositionEnum)newValue)
            {
                case CustomItemPositionEnum.First:
                    // These assignments overwrite a CornerRadius or HasBottomLine set earlier, so
                    // a later position change replaces any hand-set values.
                    CornerRadius = new CornerRadius(10, 10, 0, 0);
                    HasBottomLine = true;
                    break;
                case CustomItemPositionEnum.Middle:
                    CornerRadius = new CornerRadius(0);
                    HasBottomLine = true;
                    break;
                case CustomItemPositionEnum.Last:
                    CornerRadius = new CornerRadius(0, 0, 10, 10);
                    // The last row of a group gets no separator because nothing follows it inside
                    // the group.
                    HasBottomLine = false;
                    break;
                case CustomItemPositionEnum.Alone:
                    // A row alone in its group is rounded on all four corners and shows no
                    // separator.
                    CornerRadius = new CornerRadius(10);
                    HasBottomLine = false;
                    break;
            }
        }

        /// <summary>
        ///     Gets or sets if the text is shown in the heading style.
        /// </summary>
        public bool IsBold
        {
            get { return (bool)GetValue(IsBoldProperty); }
            set { SetValue(IsBoldProperty, value); }
        }

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public Thickness ToggleMargin
        {
            get { return (Thickness)GetValue(ToggleMarginProperty); }
            set { SetValue(ToggleMarginProperty, value); }
        }
    }
}
