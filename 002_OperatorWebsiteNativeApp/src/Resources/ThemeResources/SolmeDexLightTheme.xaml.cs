/*
 * Code-behind for a XAML resource dictionary that is compiled ahead of time. AppStaticConfig
 * creates it as the SolmeDex light theme.
 */
using Operator.Website.NativeApp.Resources.ThemeResources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Resources.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SolmeDexLightTheme : ResourceDictionary
    {
        public SolmeDexLightTheme()
        {
            // Loads the resources defined in the XAML into this instance.
            InitializeComponent();
        }
    }
}
