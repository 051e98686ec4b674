/*
 * Backs the email contact-details page: it sets the localized title and asks
 * PersonalInformationPage to reload its data through MessagingCenter, both when the navigation
 * back button is used and when CloseCommand runs.
 */
using System;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class EmailDetailViewModel : BaseViewModel
    {

        public EmailDetailViewModel()
        {
            Title = LanguageHelper.GetString("ContactDetails");
            OnNavBackClicked += () =>
            {
                MessagingCenter.Send(new MessagingCenterEventArgs.ReloadData(typeof(PersonalInformationPage)), MessagingCenterProperty.ReloadData);
            };
        }

        #region ***** Commands *****

        /// <summary>
        /// The reload is sent only after GoBack completes; if GoBack throws, no reload is sent and
        /// the exception is just logged.
        /// </summary>
        public Command CloseCommand => new Command(async () =>
        {
            try
            {
                await SystemResources.GoBack();
                MessagingCenter.Send(new MessagingCenterEventArgs.ReloadData(typeof(PersonalInformationPage)), MessagingCenterProperty.ReloadData);
            }
            catch (Exception exception)
            {
                SystemResources.LogError(exception);
            }
        });

        #endregion

    }
}
