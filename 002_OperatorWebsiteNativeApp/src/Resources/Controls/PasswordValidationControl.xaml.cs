using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// One password rule: its text, with a check mark once IsChecked says the password meets it
    /// and a grey dot until then.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordValidationControl : Grid
    {
        #region Bindable properties

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(PasswordValidationControl), null);

        /// <summary>
        /// Whether the rule is met; the owner works it out, the control only shows it.
        /// </summary>
        public static readonly BindableProperty IsCheckedProperty = BindableProperty.Create(
            nameof(IsChecked), typeof(bool), typeof(PasswordValidationControl), false, propertyChanged: OnIsCheckedChanged);

        #endregion

        #region Constructors

        public PasswordValidationControl()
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

        public bool IsChecked
        {
            get => (bool)GetValue(IsCheckedProperty);
            set => SetValue(IsCheckedProperty, value);
        }

        #endregion

        #region Methods

        private static void OnIsCheckedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((PasswordValidationControl)bindable).UpdateState();
        }

        /// <summary>
        /// A met rule gets the primary text colour, an unmet one stays secondary.
        /// </summary>
        private void UpdateState()
        {
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (RuleLabel == null) return;

            UncheckedDot.IsVisible = !IsChecked;
            RuleLabel.SetDynamicResource(Label.TextColorProperty, IsChecked ? "ColorTextPrimary" : "ColorTextSecondary");
        }

        #endregion
    }
}
