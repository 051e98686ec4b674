/*
 * Backs a profile screen. When the user is signed in and online, it loads the balance, user info
 * and ID documents through CoreClientHelper and works out a verification percentage from them.
 * When signed out, it offers sign-in through biometrics or the sign-in page. Both sign-in paths
 * listen for an AuthorizationResult message. On success they reload the data and send a nav bar
 * click chosen by AuthorizationFrom. Telephone code reset and password change go through the
 * shared SystemResources.Otp dialog, attaching and detaching OtpResultEvent handlers here. Most
 * other commands open a web page with a localized title and a URL, flip a display flag, or sign
 * out.
 */
using Operator.Website.NativeApp.Resources;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.Configs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    /// <summary>
    /// Every command property builds a new Command on each read, so no command state is kept
    /// between reads. The state that lasts is in the bound properties and the BiometricShowed flag.
    /// </summary>
    public class ProfileViewModel : BaseViewModel
    {
        #region Ctor

        /// <summary>
        /// Registers the showing handler and the CallSignIn subscription, then tries a first load.
        /// Any exception during this setup is logged and swallowed, so the instance is still built
        /// even if part of the wiring failed.
        /// </summary>
        public ProfileViewModel()
        {
            try
            {
                this.OnShowing += () =>
                {
                    // The user may have signed in elsewhere since the last showing, so the data
                    // is loaded again each time.
                    LoadDatas();

                    // Once the biometric request has been raised, later showings only reload data.
                    // They return before both the biometric check and the pending-page-parameter
                    // sign-in.
                    if (this.BiometricShowed) return;

                    if (!SystemResources.Resources.IsAuthorized)
                    {
                        // Only a setting value of exactly 1 raises CallBiometrics, which notifies
                        // bindings. BiometricShowed is set together with it so the request is made
                        // at most once per instance.
                        if (Settings.BiometricAuthentication == 1)
                        {
                            this.CallBiometrics = true;
                            this.BiometricShowed = true;
                        }
                        // A pending page parameter opens the sign-in flow on showing while signed
                        // out.
                        if (SystemResources.Resources.PageParam != null)
                            this.SignInCommand?.Execute(null);
                    }
                };

                // Messages are matched on CallFrom against this type's full name from
                // GetType().ToString(), so CallSignIn messages meant for other view models are
                // ignored. The null source argument accepts senders of any type. The current page
                // is popped before SignIn opens the sign-in route with the given credentials.
                MessagingCenter.Subscribe<CallSignIn>(this, MessagingCenterProperty.CallSignIn, async result =>
                {
                    if (result.CallFrom == this.GetType().ToString())
                    {
                        await SystemResources.GoBack();
                        this.SignIn(result.Username, result.Password);
                    }
                }, null);

                // The data loads only when already signed in and online; otherwise this does
                // nothing.
                LoadDatas();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set only in the showing handler; nothing in this class sets it back to false.
        /// </summary>
        private bool BiometricShowed = false;

        /// <summary>
        /// Last GetUserInfo response. CalculateVerifiedPercent, the telephone code reset flow and
        /// its command all read IsOtpOn or the profile fields from here.
        /// </summary>
        private Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.GetUserInfoResponse _userInfo;
        public Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses.GetUserInfoResponse UserInfo
        {
            get { return _userInfo; }
            set
            {
                _userInfo = value;
                OnPropertyChanged(nameof(UserInfo));
            }
        }

        private GetIdDocumentsResponse _documents;
        public GetIdDocumentsResponse Documents
        {
            get { return _documents; }
            set
            {
                _documents = value;
                OnPropertyChanged(nameof(Documents));
            }
        }

        private bool _highSecurity;
        public bool HighSecurity
        {
            get { return _highSecurity; }
            set
            {
                _highSecurity = value;
                OnPropertyChanged(nameof(HighSecurity));
            }
        }

        /// <summary>
        /// Holds a sum of 20-point steps from CalculateVerifiedPercent, from 0 to 100.
        /// </summary>
        private double _verifiedPercent;
        public double VerifiedPercent
        {
            get { return _verifiedPercent; }
            set
            {
                _verifiedPercent = value;
                OnPropertyChanged(nameof(VerifiedPercent));
                // DisplayVerifiedPercent is computed from this value, so its change is raised here
                // as well.
                OnPropertyChanged(nameof(DisplayVerifiedPercent));
            }
        }
        /// <summary>
        /// Formats the number with a trailing percent sign, for example 60 becomes "60%".
        /// </summary>
        public string DisplayVerifiedPercent { get => $"{VerifiedPercent}%"; }

        private string _telephoneCode;
        public string TelephoneCode
        {
            get { return _telephoneCode; }
            set
            {
                _telephoneCode = value;
                OnPropertyChanged(nameof(TelephoneCode));
            }
        }

        private bool _showTelephoneCode;
        public bool ShowTelephoneCode
        {
            get { return _showTelephoneCode; }
            set
            {
                _showTelephoneCode = value;
                OnPropertyChanged(nameof(ShowTelephoneCode));
            }
        }

        private bool _callBiometrics;
        public bool CallBiometrics
        {
            get { return _callBiometrics; }
            set
            {
                _callBiometrics = value;
                OnPropertyChanged(nameof(CallBiometrics));
            }
        }

        /// <summary>
        /// True while the OTP on/off dialog from HighSecurityCommand is open.
        /// </summary>
        private bool _isHighSecurityBusy;
        public bool IsHighSecurityBusy
        {
            get { return _isHighSecurityBusy; }
            set
            {
                _isHighSecurityBusy = value;
                OnPropertyChanged(nameof(IsHighSecurityBusy));
            }
        }

        #endregion

        #region Actions

        /// <summary>
        /// This is async void, so callers cannot await it; every exception is caught and logged
        /// here. IsBusy is set only around the loads: balance, user info, then documents, whose
        /// verification percentage reads the user info.
        /// </summary>
        private async void LoadDatas()
        {
            try
            {
                // Signed out or offline, the call returns without touching IsBusy or any loaded
                // data.
                if (SystemResources.Resources.IsAuthorized && HasInternet)
                {
                    this.IsBusy = true;

                    // The balance result is not kept in this class. The awaits run one after
                    // another, so each load starts only when the previous one has finished.
                    await LoadServiceDataHelper.LoadBalance();
                    await LoadUserInfo();
                    await LoadDocumentsData();

                    this.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async Task LoadUserInfo()
        {
            try
            {
                // If Execute throws or returns another type, the cast or call fails before the
                // assignment. UserInfo then keeps its earlier value and the catch below logs the
                // error.
                this.UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);

                // A null IsOtpOn counts as off: HighSecurity is true only for a value that is
                // present and true.
                HighSecurity = ((UserInfo.IsOtpOn.HasValue) && (UserInfo.IsOtpOn.Value));

                TelephoneCode = UserInfo?.TelephoneCode;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async Task LoadDocumentsData()
        {
            try
            {
                // The percentage is recalculated only after a successful documents load. A failed
                // load leaves both Documents and VerifiedPercent unchanged.
                this.Documents = (GetIdDocumentsResponse)await CoreClientHelper.Execute(CoreClientEnum.GetIdDocuments);

                CalculateVerifiedPercent();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Scores the profile in 20-point steps: up to 40 for verified contact channels, 20 for
        /// personal data, 20 for address and 20 for documents, 100 in all. Example: email verified
        /// (20), name, surname, gender and country set (20), town missing (0), front and selfie
        /// documents (20) gives 60.
        /// </summary>
        private void CalculateVerifiedPercent()
        {
            try
            {
                // Reset first so repeated calls do not add up. Each += goes through the setter and
                // raises notifications, so bindings can briefly see the partial sums.
                this.VerifiedPercent = 0;
                if (UserInfo != null)
                {
                    // Email or Telephone alone scores 20, Both scores 40, and any other channel
                    // value scores nothing.
                    if (UserInfo.VerifiedContactChannel == VerifiedContactChannel.Email)
                        this.VerifiedPercent += 20;
                    else if (UserInfo.VerifiedContactChannel == VerifiedContactChannel.Telephone)
                        this.VerifiedPercent += 20;
                    else if (UserInfo.VerifiedContactChannel == VerifiedContactChannel.Both)
                        this.VerifiedPercent += 40;
                    else
                        this.VerifiedPercent += 0;

                    // The 20 points need all four fields: a non-empty name, surname and gender,
                    // and a country id with a value.
                    if ((string.IsNullOrEmpty(UserInfo.Name))
                            || (string.IsNullOrEmpty(UserInfo.Surname))
                                || (string.IsNullOrEmpty(UserInfo.Gender))
                                    || (!UserInfo.CountryId.HasValue))
                    {
                        this.VerifiedPercent += 0;
                    }
                    else
                        this.VerifiedPercent += 20;

                    // Only AddressLine1 and Town are checked for the address points.
                    if ((string.IsNullOrEmpty(UserInfo.Address.AddressLine1))
                            || (string.IsNullOrEmpty(UserInfo.Address.Town)))
                    {
                        this.VerifiedPercent += 0;
                    }
                    else
                        this.VerifiedPercent += 20;
                }

                // Scored separately from UserInfo. With UserInfo null, the documents can still add
                // their 20, so the result is 0 or 20.
                if (Documents != null)
                {
                    // Points need a document of type 1 or 2 and one of type 8. Either one alone
                    // adds nothing.
                    var resultDocfront = Documents.IdDocuments.Any(s => s.DocumentTypeId == 1 || s.DocumentTypeId == 2);
                    var resultDocSelfie = Documents.IdDocuments.Any(s => s.DocumentTypeId == 8);
                    if (resultDocfront && resultDocSelfie)
                        this.VerifiedPercent += 20;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Callback from the OTP dialog during a telephone code reset. The password argument is not
        /// used; an empty code means the dialog was closed, which ends the flow.
        /// </summary>
        private void OtpResultEvent(string code, string password)
        {
            if (string.IsNullOrEmpty(code))
                SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
            else
                this.ResetTelephoneCode(code);
        }

        /// <summary>
        /// The otp argument is null when called straight from the command with OTP off, and the
        /// dialog's code when called from OtpResultEvent. The user id comes from secure storage.
        /// </summary>
        private async void ResetTelephoneCode(string otp = null)
        {
            try
            {
                GenerateTelCodeRequest request = new GenerateTelCodeRequest
                {
                    UserId = await Secure.GetUserId(),
                    Otp = otp
                };

                GenerateTelCodeResponse result = (GenerateTelCodeResponse)await CoreClientHelper.Execute(CoreClientEnum.GenerateTelCode, request);

                // On OK the new code is shown. With OTP on, the handler is detached and the dialog
                // closed.
                if (result.StatusCode == StatusCode.OK)
                {
                    this.TelephoneCode = result?.TelCode;

                    if (UserInfo.IsOtpOn == true)
                    {
                        SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                        await SystemResources.Otp.CloseOtp();
                    }
                }
                else
                {
                    // On a failed status with OTP on, an Error OtpResult with empty strings is
                    // sent through MessagingCenter, and the OtpResultEvent handler stays attached.
                    if (UserInfo.IsOtpOn == true)
                    {
                        MessagingCenter.Send<OtpResult>(new OtpResult("", "", OtpActionTypeEnum.Error), MessagingCenterProperty.OtpResult);
                    }
                }


            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// OTP callback for a password change. It builds the request from the stored user id and
        /// stored current password, plus the new password and code from the dialog.
        /// </summary>
        private async void PasswordChangedResultEvent(string code, string password)
        {
            try
            {
                ChangePasswordRequest request = new ChangePasswordRequest
                {
                    UserId = await Secure.GetUserId(),
                    NewPassword = password,
                    Otp = code,
                    OldPassword = await Secure.GetPassword()
                };

                var result = (ChangePasswordResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangePassword, request);

                // The dialog is closed and the handler detached whatever the status. Only an
                // exception before this point leaves the handler attached.
                await SystemResources.Otp.CloseOtp();
                SystemResources.Otp.OtpResultEvent -= this.PasswordChangedResultEvent;
                if (result.StatusCode == StatusCode.OK)
                {
                    // Updating the stored password keeps later biometric sign-in in step, since
                    // BiometricAuthCommand reads the password from secure storage.
                    await Secure.SaveData("Password", password);
                    AlertHelper.ShowAlert("PasswordChangedSuccessfully", AlertTypeEnum.Success, "Ok");
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Turns the place sign-in was started from into a nav bar click for the matching tab. An
        /// AuthorizationFrom value outside the four cases sends nothing.
        /// </summary>
        private void SendLoginCommandToWeb()
        {
            try
            {
                switch (SystemResources.Resources.AuthorizationFrom)
                {
                    case AuthorizationFromEnum.Home:
                        MessagingCenter.Send<Resources.Classes.MessagingCenterEventArgs.NavBarItemClick>(new Resources.Classes.MessagingCenterEventArgs.NavBarItemClick(
                            Resources.Controls.NavBarItemTypeEnum.Home), MessagingCenterProperty.NavBarItemClick);
                        break;
                    case AuthorizationFromEnum.Sport:
                        MessagingCenter.Send<Resources.Classes.MessagingCenterEventArgs.NavBarItemClick>(new Resources.Classes.MessagingCenterEventArgs.NavBarItemClick(
                            Resources.Controls.NavBarItemTypeEnum.Sport), MessagingCenterProperty.NavBarItemClick);
                        break;
                    case AuthorizationFromEnum.Live:
                        MessagingCenter.Send<Resources.Classes.MessagingCenterEventArgs.NavBarItemClick>(new Resources.Classes.MessagingCenterEventArgs.NavBarItemClick(
                            Resources.Controls.NavBarItemTypeEnum.Live), MessagingCenterProperty.NavBarItemClick);
                        break;
                    case AuthorizationFromEnum.MyBets:
                        MessagingCenter.Send<Resources.Classes.MessagingCenterEventArgs.NavBarItemClick>(new Resources.Classes.MessagingCenterEventArgs.NavBarItemClick(
                            Resources.Controls.NavBarItemTypeEnum.MyBets), MessagingCenterProperty.NavBarItemClick);
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public async void SignIn(string username = null, string passwrod = null)
        {
            try
            {
                // Subscribed before navigation so the result of this sign-in is caught. The
                // subscription is removed only on success, so after a failed attempt it keeps
                // listening.
                MessagingCenter.Subscribe<AuthorizationResult>(this, MessagingCenterProperty.AuthorizationResult, (result) =>
                 {
                     if (result.Success)
                     {
                         MessagingCenter.Unsubscribe<AuthorizationResult>(this, MessagingCenterProperty.AuthorizationResult);
                         LoadDatas();
                         SendLoginCommandToWeb();
                     }
                 }
                , null);

                // Credentials go in the route, escaped, only when both are present; otherwise the
                // plain sign-in page opens.
                if ((username != null) && (passwrod != null))
                    SystemResources.GoTo("SignInPage?Username=" + Uri.EscapeDataString(username) + "&Password=" + Uri.EscapeDataString(passwrod));
                else
                    SystemResources.GoTo("SignInPage", true);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Command

        /// <summary>
        /// Flips the stored balance visibility setting. It then raises CurrentBalance and
        /// ShowBalanceAmount so bound views read the new setting.
        /// </summary>
        public Command ShowAmountCommand
        {
            get
            {
                return new Command(() =>
                {
                    Settings.ShowBalanceAmount = !Settings.ShowBalanceAmount;
                    OnPropertyChanged(nameof(CurrentBalance));
                    OnPropertyChanged(nameof(ShowBalanceAmount));
                });
            }
        }

        public Command MyBonusesCommand
        {
            get
            {
                return new Command(() =>
                {
                });
            }
        }

        /// <summary>
        /// Opens WebViewPage with a title looked up by a language key of the same name and a URL
        /// for the matching UrlType. Several other commands here use the same pattern.
        /// </summary>
        public Command ResponsibleGamingCommand
        {
            get
            {
                return new Command(() =>
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.ResponsibleGaming)),
                        Url = SolmeDexStaticData.GetUrl(UrlType.ResponsibleGaming)
                    };

                    SystemResources.GoTo("WebViewPage", param);
                });
            }
        }

        public Command AccessLogCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command NotificationSettingsCommand
        {
            get
            {
                return new Command(() =>
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.NotificationSettings)),
                        Url = SolmeDexStaticData.GetUrl(UrlType.NotificationSettings)
                    };

                    SystemResources.GoTo("WebViewPage", param);
                });
            }
        }

        /// <summary>
        /// The command parameter must be a bool. Any other value, null included, is ignored without
        /// opening the dialog.
        /// </summary>
        public Command HighSecurityCommand
        {
            get
            {
                return new Command(async (object isToggled) =>
                {
                    try
                    {
                        if (isToggled is bool toggled)
                        {
                            this.IsHighSecurityBusy = true;
                            // The dialog receives the state the switch was turned to.
                            var result = await SystemResources.Otp.OpenOtpOnOff(toggled);
                            // On a true result, HighSecurity takes the requested state. Otherwise
                            // toggled is not used: the value HighSecurity holds at that moment is
                            // inverted. For example, HighSecurity true and a declined dialog
                            // leaves it false.
                            if (result == true)
                                this.HighSecurity = (bool)isToggled;
                            else
                                this.HighSecurity = !this.HighSecurity;
                            this.IsHighSecurityBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command TransactionHistoryCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        BasePageParamObject param = new BasePageParamObject
                        {
                            Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.TransactionHistory)),
                            Url = SolmeDexStaticData.GetUrl(UrlType.TransactionHistory)
                        };

                        SystemResources.GoTo("WebViewPage", param);
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command PersonalInformationCommand
        {
            get
            {
                return new Command(() =>
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.PersonalInformation)),
                        Url = SolmeDexStaticData.GetUrl(UrlType.PersonalInfo)
                    };

                    SystemResources.GoTo("WebViewPage", param);
                });
            }
        }

        /// <summary>
        /// Only flips visibility. The code itself comes from LoadUserInfo or a reset.
        /// </summary>
        public Command ShowHideTelephoneCodeCommand
        {
            get
            {
                return new Command(() =>
                   {
                       ShowTelephoneCode = !ShowTelephoneCode;
                   });
            }
        }

        public Command ResetTelephoneCodeCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // With OTP on, the reset waits for a code from the dialog through
                        // OtpResultEvent. Without it, the reset runs at once with no OTP.
                        if (UserInfo.IsOtpOn == true)
                        {
                            // Detached in ResetTelephoneCode after a successful reset, or when
                            // the dialog is closed. It is attached once, however often the
                            // button is tapped.
                            SystemResources.Otp.OtpResultEvent -= this.OtpResultEvent;
                            SystemResources.Otp.OtpResultEvent += this.OtpResultEvent;
                            SystemResources.Otp.OpenOtp(new OtpRequestObject());
                        }
                        else
                        {
                            ResetTelephoneCode();
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        /// <summary>
        /// The profile data already loaded is not cleared by this command.
        /// </summary>
        public Command LogoutCommand
        {
            get
            {
                return new Command(() =>
                {
                    CoreClientHelper.SignOut();
                });
            }
        }

        /// <summary>
        /// Password change here goes through a web page, not through the OTP callback in this
        /// class.
        /// </summary>
        public Command ChangePasswordCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        BasePageParamObject param = new BasePageParamObject
                        {
                            Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.ChangePassword)),
                            Url = SolmeDexStaticData.GetUrl(UrlType.ChangePassword)
                        };

                        SystemResources.GoTo("WebViewPage", param);
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        /// <summary>
        /// Navigates to KycPage with no page parameter.
        /// </summary>
        public Command CompleteProfileCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.GoTo("KycPage", null);
                });
            }
        }

        /// <summary>
        /// Goes through the same guard as LoadDatas, so signed out or offline a refresh does
        /// nothing.
        /// </summary>
        public Command RefreshCommand
        {
            get
            {
                return new Command(() =>
                  {
                      LoadDatas();
                  });
            }
        }

        public Command DepositCommand
        {
            get
            {
                return new Command(() =>
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.Deposit)),
                        Url = SolmeDexStaticData.GetUrl(UrlType.Deposit)
                    };

                    SystemResources.GoTo("WebViewPage", param);
                });
            }
        }

        public Command WithdrawCommand
        {
            get
            {
                return new Command(() =>
                {
                    BasePageParamObject param = new BasePageParamObject
                    {
                        Title = LanguageHelper.GetString(nameof(LanguageHelper.Keys.Withdraw)),
                        Url = SolmeDexStaticData.GetUrl(UrlType.Withdraw)
                    };

                    SystemResources.GoTo("WebViewPage", param);
                });
            }
        }

        /// <summary>
        /// Legal information, contact and privacy pages open through OpenWebView with a URL instead
        /// of a WebViewPage route with a titled parameter.
        /// </summary>
        public Command LegalInformationCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.LegalInformation));
                });
            }
        }

        public Command ContactUsCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.ContactUs));
                });
            }
        }

        public Command PrivacyPolicyCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.OpenWebView(true, SolmeDexStaticData.GetUrl(UrlType.PrivacyPolicy));
                });
            }
        }

        /// <summary>
        /// Passes this view model's type to SignUp.
        /// </summary>
        public Command CreateAccountCommand
        {
            get
            {
                return new Command(() =>
                {
                    SystemResources.SignUp(this.GetType());
                });
            }
        }

        /// <summary>
        /// With no credentials, SignIn opens the plain sign-in page.
        /// </summary>
        public Command SignInCommand
        {
            get
            {
                return new Command(() =>
                {
                    this.SignIn();
                });
            }
        }

        public Command BiometricAuthCommand
        {
            get
            {
                return new Command(async (object bioAuthResult) =>
                {
                    try
                    {
                        // This handler, unlike the one in SignIn, writes IsAuthorized for every
                        // result, failed or not. It unsubscribes only on success.
                        MessagingCenter.Subscribe<AuthorizationResult>(this, MessagingCenterProperty.AuthorizationResult, (result) =>
                        {
                            SystemResources.Resources.IsAuthorized = result.Success;
                            if (result.Success)
                            {
                                MessagingCenter.Unsubscribe<AuthorizationResult>(this, MessagingCenterProperty.AuthorizationResult);
                                LoadDatas();
                                SendLoginCommandToWeb();
                            }
                        }
                        , null);

                        // The parameter is cast directly. A non-bool throws, and the catch below
                        // logs it. A false result attempts no login but leaves the subscription
                        // above in place.
                        if ((bool)bioAuthResult)
                        {
                            var username = await Secure.GetUsername();
                            var password = await Secure.GetPassword();

                            // Signs in with the username and password stored in secure storage.
                            // Only an InvalidUserPassword status shows an alert here. Other
                            // outcomes are reported through the AuthorizationResult subscription,
                            // if any message is sent.
                            var result = await LoginHelper.Login(username, password, false);

                            if (result == StatusCode.InvalidUserPassword)
                            {
                                await AlertHelper.ShowAlertAsync("System error. try signin again.", AlertTypeEnum.Error, "Ok");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        #endregion
    }
}
