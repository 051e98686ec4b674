/*
 * Code-behind for a Xamarin.Forms control whose layout comes from its companion XAML, compiled at
 * build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoInternetControl
    {
        public NoInternetControl()
        {
            // Builds the XAML-declared element tree, so named child elements exist only after this
            // call.
            InitializeComponent();
        }
    }
}
