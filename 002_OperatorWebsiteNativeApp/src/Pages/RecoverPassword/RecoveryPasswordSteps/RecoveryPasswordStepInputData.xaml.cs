/*
 * Password-recovery step view with compiled XAML, built either without data or bound to a supplied
 * recovery view model.
 */
using Operator.Website.NativeApp.ViewModels.RecoverPassword;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.RecoverPassword.RecoveryPasswordSteps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoveryPasswordStepInputData : ContentView
    {
        public RecoveryPasswordStepInputData()
        {
            InitializeComponent();
        }

        public RecoveryPasswordStepInputData(RecoverPasswordViewModel viewModel)
        {
            InitializeComponent();

            // Child elements inherit this context, so bindings declared in the XAML read from the
            // supplied view model.
            BindingContext = viewModel;
        }
    }
}
