using Operator.Website.NativeApp.ViewModels.Kyc;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
    public partial class KycDocuments : ContentView
    {
        public KycDocuments()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingContext here feeds Back and CancelVerification; Add-new-document and Complete bind
        /// to the documents view's own context.
        /// </summary>
        public KycDocuments(KycViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
