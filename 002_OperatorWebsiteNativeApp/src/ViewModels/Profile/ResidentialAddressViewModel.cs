/*
 * Sets the page title from a localized string, then listens for KYC action results while the page
 * is shown. A successful result for the address page type navigates back. The subscription is
 * removed when the page disappears, and any exception during setup is logged instead of thrown.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class ResidentialAddressViewModel : BaseViewModel
    {
        public ResidentialAddressViewModel()
        {
            try
            {
                Title = LanguageHelper.GetString("ResidentialAddress");

                // Unsubscribing on disappearance stops this view model from reacting to later KYC
                // results and calling GoBack after its page has gone.
                OnDisappearing += () => MessagingCenter.Unsubscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult);

                MessagingCenter.Subscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult, async (result) =>
                {
                    if (result.Result)
                    {
                        if (result.KycPageType == KycPageTypeEnum.Address)
                        {
                            await SystemResources.GoBack();
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
    }
}
