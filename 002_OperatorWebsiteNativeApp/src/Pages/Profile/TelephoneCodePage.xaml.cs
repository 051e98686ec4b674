/*
 * Shows a popup page built entirely from its XAML markup.
 */
using Rg.Plugins.Popup.Pages;

namespace Operator.Website.NativeApp.Pages.Profile
{
    public partial class TelephoneCodePage : PopupPage
    {
        public TelephoneCodePage()
        {
            // Builds the XAML-declared controls.
            InitializeComponent();
        }
    }
}
