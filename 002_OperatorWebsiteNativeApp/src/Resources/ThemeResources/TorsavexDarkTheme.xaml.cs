/*
 * Code-behind for a XAML resource dictionary. The constructor loads the dictionary's compiled XAML
 * resources through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TorsavexDarkTheme : ResourceDictionary
    {
        public TorsavexDarkTheme()
        {
            InitializeComponent();
        }
    }
}
