/*
 * Xamarin.Forms content view with compiled XAML, usable either bare or bound directly to a
 * supplied KycViewModel.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Kyc;
using Operator.Website.NativeApp.Views.Common;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KycPersonalDetail : ContentView
    {
        /// <summary>
        /// Leaves BindingContext unset, so bindings resolve against whatever context a parent
        /// element passes down.
        /// </summary>
        public KycPersonalDetail()
        {
            InitializeComponent();
        }
        
        public KycPersonalDetail(KycViewModel viewModel)
        {
            InitializeComponent();
            
            // Child elements inherit this view model as the source for their XAML bindings.
            BindingContext = viewModel;
        }
    }
}
