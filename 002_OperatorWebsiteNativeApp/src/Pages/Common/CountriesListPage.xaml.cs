/*
 * Shows a country list whose CountryId, ShowDialCode and ShowFlag come in as Shell navigation
 * query parameters. On appearing, the page copies them into the view model and then runs Init.
 * Item taps go to the view model, and leaving the page broadcasts a CountrySelected message.
 */
using Operator.Website.NativeApp.ViewModels.Common;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(CountryId), nameof(CountryId))]
    [QueryProperty(nameof(ShowDialCode), nameof(ShowDialCode))]
    [QueryProperty(nameof(ShowFlag), nameof(ShowFlag))]
    public partial class CountriesListPage : ContentPage
    {
        public int CountryId { get; set; }
        public bool ShowDialCode { get; set; }
        public bool ShowFlag { get; set; }

        public CountriesListPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // These are assigned before Init so that it works with the values from the navigation
            // query.
            ViewModel.CountryId = CountryId;
            ViewModel.ShowDialCode = ShowDialCode;
            ViewModel.ShowFlag = ShowFlag;
            ViewModel.Init();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Sent with a null payload each time the page disappears, whatever item was tapped.
            MessagingCenter.Send(new Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs.CountrySelected(null), Operator.Website.NativeApp.Resources.Classes.MessagingCenterProperty.CountrySelected);
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            ViewModel.ItemTapped();
        }
    }
}
