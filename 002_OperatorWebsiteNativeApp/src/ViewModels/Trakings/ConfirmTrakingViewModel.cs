/*
 * When the user confirms, records that the tracking modal was shown, asks for tracking consent in
 * a platform-specific way, stores the answer in Settings.IsTrackingAllowed and navigates back. On
 * iOS it uses the registered IAppTrackingTransparencyService and prompts only when permission is
 * not yet granted. Other platforms show an AttAndroidPopup and store the result passed to its
 * OnClose event.
 */
#region Using Directives

using Operator.Website.NativeApp.Pages;
using Operator.Website.NativeApp.Pages.Trakings;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

#endregion

namespace Operator.Website.NativeApp.ViewModels.Trakings
{
    public class ConfirmTrakingViewModel: BaseViewModel
    {
        public ConfirmTrakingViewModel()
        {
        }


        #region Commands
        public Command ConfirmCommand
        {
            get => new Command(async (item) =>
            {
                try
                {
                    // Set before any other step, so the modal counts as shown even if a later step
                    // returns early or throws.
                    Settings.IsTrackingModalShowed = true;
                    
                    bool isIos = Device.RuntimePlatform == Xamarin.Essentials.DevicePlatform.iOS.ToString();
                    if (isIos)
                    {
                        var tracking = DependencyService.Get<IAppTrackingTransparencyService>();
                        // With no tracking service registered, the command returns here without
                        // writing IsTrackingAllowed or going back.
                        if (tracking is null)
                            return;

                        var status = await tracking.CheckStatusAsync();
                        // When permission is already granted, the allowed flag is set and the
                        // page is closed without prompting.
                        if (status != Xamarin.Essentials.PermissionStatus.Granted)
                        {
                            var result = await tracking.RequestPermissionAsync();
                            Settings.IsTrackingAllowed = result == Xamarin.Essentials.PermissionStatus.Granted;
                            await SystemResources.GoBack();
                        }
                        else
                        {
                            Settings.IsTrackingAllowed = true;
                            await SystemResources.GoBack();
                        }
                    }
                    else
                    {
                        var dialog = new AttAndroidPopup();
                        // The answer is stored and the page goes back only when the popup closes,
                        // not when it is pushed.
                        dialog.OnClose += async (bool a) =>
                        {
                            Settings.IsTrackingAllowed = a;
                            await SystemResources.GoBack();
                        };
                        await PopupNavigation.Instance.PushAsync(dialog);
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }
        #endregion

    }
}
