/*
 * Code-behind for a Xamarin.Forms page; its constructor only builds the layout declared in XAML.
 */
using Operator.Website.NativeApp.ViewModels.Trakings;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Pages.Trakings
{
    public partial class ConfirmTrakingPage : ContentPage
    {
        public ConfirmTrakingPage()
        {
            InitializeComponent();
        }
    }
}
