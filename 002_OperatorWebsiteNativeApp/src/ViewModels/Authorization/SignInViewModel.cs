/*
 * Backs the username and password sign-in screen. Stored credentials are loaded at construction.
 * SignInCommand checks that both fields are filled, calls LoginHelper.Login, and maps the status
 * either to the incorrect-password message or, after a successful login, to a one-time biometric
 * opt-in prompt. Another screen can trigger sign-in by sending a CallSignIn message naming this
 * type, which fills the fields and runs the same command. The remaining commands navigate to
 * password recovery, SMS sign-in or sign-up.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.DependencyServices;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Authorization
{
    public class SignInViewModel : BaseViewModel
    {
        string _username;
        public string Username
        {
            get => _username;
            set
            {
                _username = value;
                OnPropertyChanged("Username");
            }
        }

        bool _isUsernameValid = true;
        public bool IsUsernameValid
        {
            get => _isUsernameValid;
            set
            {
                _isUsernameValid = value;
                OnPropertyChanged("IsUsernameValid");
            }
        }

        string _password;
        public string Password
        {
            get => _password;
            set
            {
                _password = value;
                OnPropertyChanged("Password");
                // Editing the password hides the incorrect-password message.
                IsIncorrectPasswordVisible = false;
            }
        }

        bool _isPasswordValid = true;
        public bool IsPasswordValid
        {
            get => _isPasswordValid;
            set
            {
                _isPasswordValid = value;
                OnPropertyChanged("IsPasswordValid");
            }
        }

        bool _isIncorrectPasswordVisible;
        public bool IsIncorrectPasswordVisible
        {
            get => _isIncorrectPasswordVisible;
            set
            {
                _isIncorrectPasswordVisible = value;
                OnPropertyChanged("IsIncorrectPasswordVisible");
                // Showing that message also marks the password field invalid; hiding it leaves
                // IsPasswordValid unchanged.
                if (value) IsPasswordValid = false;
            }
        }

        public Command SignInCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    IsUsernameValid = !string.IsNullOrEmpty(Username);
                    IsPasswordValid = !string.IsNullOrEmpty(Password);

                    // Returns before IsBusy is set, so an empty field never shows the busy state.
                    if (!IsUsernameValid || !IsPasswordValid) return;

                    IsBusy = true;

                    var result = await LoginHelper.Login(Username, Password, true);
                    if (result == Singular.CorePlatform.NativeClientAPI.Models.StatusCode._113_AUTHENTIFICATION_FAILED)
                    {
                        IsIncorrectPasswordVisible = true;
                    }
                    else if(result == Singular.CorePlatform.NativeClientAPI.Models.StatusCode._10_OK &&
                        Settings.BiometricAuthentication == 0)
                    {
                        var answer = await AlertHelper.ShowConfirmationAsync("MessageDoYouWantToActivateBiometrics", "Yes", "No");
                        if (answer)
                        {
                            var bio = await BiometricHelper.BiometricAuthenticate();
                            if (bio.Authenticated) Settings.BiometricAuthentication = 1;
                            else Settings.BiometricAuthentication = 2;
                        }
                        else Settings.BiometricAuthentication = 2;
                    }
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
                // Runs after the catch as well, so a failing login still clears the busy state.
                IsBusy = false;
            });
        }

        public SignInViewModel()
        {
            try
            {
                Title = LanguageHelper.GetString("SignIn");
                // Opening this screen marks the session as unauthorized.
                SystemResources.Resources.IsAuthorized = false;

                // LoadUser is async void and not awaited, so the stored username and password
                // arrive after the constructor returns. They overwrite any value set before then.
                LoadUser();

                MessagingCenter.Subscribe<MessagingCenterEventArgs.CallSignIn>(this,
                    MessagingCenterProperty.CallSignIn, (result) =>
                    {
                        // Compares against this type's full name, so a message aimed at another
                        // view model is ignored.
                        if (result.CallFrom == GetType().ToString())
                        {
                            Username = result.Username;
                            Password = result.Password;
                            SignInCommand?.Execute(null);
                        }
                    }, null);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public Command ForgotPasswordCommand
        {
            get => new Command(async () =>
            {
                SystemResources.GoTo("RecoverPasswordPage", null);
            });
        }

        public Command SmsSignInCommand
        {
            get => new Command(async () =>
            {
                // The current username is passed along in the route's query string.
                SystemResources.GoTo("SmsSignInPage?Username=" + Username, null);
            });
        }

        public Command SignUpCommand
        {
            get => new Command(() =>
            {
                SystemResources.SignUp(GetType());
            });
        }

        async void LoadUser()
        {
            Username = await Resources.Classes.Secure.GetUsername();
            Password = await Resources.Classes.Secure.GetPassword();
        }
    }
}
