using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// One contact channel (e-mail or mobile) of the profile: its caption and value, whether it is
    /// verified, a link that runs VerifyCommand while it is not, and an edit button that runs
    /// EditCommand when CanEdit allows it.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactVerifyItemControl : Grid
    {
        #region Bindable properties

        /// <summary>
        /// The caption shown above the value.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create(
            nameof(Placeholder), typeof(string), typeof(ContactVerifyItemControl), null);

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(ContactVerifyItemControl), null, propertyChanged: OnStateChanged);

        public static readonly BindableProperty IsVerifiedProperty = BindableProperty.Create(
            nameof(IsVerified), typeof(bool), typeof(ContactVerifyItemControl), false, propertyChanged: OnStateChanged);

        public static readonly BindableProperty VerifyCommandProperty = BindableProperty.Create(
            nameof(VerifyCommand), typeof(Command), typeof(ContactVerifyItemControl), null);

        public static readonly BindableProperty EditCommandProperty = BindableProperty.Create(
            nameof(EditCommand), typeof(Command), typeof(ContactVerifyItemControl), null);

        public static readonly BindableProperty CanEditProperty = BindableProperty.Create(
            nameof(CanEdit), typeof(bool), typeof(ContactVerifyItemControl), false);

        #endregion

        #region Constructors

        public ContactVerifyItemControl()
        {
            InitializeComponent();
            UpdateState();
        }

        #endregion

        #region Properties

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public bool IsVerified
        {
            get => (bool)GetValue(IsVerifiedProperty);
            set => SetValue(IsVerifiedProperty, value);
        }

        public Command VerifyCommand
        {
            get => (Command)GetValue(VerifyCommandProperty);
            set => SetValue(VerifyCommandProperty, value);
        }

        public Command EditCommand
        {
            get => (Command)GetValue(EditCommandProperty);
            set => SetValue(EditCommandProperty, value);
        }

        public bool CanEdit
        {
            get => (bool)GetValue(CanEditProperty);
            set => SetValue(CanEditProperty, value);
        }

        #endregion

        #region Methods

        private static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((ContactVerifyItemControl)bindable).UpdateState();
        }

        /// <summary>
        /// The verify link is offered only for a value that is there and not yet verified.
        /// </summary>
        private void UpdateState()
        {
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (VerifyButton == null) return;

            VerifyButton.IsVisible = !IsVerified && !string.IsNullOrEmpty(Text);
        }

        #endregion
    }
}
