/*
 * Declares two Xamarin.Forms resource dictionaries whose constructors fill themselves with
 * resources via their partial classes' InitializeComponent.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.ThemeResources
{
    public partial class TorsavexLightTheme : ResourceDictionary
    {
        public TorsavexLightTheme()
        {
            // Loads this dictionary's declared resources; they are not present before this call.
            InitializeComponent();
        }
    }

    public partial class DarkTheme : ResourceDictionary
    {
        public DarkTheme()
        {
            InitializeComponent();
        }
    }
}
