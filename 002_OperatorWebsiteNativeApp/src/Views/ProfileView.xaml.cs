/*
 * Code-behind for a content view whose XAML is compiled at build time and which adds no behaviour.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileView : ContentView
    {
        public ProfileView()
        {
            // Builds the child elements declared in the XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
