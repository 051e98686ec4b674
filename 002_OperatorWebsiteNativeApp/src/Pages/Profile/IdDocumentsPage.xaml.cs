/*
 * Xamarin.Forms page whose constructor only loads the layout declared in its XAML.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Pages.Profile
{
    public partial class IdDocumentsPage : ContentPage
    {
		public IdDocumentsPage()
		{
			InitializeComponent();
		}
	}
}
