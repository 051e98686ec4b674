using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Operator.Website.NativeApp.Resources.Classes;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class IdDocumentsViewModel : BaseViewModel
    {

        public IdDocumentsViewModel()
        {
            Title = LanguageHelper.GetString("IDDocuments");

            // The subscription is dropped when the page disappears, so a result arriving later
            // never pops a page that is no longer shown.
            OnDisappearing += () => Xamarin.Forms.MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            Xamarin.Forms.MessagingCenter.Subscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult, async (result) =>
            {
                if (result.Result)
                {
                    if (result.KycPageType == Resources.CustomObjects.KycPageTypeEnum.Document)
                    {
                        // Only a successful document verification pops this page.
                        await SystemResources.GoBack();
                    }
                }
            });
        }

    }
}
