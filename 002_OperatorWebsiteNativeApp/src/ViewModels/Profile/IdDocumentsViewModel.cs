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

            // Listens for one KYC result, then unsubscribes even on failure or another page type.
            // Later results are therefore ignored.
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
                Xamarin.Forms.MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            });
        }

    }
}
