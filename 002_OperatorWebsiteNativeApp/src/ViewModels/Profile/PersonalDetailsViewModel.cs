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
            // The subscription lasts for a single result: it is removed after the first message
            // whether it succeeded or not.
            MessagingCenter.Subscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult, async result =>
            {
                if(result.Result)
                {
                    // Only a successful result for the personal details page navigates back; any
                    // other result still ends the subscription.
                    if (result.KycPageType == KycPageTypeEnum.PersonalDetail)
                    {
                        await SystemResources.GoBack();
                    }
                }
                MessagingCenter.Unsubscribe<MessagingCenterEventArgs.KycActionResult>(this, MessagingCenterProperty.KycActionResult);
            }, null);
        }
    }
}
