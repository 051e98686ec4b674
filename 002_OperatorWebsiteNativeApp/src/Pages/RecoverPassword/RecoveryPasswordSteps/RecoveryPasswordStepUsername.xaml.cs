/*
 * Code-behind for a view that loads its compiled XAML layout and, when given a recover-password
 * view model, makes that model the source for the layout's bindings.
 */
using Operator.Website.NativeApp.ViewModels.RecoverPassword;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.RecoverPassword.RecoveryPasswordSteps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoveryPasswordStepUsername : ContentView
    {
        /// <summary>
        /// Without a view model, BindingContext stays unset, so bindings resolve only against a
        /// context inherited from a parent element.
        /// </summary>
        public RecoveryPasswordStepUsername()
        {
            InitializeComponent();
        }

        public RecoveryPasswordStepUsername(RecoverPasswordViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
