/*
 * Xamarin.Forms view for one password-recovery step, which builds its XAML layout and can be bound
 * to a recovery view model passed in.
 */
using Operator.Website.NativeApp.ViewModels.RecoverPassword;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.RecoverPassword.RecoveryPasswordSteps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoveryPasswordStepOptions : ContentView
    {
        /// <summary>
        /// Leaves BindingContext unset, so the view takes it from its parent element.
        /// </summary>
        public RecoveryPasswordStepOptions()
        {
            InitializeComponent();
        }

        public RecoveryPasswordStepOptions(RecoverPasswordViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = viewModel;
        }
    }
}
