/*
 * Acts as the app's Shell: at construction it registers a route for each listed page type, named
 * after the page's class, so other code can navigate to those pages by name. A failure during
 * registration is logged and does not stop the shell from being created. Hardware back presses are
 * first announced to shared listeners, and then default back handling proceeds.
 */
using Operator.Website.NativeApp.Pages.Authorization;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Pages.Kyc;
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Pages.RecoverPassword;
using Operator.Website.NativeApp.Pages.Trakings;
using Operator.Website.NativeApp.Resources.Classes;
using System;
using Xamarin.Forms;

namespace Operator.Website.NativeApp
{
    public partial class AppShell : Shell
    {
        public AppShell()
        {
            InitializeComponent();
            InitPages();
        }

        private void InitPages()
        {
            // An exception here ends registration at the failing call, so every route listed after
            // it stays unregistered while the shell still starts.
            try
            {
                // Each route name comes from nameof, so a navigation call that also uses nameof of
                // the page class matches it exactly.
                Routing.RegisterRoute(nameof(OtpAuthorizationPage), typeof(OtpAuthorizationPage));
                Routing.RegisterRoute(nameof(SignInPage), typeof(SignInPage));
                Routing.RegisterRoute(nameof(SmsSignInPage), typeof(SmsSignInPage));
                Routing.RegisterRoute(nameof(SolmeDexLoginPage), typeof(SolmeDexLoginPage));
                Routing.RegisterRoute(nameof(NotificationSettingsPage), typeof(NotificationSettingsPage));
                Routing.RegisterRoute(nameof(PersonalDetailsPage), typeof(PersonalDetailsPage));
                Routing.RegisterRoute(nameof(PersonalInformationPage), typeof(PersonalInformationPage));
                Routing.RegisterRoute(nameof(ResponsibleGamingPage), typeof(ResponsibleGamingPage));
                Routing.RegisterRoute(nameof(ResidentialAddressPage), typeof(ResidentialAddressPage));
                Routing.RegisterRoute(nameof(IdDocumentDetailPage), typeof(IdDocumentDetailPage));
                Routing.RegisterRoute(nameof(EmailDetailPage), typeof(EmailDetailPage));
                Routing.RegisterRoute(nameof(MobileDetailPage), typeof(MobileDetailPage));
                Routing.RegisterRoute(nameof(IdDocumentsPage), typeof(IdDocumentsPage));
                Routing.RegisterRoute(nameof(ProfilePage), typeof(ProfilePage));
                Routing.RegisterRoute(nameof(CountriesListPage), typeof(CountriesListPage));
                Routing.RegisterRoute(nameof(CommonListPage), typeof(CommonListPage));
                Routing.RegisterRoute(nameof(WebViewPage), typeof(WebViewPage));
                Routing.RegisterRoute(nameof(RecoverPasswordPage), typeof(RecoverPasswordPage));                
                Routing.RegisterRoute(nameof(KycPage), typeof(KycPage));
                Routing.RegisterRoute(nameof(ConfirmTrakingPage), typeof(ConfirmTrakingPage));
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // Listeners are notified first, and returning false then lets the platform's default
            // back navigation run, so these listeners cannot cancel it from here.
            SystemResources.Resources.RaiseOnBackButtonPressed();
            return false;
        }
    }
}
