/*
 * Content view whose XAML layout is built by InitializeComponent, optionally bound to a passed
 * KycViewModel.
 */
using Operator.Website.NativeApp.ViewModels.Kyc;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
    public partial class KycMain : ContentView
    {
        public KycMain()
        {
            InitializeComponent();
        }

        public KycMain(KycViewModel viewModel)
        {
            InitializeComponent();
            // Bindings declared in the XAML then resolve against this view model.
            BindingContext = viewModel;
        }
    }
}
