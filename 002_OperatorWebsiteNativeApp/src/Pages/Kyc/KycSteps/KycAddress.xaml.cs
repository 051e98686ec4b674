/*
 * XAML-backed content view whose constructors load its markup and can bind it to a supplied
 * KycViewModel.
 */
using Xamarin.Forms;
using Operator.Website.NativeApp.ViewModels.Kyc;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
    public partial class KycAddress : ContentView
    {
        /// <summary>
        /// Leaves BindingContext unset, so bindings use the context inherited from the parent
        /// element.
        /// </summary>
        public KycAddress()
        {
            InitializeComponent();
        }

        public KycAddress(KycViewModel viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent so the loaded XAML bindings resolve against this
            // view model.
            BindingContext = viewModel;
        }
    }
}
