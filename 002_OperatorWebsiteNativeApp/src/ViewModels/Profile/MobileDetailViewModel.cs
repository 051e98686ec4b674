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

            // A single-shot subscription that is removed after the first KycActionResult, whatever
            // its outcome.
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
                Xamarin.Forms.MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            });
        }
    }
}
