using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using System.Text;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class PersonalDetailsViewModel : BaseViewModel
    {
        public PersonalDetailsViewModel()
        {
            Title = LanguageHelper.GetString("PersonalDetails");
            // The subscription is dropped when the page disappears, so a failed save can be
            // retried and a result arriving later never pops a page that is no longer shown.
            OnDisappearing += () => MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            MessagingCenter.Subscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult, async result =>
            {
                if(result.Result)
                {
                    // Only a successful result for the personal details page navigates back.
                    if (result.KycPageType == KycPageTypeEnum.PersonalDetail)
                    {
                        await SystemResources.GoBack();
                    }
                }
            }, null);
        }
    }
}
