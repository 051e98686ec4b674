/*
 * Code-behind for a resource dictionary whose entries are declared in XAML.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.ThemeResources
{
    public partial class SolmeDexDarkTheme : ResourceDictionary
    {
        public SolmeDexDarkTheme()
        {
            // Must run in the constructor, or the dictionary stays empty.
            InitializeComponent();
        }
    }
}
