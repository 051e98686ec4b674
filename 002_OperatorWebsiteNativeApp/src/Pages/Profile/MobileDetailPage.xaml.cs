/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled and loaded on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Profile
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MobileDetailPage : ContentPage
	{
		public MobileDetailPage()
		{
			InitializeComponent();
		}
	}
}
