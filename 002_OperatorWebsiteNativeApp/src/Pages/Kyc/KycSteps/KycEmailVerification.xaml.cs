/*
 * Builds a XAML-defined Xamarin.Forms view and, when given a KycViewModel, makes it the source for
 * the view's data bindings.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Kyc;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
    public partial class KycEmailVerification : ContentView
    {
        public KycEmailVerification()
        {
            InitializeComponent();
        }

        public KycEmailVerification(KycViewModel viewModel)
        {
            InitializeComponent();

            // Without this assignment, as in the parameterless constructor, the view takes its
            // binding context from its parent element.
            BindingContext = viewModel;
        }
    }
}
