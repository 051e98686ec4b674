/*
 * Code-behind for a Xamarin.Forms view with build-time compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoreView : ContentView
    {
        public MoreView()
        {
            // Builds the XAML-declared controls before use.
            InitializeComponent();
        }
    }
}
