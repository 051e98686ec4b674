/*
 * A yes/no popup page: either button clears the shared open-popup flag, closes the topmost popup
 * with animation, then raises OnClose with true for yes and false for no, so subscribers hear the
 * answer only after the popup is gone.
 */
using System;
using Operator.Website.NativeApp.Resources.Classes;
using Rg.Plugins.Popup.Animations;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Trakings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AttAndroidPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public event MessageBoxPage.OnCloseEvent OnClose;
        public void RaiseOnClose(bool result) => OnClose?.Invoke(result);

        public AttAndroidPopup() => InitializeComponent();

        private async void OnNoClick(object sender, EventArgs e)
        {
            // The handler is async void, so its exceptions are caught and logged here rather than
            // left to escape.
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = false;

                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
                // If PopAsync throws, the catch skips this and OnClose is never raised.
                RaiseOnClose(false);
            }
            catch (Exception exception) { SystemResources.LogError(exception); }
        }
        private async void OnYesClick(object sender, EventArgs e)
        {
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = false;

                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync(true);
                RaiseOnClose(true);
            }
            catch (Exception exception) { SystemResources.LogError(exception); }
        }
    }
}
