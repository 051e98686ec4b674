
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

        /// <summary>
        /// Set once the query values have been used to sign in.
        /// </summary>
        private bool _querySignInDone;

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
            // Auto sign-in starts only when both values arrived, and only on the first appearing:
            // Shell hands the same values again each time the page reappears (e.g. after the OTP
            // page closes). The cast relies on the view model the XAML sets as BindingContext.
            if(!_querySignInDone && !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
            {
                _querySignInDone = true;
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).Username = Username;
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).Password = Password;
                (this.BindingContext as ViewModels.Authorization.SignInViewModel).SignInCommand.Execute(null);
            }
        }

        #endregion Overrides
    }
}
