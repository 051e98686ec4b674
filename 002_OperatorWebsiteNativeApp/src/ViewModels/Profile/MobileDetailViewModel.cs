using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Operator.Website.NativeApp.Resources.CustomObjects;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class MobileDetailViewModel : BaseViewModel
    {
        public MobileDetailViewModel()
        {
            Title = LanguageHelper.GetString("ContactDetails");

            // The subscription is dropped when the page disappears, so a failed verification can
            // be retried and a result arriving later never pops a page that is no longer shown.
            OnDisappearing += () => Xamarin.Forms.MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            Xamarin.Forms.MessagingCenter.Subscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult, async (result) =>
            {
                if (result.Result)
                {
                    if (result.KycPageType == KycPageTypeEnum.Phone)
                    {
                        // Only a successful phone verification navigates back.
                        await SystemResources.GoBack();
                    }
                }
            });
        }
    }
}
