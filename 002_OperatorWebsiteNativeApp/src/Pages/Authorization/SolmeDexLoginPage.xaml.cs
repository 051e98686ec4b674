/*
 * Passes the page title, which Shell navigation can fill from a Title query parameter, to the
 * login view model each time the page appears.
 */
using Operator.Website.NativeApp.Resources.Controls;
using Operator.Website.NativeApp.ViewModels.Authorization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Authorization
{
    [QueryProperty(nameof(Title), nameof(Title))]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SolmeDexLoginPage : ContentPage
    {
        public SolmeDexLoginPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The cast gives null when the binding context is missing or of another type, and the
            // title is then not copied.
            var viewModel = this.BindingContext as SolmeDexLoginViewModel;

            if (viewModel != null)
            {
                viewModel.Title = this.Title;
            }
        }
    }
}
