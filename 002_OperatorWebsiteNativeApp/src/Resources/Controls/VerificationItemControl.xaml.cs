using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    /// <summary>
    /// One step of the account verification list: its name, with a check once IsSelected says the
    /// step is verified and a grey circle until then.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VerificationItemControl : Grid
    {
        #region Bindable properties

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            nameof(Text), typeof(string), typeof(VerificationItemControl), null);

        /// <summary>
        /// Whether the step is verified.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(
            nameof(IsSelected), typeof(bool), typeof(VerificationItemControl), false, propertyChanged: OnIsSelectedChanged);

        #endregion

        #region Constructors

        public VerificationItemControl()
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

        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        #endregion

        #region Methods

        private static void OnIsSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((VerificationItemControl)bindable).UpdateState();
        }

        private void UpdateState()
        {
            // Property callbacks can run from the base constructor, before the named parts exist.
            if (PendingCircle == null) return;

            PendingCircle.IsVisible = !IsSelected;
        }

        #endregion
    }
}
