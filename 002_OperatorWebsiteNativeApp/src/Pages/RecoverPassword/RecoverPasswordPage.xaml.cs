using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages.RecoverPassword
{
    /// <summary>
    /// Shows the password recovery steps of RecoverPasswordViewModel one at a time: user
    /// identifier, channel, then code and new password.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecoverPasswordPage : ContentPage
    {
        public RecoverPasswordPage()
        {
            InitializeComponent();
        }
    }
}
