// Stand-in for the Rg.Plugins.Popup library: PopupNavigation, the app-wide access point to the popup
// stack.
using Rg.Plugins.Popup.Contracts;

namespace Rg.Plugins.Popup.Services
{
    public static class PopupNavigation
    {
        /// <summary>
        /// The one popup stack of the app.
        /// </summary>
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }
}
