/*
 * Code-behind for a XAML page that is compiled at build time; its constructor only loads that
 * markup.
 */
using Xamarin.CommunityToolkit.UI.Views.Options;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Operator.Website.NativeApp.ViewModels.Kyc;

namespace Operator.Website.NativeApp.Pages.Kyc
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class KycPage : ContentPage
    {
        public KycPage()
        {
            // This generated call builds the page from its XAML, so named elements exist only
            // after it runs.
            InitializeComponent();
        }
    }
}
