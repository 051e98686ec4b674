/*
 * Shows a compiled XAML page whose bindings read the shared PageParam value, captured once when
 * the page is constructed.
 */
using Operator.Website.NativeApp.Resources.Classes;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.Common
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IdDocumentDetailPage : ContentPage
    {
        public IdDocumentDetailPage()
        {
            InitializeComponent();

            // Reading PageParam here captures the current value only, so pointing PageParam at
            // another object later does not rebind this page.
            BindingContext = Operator.Website.NativeApp.Resources.Classes.SystemResources.Resources.PageParam;
        }
    }
}
