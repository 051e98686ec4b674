/*
 * Loads the view's XAML layout and, when given a KycViewModel, makes it the source for the
 * layout's bindings.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.ViewModels.Kyc;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Pages.Kyc.KycSteps
{
	public partial class KycPhoneVerification : ContentView
	{
		public KycPhoneVerification ()
		{
			InitializeComponent ();
		}

		public KycPhoneVerification (KycViewModel viewModel)
		{
			InitializeComponent ();
			// Set after InitializeComponent so the XAML bindings resolve against this view model;
			// otherwise the parent's context is inherited.
			BindingContext = viewModel;
		}
	}
}
