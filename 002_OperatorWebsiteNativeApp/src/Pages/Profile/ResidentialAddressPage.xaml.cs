/*
 * Code-behind for the residential address page; its constructor only loads the compiled XAML
 * layout.
 */
using Operator.Website.NativeApp.Resources.CustomObjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResidentialAddressPage : ContentPage
    {
        public ResidentialAddressPage()
        {
            InitializeComponent();
        }


    }
}
