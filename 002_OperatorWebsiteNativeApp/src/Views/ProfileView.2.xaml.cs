namespace Operator.Website.NativeApp.Views
{
    using Operator.Website.NativeApp.Services;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileView : ContentView
    {
    }
}
