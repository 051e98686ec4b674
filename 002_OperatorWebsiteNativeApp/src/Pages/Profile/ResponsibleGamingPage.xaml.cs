/*
 * Xamarin.Forms page code-behind; its XAML is compiled at build time, and the class adds no
 * behaviour.
 */
using Operator.Website.NativeApp.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Profile;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ResponsibleGamingPage : ContentPage
{
	public ResponsibleGamingPage()
	{
		// This generated call builds the controls declared in the XAML, so it must run before they
		// are used.
		InitializeComponent();
	}
}
