
using Xamarin.Forms;


namespace Operator.Website.NativeApp.Pages.Authorization
{
    [QueryProperty(nameof(Username), nameof(Username))]
    [QueryProperty(nameof(Password), nameof(Password))]
    public partial class SignInPage : ContentPage
    {
        #region Command Properties

        /// <summary>
        /// Filled by Shell navigation from the query parameter of the same name; Password is filled
        /// the same way.
        /// </summary>
        public string Username
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        #endregion Command Properties

        #region Constructors

        public SignInPage()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Overrides

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Auto sign-in starts only when both values arrived. The properties are never cleared
            // here, so the command runs again each time the page reappears. The cast relies on the
            // view model the XAML sets as BindingContext.
            if(!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).Username = Username;
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).Password = Password;
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).SignInCommand.Execute(null);
            }
        }

        #endregion Overrides
    }
}
