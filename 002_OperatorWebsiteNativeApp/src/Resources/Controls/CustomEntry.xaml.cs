using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// A rounded input box holding a CustomClearEntry, with an optional icon on the left, the
    /// placeholder repeated above the text once something is typed, and a red border while
    /// IsValid is false.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CustomEntry : Grid
    {
        #region Bindable properties

        /// <summary>
        /// Two-way, so what the user types flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(CustomEntry), null, BindingMode.TwoWay, propertyChanged: OnStateChanged);

        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder), typeof(string), typeof(CustomEntry), null);

        public static readonly BindableProperty IsPasswordProperty = BindableProperty.Create(
            nameof(IsPassword), typeof(bool), typeof(CustomEntry), false);

        public static readonly BindableProperty IconProperty = BindableProperty.Create(
            nameof(Icon), typeof(ImageSource), typeof(CustomEntry), null, propertyChanged: OnStateChanged);

        public static readonly BindableProperty IconMarginProperty = BindableProperty.Create(
            nameof(IconMargin), typeof(Thickness), typeof(CustomEntry), new Thickness(16, 0, 0, 0));

        public static readonly BindableProperty ContentMarginProperty = BindableProperty.Create(
            nameof(ContentMargin), typeof(Thickness), typeof(CustomEntry), new Thickness(16, 0));

        /// <summary>
        /// Drawn over the default input background; Transparent leaves the default showing.
        /// </summary>
        public static readonly BindableProperty EntryColorProperty = BindableProperty.Create(
            nameof(EntryColor), typeof(Color), typeof(CustomEntry), Color.Transparent);

        /// <summary>
        /// Only shown, never changed by the control: the owner decides validity. Two-way because
        /// callers bind it that way.
        /// </summary>
        public static readonly BindableProperty IsValidProperty = BindableProperty.Create(
            nameof(IsValid), typeof(bool), typeof(CustomEntry), true, BindingMode.TwoWay, propertyChanged: OnStateChanged);

        /// <summary>
        /// When true, the placeholder stays visible above the text after the user starts typing.
        /// </summary>
        public static readonly BindableProperty TopPlaceholderVisibleProperty = BindableProperty.Create(
            nameof(TopPlaceholderVisible), typeof(bool), typeof(CustomEntry), true, propertyChanged: OnStateChanged);

        public static readonly BindableProperty KeyboardTypeProperty = BindableProperty.Create(
            nameof(KeyboardType), typeof(Keyboard), typeof(CustomEntry), Keyboard.Default);

        public static readonly BindableProperty MaxLengthProperty = BindableProperty.Create(
            nameof(MaxLength), typeof(int), typeof(CustomEntry), int.MaxValue);

        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(
            nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(CustomEntry), TextAlignment.Start);

        #endregion

        #region Constructors

        public CustomEntry()
        {
            InitializeComponent();
            UpdateState();
        }

        #endregion

        #region Properties

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Thickness IconMargin
        {
            get => (Thickness)GetValue(IconMarginProperty);
            set => SetValue(IconMarginProperty, value);
        }

        public Thickness ContentMargin
        {
            get => (Thickness)GetValue(ContentMarginProperty);
            set => SetValue(ContentMarginProperty, value);
        }

        public Color EntryColor
        {
            get => (Color)GetValue(EntryColorProperty);
            set => SetValue(EntryColorProperty, value);
        }

        public bool IsValid
        {
            get => (bool)GetValue(IsValidProperty);
            set => SetValue(IsValidProperty, value);
        }

        public bool TopPlaceholderVisible
        {
            get => (bool)GetValue(TopPlaceholderVisibleProperty);
            set => SetValue(TopPlaceholderVisibleProperty, value);
        }

        public Keyboard KeyboardType
        {
            get => (Keyboard)GetValue(KeyboardTypeProperty);
            set => SetValue(KeyboardTypeProperty, value);
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty);
            set => SetValue(HorizontalTextAlignmentProperty, value);
        }

        #endregion

        #region Methods

        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((CustomEntry)bindable).UpdateState();
        }

        /// <summary>
        /// Shows the icon only when one is set, the top placeholder only when asked for and text
        /// is present, and the red border only while invalid.
        /// </summary>
        private void UpdateState()
        {
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (InvalidFrame == null) return;

            IconImage.IsVisible = Icon != null;
            TopPlaceholderLabel.IsVisible = TopPlaceholderVisible && !string.IsNullOrEmpty(Text);
            InvalidFrame.IsVisible = !IsValid;
        }

        #endregion
    }
}
