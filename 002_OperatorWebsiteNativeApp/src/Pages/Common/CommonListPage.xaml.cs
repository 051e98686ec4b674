/*
 * Shell navigation fills the four query properties, and each time the page appears it hands them
 * to its view model's Init. When the page disappears, it broadcasts a CommonListSelected message
 * that carries null instead of an item.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.ViewModels.Common;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Pages.Common
{
    [QueryProperty("SelectedItemId", nameof(SelectedItemId))]
    [QueryProperty("NavHeader", nameof(NavHeader))]
    [QueryProperty("ListHeader", nameof(ListHeader))]
    [QueryProperty("ListType", nameof(ListType))]
    public partial class CommonListPage : ContentPage
    {
        public int SelectedItemId { get; set; }
        public string NavHeader { get; set; }
        public string ListHeader { get; set; }
        public string ListType { get; set; }

        public CommonListPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            // The cast below throws if the BindingContext is not a CommonListViewModel, and Init
            // runs again on every appearance.
            base.OnAppearing();
            ((CommonListViewModel)BindingContext).Init(SelectedItemId, ListType, NavHeader, ListHeader);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The null argument is the message payload, so subscribers get a selection event with
            // no item whenever the page leaves view.
            MessagingCenter.Send(new MessagingCenterEventArgs.CommonListSelected(null), MessagingCenterProperty.CommonListSelected);
        }
    }
}
