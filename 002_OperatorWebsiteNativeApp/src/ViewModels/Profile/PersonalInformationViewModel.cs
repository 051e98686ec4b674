/*
 * Loads the signed-in user's profile through the core client and exposes it for binding on the
 * personal information page. From the response it works out the selected language and currency,
 * which contact channels are verified, and which fields may be edited. The constructor loads once,
 * then loads again whenever a ReloadData message names PersonalInformationPage. The language and
 * currency commands subscribe to CommonListSelected before they open the shared list page, and
 * drop that subscription when the first message arrives. Mobile verification goes through the
 * shared OTP component, whose result event this view model attaches to and later detaches from.
 */
using Operator.Website.NativeApp.Pages.Profile;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Extensions;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Profile
{
    public class PersonalInformationViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds the last GetUserInfo response; LoadUserInfo fills the verification and selection
        /// fields below from it and the edit fields partly from Settings.
        /// </summary>
        private GetUserInfoResponse _userInfo;
        private Resources.Configs.LanguageConfig _selectedLanguage;
        private Resources.Database.Db.CurrencyItem _selectedCurrency;
        private bool _isEmailVerified;
        private bool _isMobileVerified;
        private bool _canEditCurrency;
        private bool _canEditEmail;
        private bool _canEditMobile;
        private string _phoneNumber;
     public PersonalInformationViewModel()
        {
            try
            {
 #pragma warning disable CS0618 // Type or member is obsolete
                Title = LanguageHelper.GetString("PersonalInformation");
                // The subscription is tied to this instance and, with a null source, accepts
                // ReloadData from any sender; the ViewType check keeps reloads meant for other
                // pages from refetching here.
                MessagingCenter.Subscribe<ReloadData>(this, MessagingCenterProperty.ReloadData, (result) =>
                {
                    if (result.ViewType == typeof(PersonalInformationPage))
                    {
                        LoadUserInfo();
                    }
                }, null);

                // LoadUserInfo is async void, so the constructor returns before data arrives;
                // bindings update later through the property-change notifications.
                LoadUserInfo();
            }
#pragma warning restore CS0618 // Type or member is obsolete
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Each setter stores the value and raises PropertyChanged for its own name, so bound views
        /// refresh on every assignment, even when the value is the same.
        /// </summary>
        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged(nameof(UserInfo));
            }
        }
        public Resources.Configs.LanguageConfig SelectedLanguage
        {
            get => _selectedLanguage;
            set
            {
                _selectedLanguage = value;
                OnPropertyChanged(nameof(SelectedLanguage));
            }
        }
        public Resources.Database.Db.CurrencyItem SelectedCurrency
        {
            get => _selectedCurrency;
            set
            {
                _selectedCurrency = value;
                OnPropertyChanged(nameof(SelectedCurrency));
            }
        }
        public bool IsEmailVerified
        {
            get => _isEmailVerified;
            set
            {
                _isEmailVerified = value;
                OnPropertyChanged(nameof(IsEmailVerified));
            }
        }
        public bool IsMobileVerified
        {
            get => _isMobileVerified;
            set
            {
                _isMobileVerified = value;
                OnPropertyChanged(nameof(IsMobileVerified));
            }
        }
        public bool CanEditCurrency
        {
            get => _canEditCurrency;
            set
            {
                _canEditCurrency = value;
                OnPropertyChanged(nameof(CanEditCurrency));
            }
        }
        public bool CanEditEmail
        {
            get => _canEditEmail;
            set
            {
                _canEditEmail = value;
                OnPropertyChanged(nameof(CanEditEmail));
            }
        }
        public bool CanEditMobile
        {
            get => _canEditMobile;
            set
            {
                _canEditMobile = value;
                OnPropertyChanged(nameof(CanEditMobile));
            }
        }
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                _phoneNumber = value;
                OnPropertyChanged(nameof(PhoneNumber));
            }
        }

        /// <summary>
        /// It is async void so that both the constructor and the message handler can start it
        /// without awaiting; exceptions cannot reach a caller, so they are logged here.
        /// </summary>
        private async void LoadUserInfo()
        {
            try
            {
                IsBusy = true;
                // The cast relies on Execute returning a GetUserInfoResponse for this enum value;
                // on a non-success status the derived properties keep their previous values.
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo, null, false);
                if (UserInfo.StatusCode == StatusCode.Success)
                {
                    PhoneNumber = UserInfo.Tel.TelMask();
                    var languages = LanguageHelper.GetLanguages();
                    var currencies = await LocalData.GetActiveCurrencies();
                    // Both sides are lowered, so a stored language of "EN" still matches an
                    // Alpha2Code of "en"; with no match SelectedLanguage becomes null.
                    SelectedLanguage = languages.FirstOrDefault(s => s.Alpha2Code.ToLower() == UserInfo.Language.ToLower());
                    // Becomes null when the preferred currency id is not among the active local
                    // currencies.
                    SelectedCurrency = currencies.FirstOrDefault(s => s.Id == UserInfo.PreferredCurrencyId);
                    // Both counts for both flags: a channel of Email sets only IsEmailVerified,
                    // Telephone sets only IsMobileVerified, and Both sets the two.
                    IsEmailVerified = (UserInfo.VerifiedContactChannel == VerifiedContactChannel.Email || UserInfo.VerifiedContactChannel == VerifiedContactChannel.Both);
                    IsMobileVerified = (UserInfo.VerifiedContactChannel == VerifiedContactChannel.Telephone || UserInfo.VerifiedContactChannel == VerifiedContactChannel.Both);
                    CanEditCurrency = Settings.UserCanChangeCurrency;

                    // Email stays editable if it is unverified, if settings allow changes, or if
                    // none is on file; it is locked only when a verified email exists and settings
                    // forbid changes.
                    if ((!IsEmailVerified || Settings.UserCanChangeEmail) || String.IsNullOrEmpty(UserInfo.Email))
                        CanEditEmail = true;
                    else
                        CanEditEmail = false;
                    if ((!IsMobileVerified || Settings.UserCanChangeMobile) || String.IsNullOrEmpty(UserInfo.Tel))
                        CanEditMobile = true;
                    else
                        CanEditMobile = false;

                    CanEditMobile = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            // This sits outside the try, so the busy flag is cleared even after a failed call or a
            // bad cast.
            IsBusy = false;
        }
        /// <summary>
        /// Receives the code from the shared OTP component once MobileVerifyCommand has attached
        /// it.
        /// </summary>
        private async void OtpResultEvent(string code, string password)
        {
            try
            {
                // An empty code means no code was entered, so the server is not called. The OTP
                // view is then left for the Otp component to close. The handler detaches itself
                // then, or on success, so repeated opens do not stack handlers.
                if (String.IsNullOrEmpty(code))
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                else
                {
                    VerifyUserTelephoneRequest telRequest = new VerifyUserTelephoneRequest { Otp = code, UserId = await Secure.GetUserId() };
                    var telResult = (VerifyUserTelephoneResponse)await CoreClientHelper.Execute(CoreClientEnum.VerifyUserTelephone, telRequest, true);
                    // On a failed status nothing is detached or closed, so the OTP view stays open
                    // and another code can be tried through the same handler.
                    if (telResult.StatusCode == StatusCode.Success)
                    {
                        SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                        await SystemResources.Otp.CloseOtp();
                    }
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Every read builds a new Command. Subscribing before navigating makes sure the handler
        /// exists by the time the list page reports a choice.
        /// </summary>
        public Command ChangeCommunicationLanguageCommand
        {
            get { return new Command(async () =>
                {
                    try
                    {
                        MessagingCenter.Subscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected, async (result) =>
                        {
                            // Only SelectableBaseObject items are taken; the language is found
                            // again by Id among the configured languages.
                            if (result?.Item != null && result.Item is SelectableBaseObject item)
                            {
                                var languages = LanguageHelper.GetLanguages();
                                SelectedLanguage = languages.FirstOrDefault(s => s.Id == item.Id);
                                string otp = "";
                                ChangeLangRequest request = new ChangeLangRequest { UserId = await Secure.GetUserId(), LangCode = SelectedLanguage.Alpha2Code, Otp = otp };
                                var lang = (ChangeLangResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangeLang, request, false);
                                // Navigation back happens once the change request returns,
                                // whatever status it carries.
                                await SystemResources.GoBack();
                            }
                            // This runs whether or not the item was usable, so one message always
                            // ends the subscription and later selections from other pages are not
                            // caught here.
                            MessagingCenter.Unsubscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected);
                        }, null);
                        // Sends the current selection's Id (empty when none is selected), plus the
                        // header keys and the list type name the list page needs to build the
                        // list.
                        SystemResources.GoTo($"{ViewsEnum.CommonListPage}?SelectedItemId={SelectedLanguage?.Id}&NavHeader=CommunicationLanguage&ListHeader=Languages&ListType={"LanguageConfig"}");
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        public Command ChangeCurrencyCommand
        {
            get { return new Command( async() =>
            {
                try
                {
                    MessagingCenter.Subscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected, async (result) =>
                    {
                        if (result?.Item != null && result.Item is SelectableBaseObject item)
                        {
                            // Currency selection only updates the local property; this handler
                            // sends nothing to the server.
                            List<Resources.Database.Db.CurrencyItem> Currencies = await LocalData.GetActiveCurrencies();
                            SelectedCurrency = Currencies.FirstOrDefault(s => s.Id == item.Id);
                            await SystemResources.GoBack();
                        }
                        MessagingCenter.Unsubscribe<CommonListSelected>(this, MessagingCenterProperty.CommonListSelected);
                    }, null);
                    SystemResources.GoTo($"{ViewsEnum.CommonListPage}?SelectedItemId={SelectedCurrency?.Id}&NavHeader=PreferredCurrency&ListHeader=Currencies&ListType={"CurrencyItem"}");
                }
                catch (Exception ex)
                {
                        SystemResources.LogError(ex);
                }
            });
            }
        }
        public Command PersonalDetailsCommand
        {
            get { return new Command(async () =>
            {
                    // Unlike the ID document, email and mobile commands, this passes true as the
                    // second argument to GoTo.
                    SystemResources.GoTo(ViewsEnum.PersonalDetailsPage, true);
            }); }
        }
        public Command ResidentialAddressCommand
        {
            get { return new Command(async () =>
            {
                SystemResources.GoTo(ViewsEnum.ResidentialAddressPage, true); 
            });
            }
        }
        public Command IDDocumentsCommand
        {
            get
            {
                return new Command(async () =>
                {
                    SystemResources.GoTo(ViewsEnum.IdDocumentsPage);
                });
            }
        }
        public Command EmailEditCommand
        {
            get { return new Command( async () =>
            {
                SystemResources.GoTo(ViewsEnum.EmailDetailPage);
            });
            }
        }
        public Command EmailVerifyCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        // Success is shown by StatusCode.EmailVerification, not Success; any other
                        // status shows no alert.
                        var result = (RequestEmailVerificationResponse)await CoreClientHelper.Execute(CoreClientEnum.RequestEmailVerification, null, false);
                        if (result.StatusCode == StatusCode.EmailVerification)
                        {
                            AlertHelper.ShowAlert("Email verification link is sent to your email.", AlertTypeEnum.Normal, "Ok");
                        }
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }
        public Command MobileEditCommand
        {
            get { return new Command( async () =>
            {
                SystemResources.GoTo(ViewsEnum.MobileDetailPage);
            });
            }
        }
        public Command MobileVerifyCommand
        {
            get { return new Command( () =>
            {
                    // Removing before adding keeps exactly one handler attached after repeated
                    // taps, since removing a handler that is not attached does nothing.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                    SystemResources.Otp.OpenOtp(new OtpRequestObject());
            });
            }
        }
    }
}
