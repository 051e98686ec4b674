/*
 * Sign-in page that receives a username through a Shell navigation query parameter and hands it to
 * its view model whenever the page appears.
 */
using Operator.Website.NativeApp.ViewModels.Authorization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Authorization
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(Username), nameof(Username))]
    public partial class SmsSignInPage : ContentPage
    {
        public string Username { get; set; }
        public SmsSignInPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// BindingContext must be a SmsSignInViewModel, or the cast throws.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((SmsSignInViewModel)BindingContext).Username = Username;
        }
    }
}
