// Stand-in for the Rg.Plugins.Popup library: Popup.Init, the set-up call made by the Android head's
// MainActivity.
using Android.Content;

namespace Rg.Plugins.Popup
{
    public static class Popup
    {
        /// <summary>
        /// Called once by the Android activity with itself as <paramref name="context"/>. Popups
        /// are kept in the Xamarin.Forms-level stack of <see cref="Services.PopupNavigation"/>,
        /// which needs no native host, so there is nothing to attach.
        /// </summary>
        public static void Init(Context context)
        {
        }
    }
}
