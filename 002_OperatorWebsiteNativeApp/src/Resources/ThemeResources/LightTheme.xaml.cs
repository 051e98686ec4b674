/*
 * Code-behind for a resource dictionary whose entries are declared in XAML.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.ThemeResources
{
    public partial class LightTheme : ResourceDictionary
    {
        public LightTheme()
        {
            // Fills this dictionary with the resources declared in its paired XAML.
            InitializeComponent();
        }
    }
}
