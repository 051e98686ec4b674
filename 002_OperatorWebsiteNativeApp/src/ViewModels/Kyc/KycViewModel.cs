/*
 * Runs a step-by-step identity verification wizard. It loads the user's profile and ID documents,
 * works out which checks already pass, and builds a list of step views. That list holds a fixed
 * opening step, then only the unmet steps, then a fixed documents step. PagePosition indexes the
 * list; Next, Back and Skip move it by one and then reset the Next button, the title and the Skip
 * visibility from the type of the current step. Step pages report outcomes through a
 * KycActionResult message, after which the profile and checks are reloaded and the current step is
 * either removed, if its check now passes, or stepped past.
 */
using Operator.Website.NativeApp.Pages.Kyc.KycSteps;
using Operator.Website.NativeApp.Resources.Classes;
using static Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Kyc
{
    public class KycViewModel : BaseViewModel
    {
        /// <summary>
        /// A fresh object is built on every CalculateVerifiedPercent call, so flags from an earlier
        /// load never carry over.
        /// </summary>
        private KycVerificationObject _kycVerification;
        private GetUserInfoResponse _userInfo;
        /// <summary>
        /// Index into Views of the step on screen; 0 is the KycMain step.
        /// </summary>
        private int _pagePosition;
        private ObservableCollection<View> _views;
        private View _currentView;
        private bool _isNextButtonEnabled;
        private ResidentialAddressObject _residentialAddress;

        /// <summary>
        /// Init is started without being awaited, so the constructor returns while Views is still
        /// null; this catch only covers the synchronous part, and Init logs its own errors.
        /// </summary>
        public KycViewModel()
        {
            try
            {
                Title = LanguageHelper.GetString("Kyc");

                NavigationSkipCommand = new Command(SkipCommand);

                // Closing the wizard drops its KycActionResult handler, so results sent later by
                // the profile pages do not move a wizard that is no longer shown.
                OnDisappearing += () => MessagingCenter.Unsubscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult);

                Init();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        } 

        #region Properties

        public KycVerificationObject KycVerification
        {
            get { return _kycVerification; }
            set
            {
                _kycVerification = value;
                OnPropertyChanged("KycVerification");
            }
        }

        public GetUserInfoResponse UserInfo
        {
            get { return _userInfo; }
            set
            {
                _userInfo = value;
                OnPropertyChanged("UserInfo");
            }
        }

        public int PagePosition
        {
            get
            {
                return _pagePosition;
            }
            set
            {
                _pagePosition = value;
                OnPropertyChanged("PagePosition");
            }
        }

        public ObservableCollection<View> Views
        {
            get
            {
                return _views;
            }
            set
            {
                _views = value;
                OnPropertyChanged("Views");
            }
        }

        /// <summary>
        /// The step at PagePosition: the carousel reports its CurrentItem only after it has
        /// scrolled, while the commands read the step right after changing PagePosition.
        /// </summary>
        public View CurrentView
        {
            get
            {
                // Example: with four steps and PagePosition 2 this returns Views[2]; at position
                // 4, or before Views is built, it falls back to the value last set through the
                // setter.
                return Views != null && PagePosition < Views.Count ? Views[PagePosition] : _currentView;
            }
            set
            {
                _currentView = value;
                OnPropertyChanged("CurrentView");
            }
        }

        public bool IsNextButtonEnabled
        {
            get
            {
                return _isNextButtonEnabled;
            }
            set
            {
                _isNextButtonEnabled = value;
                OnPropertyChanged("IsNextButtonEnabled");
            }
        }

        public ResidentialAddressObject ResidentialAddress
        {
            get { return _residentialAddress; }
            set
            {
                _residentialAddress = value;
                OnPropertyChanged("ResidentialAddress");
            }
        }

        #endregion

        #region Functionality

        /// <summary>
        /// The order matters: the profile must be loaded before the checks are derived, and the
        /// checks before the steps are built, because each optional step is added only when its
        /// flag is false. Example: phone and address verified, email and personal details not,
        /// gives Views of KycMain, KycEmailVerification, KycPersonalDetail, KycDocuments.
        /// </summary>
        private async void Init()
        {
            try
            {
                IsBusy = true;

                await LoadUserInfo();

                await CalculateVerifiedPercent();

                Views = new ObservableCollection<View>
                {
                    new KycMain(this),
                };

                if (!KycVerification.PhoneVerified)
                    Views.Add(new KycPhoneVerification(this));

                if (!KycVerification.EmailVerified)
                    Views.Add(new KycEmailVerification(this));

                if (!KycVerification.PersonDetailVerified)
                    Views.Add(new KycPersonalDetail(this));

                if (!KycVerification.AddressVerified)
                    Views.Add(new KycAddress(this));

                // The documents step is added whatever DocumentsVerified says, so the wizard
                // always ends on it.
                Views.Add(new KycDocuments(this));

                // A result with Result false changes nothing. On success the profile and checks
                // are reloaded first, so the flag tested below reflects the server's state after
                // the step's action.
                MessagingCenter.Subscribe<KycActionResult>(this, MessagingCenterProperty.KycActionResult, async (KycActionResult result) =>
                {
                    if (result.Result)
                    {
                        await LoadUserInfo();
                        await CalculateVerifiedPercent();

                        // Only Phone, EmailSent, PersonalDetail and Address are handled; any other
                        // page type triggers the reload and nothing else.
                        if (result.KycPageType == KycPageTypeEnum.Phone)
                        {
                            if (KycVerification.PhoneVerified)
                                Views.RemoveAt(PagePosition);
                            else
                                PagePosition++;
                            // Both helpers read CurrentView, so they must run after the list or
                            // position has changed.
                            ChangeNextButtonEnabled();
                            SetTitle();
                        }
                        else if (result.KycPageType == KycPageTypeEnum.EmailSent)
                        {
                            if (KycVerification.EmailVerified)
                                Views.RemoveAt(PagePosition);
                            else
                                PagePosition++;
                            ChangeNextButtonEnabled();
                            SetTitle();
                        }
                        else if (result.KycPageType == KycPageTypeEnum.PersonalDetail)
                        {
                            if (KycVerification.PersonDetailVerified)
                                Views.RemoveAt(PagePosition);
                            else
                                PagePosition++;
                            ChangeNextButtonEnabled();
                            SetTitle();
                        }
                        else if (result.KycPageType == KycPageTypeEnum.Address)
                        {
                            if (KycVerification.AddressVerified)
                                Views.RemoveAt(PagePosition);
                            else
                                PagePosition++;
                            ChangeNextButtonEnabled();
                            SetTitle();
                        }
                    }
                }, null);

                IsBusy = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Rebuilds every verification flag from UserInfo and the ID document list. Flags start
        /// false and are only ever set to true here, so a null UserInfo or a null document response
        /// leaves the matching flags false. An exception is logged and keeps whatever flags were
        /// set before it.
        /// </summary>
        private async Task CalculateVerifiedPercent()
        {
            try
            {
                KycVerification = new KycVerificationObject();

                var documents = (GetIdDocumentsResponse)await CoreClientHelper.Execute(CoreClientEnum.GetIdDocuments);

                if (UserInfo != null)
                {
                    // Both counts as verified for email and for phone; any other channel value
                    // leaves each flag false.
                    KycVerification.EmailVerified = UserInfo.VerifiedContactChannel == VerifiedContactChannel.Email || UserInfo.VerifiedContactChannel == VerifiedContactChannel.Both;
                    KycVerification.PhoneVerified = UserInfo.VerifiedContactChannel == VerifiedContactChannel.Telephone || UserInfo.VerifiedContactChannel == VerifiedContactChannel.Both;

                    var placeOfBirthData = UserInfo.AdditionalData?.GetValue("place_of_birth")?.ToString();
                    // A missing, null or non-numeric place_of_birth leaves placeOfBirthId at 0,
                    // which fails the personal-detail check below.
                    int.TryParse(placeOfBirthData, out int placeOfBirthId);

                    if (!string.IsNullOrEmpty(UserInfo.Name) && !string.IsNullOrEmpty(UserInfo.Surname) && !string.IsNullOrEmpty(UserInfo.Gender) && UserInfo.BirthDate != null && placeOfBirthId != 0)
                        KycVerification.PersonDetailVerified = true;

                    // Each locally stored address field carries a Kyc flag; in the check below a
                    // field must be filled only when that flag is set.
                    var addressFields = await LocalData.GetAddressFields();
                    var region = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.Region.ToString());
                    var city = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.Town.ToString());
                    var county = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.County.ToString());
                    var address1 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine1.ToString());
                    var address2 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine2.ToString());
                    var address3 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine3.ToString());
                    var postalCode = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.PostCode.ToString());

                    // Each field passes when its Kyc flag is off or the profile holds a non-empty
                    // value, and all seven must pass. Example: with only Town and PostCode
                    // flagged, a profile with those two filled passes even with no address lines;
                    // a null Address fails every flagged field.
                    if ((!region.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.Region)) &&
                        (!city.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.Town)) &&
                        (!county.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.County)) &&
                        (!address1.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine1)) &&
                        (!address2.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine2)) &&
                        (!address3.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine3)) &&
                        (!postalCode.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.PostCode)))
                        KycVerification.AddressVerified = true;
                }

                if (documents != null)
                {
                    // Documents count only when one of type 1 or 2 (ID card, passport) and one of
                    // type 8 (face) are both present.
                    Func<DocumentResponse, bool> frontPredicate = (s) => (s.DocumentTypeId == 1 || s.DocumentTypeId == 2);
                    // Example: documents of types 2 and 8 pass; types 1 and 2 without an 8 do not.
                    bool docsOne = documents.IdDocuments.Any(frontPredicate);

                    Func<DocumentResponse, bool> backPredicate = (s) => (s.DocumentTypeId == 8);
                    bool docsTwo = documents.IdDocuments.Any(backPredicate);

                    if (docsOne & docsTwo)
                        KycVerification.DocumentsVerified = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Request

        /// <summary>
        /// On failure UserInfo keeps its previous value, null on the first load, and
        /// CalculateVerifiedPercent then skips the profile-based checks.
        /// </summary>
        private async Task LoadUserInfo()
        {
            try
            {
                // A response of another type makes the cast throw, and the catch logs it.
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Sets Next from the current step's type: enabled on the address step, left unchanged on
        /// KycMain and disabled on the phone, email, personal-detail and documents steps. A null
        /// CurrentView throws and is only logged.
        /// </summary>
        private void ChangeNextButtonEnabled()
        {
            try
            {
                Type view = CurrentView.GetType();

                if (view == typeof(KycMain))
                {
                }
                else if (view == typeof(KycAddress))
                {
                    IsNextButtonEnabled = true;
                }
                else
                {
                    IsNextButtonEnabled = false;
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// The four optional steps show Skip; the opening and documents steps hide it. A step type
        /// not listed here changes neither the title nor Skip.
        /// </summary>
        private void SetTitle()
        {
            try
            {
                Type view = CurrentView.GetType();

                if (view == typeof(KycMain))
                {
                    Title = LanguageHelper.GetString("Kyc");
                    IsNavigationSkipVisible = false;
                }
                else if (view == typeof(KycPhoneVerification))
                {
                    Title = LanguageHelper.GetString("PhoneVerification");
                    IsNavigationSkipVisible = true;
                }
                else if (view == typeof(KycEmailVerification))
                {
                    Title = LanguageHelper.GetString("EmailVerification");
                    IsNavigationSkipVisible = true;
                }
                else if (view == typeof(KycPersonalDetail))
                {
                    Title = LanguageHelper.GetString("PersonalDetails");
                    IsNavigationSkipVisible = true;
                }
                else if (view == typeof(KycAddress))
                {
                    Title = LanguageHelper.GetString("ResidentalAddress");
                    IsNavigationSkipVisible = true;
                }
                else if (view == typeof(KycDocuments))
                {
                    Title = LanguageHelper.GetString("IDDocuments");
                    IsNavigationSkipVisible = false;
                }
            }
            catch (Exception e)
            {
                SystemResources.LogError(e);
            }
        }

        /// <summary>
        /// A new Command is built on each read. The phone title set for KycMain is overwritten by
        /// SetTitle below from whichever step actually follows.
        /// </summary>
        public Command NextCommand
        {
            get
            {
                return new Command(async () =>
                {
                    try
                    {
                        Type view = CurrentView.GetType();

                        if (view == typeof(KycMain))
                        {
                            Title = LanguageHelper.GetString("PhoneVerification");
                            IsNavigationSkipVisible = true;
                        }
                        else if (view == typeof(KycAddress))
                        {
                            // Send calls this handler synchronously, but it awaits the user id and
                            // the request, so PagePosition moves on before the address is sent.
                            // Only non-empty fields of ResidentialAddress are copied, and the rest
                            // stay unset on the request.
                            MessagingCenter.Subscribe<AddressValidation>(this, MessagingCenterProperty.AddressValidation, async (AddressValidation res) =>
                            {
                                if (res.Result == true)
                                {
                                    var request = new ChangeAddressRequest
                                    {
                                        UserId = await Secure.GetUserId(),
                                    };

                                    if (!string.IsNullOrEmpty(ResidentialAddress.Region))
                                        request.Region = ResidentialAddress.Region;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.City))
                                        request.Town = ResidentialAddress.City;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.County))
                                        request.County = ResidentialAddress.County;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.Address1))
                                        request.AddressLine1 = ResidentialAddress.Address1;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.Address2))
                                        request.AddressLine2 = ResidentialAddress.Address2;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.Address3))
                                        request.AddressLine3 = ResidentialAddress.Address3;

                                    if (!string.IsNullOrEmpty(ResidentialAddress.PostalCode))
                                        request.PostCode = ResidentialAddress.PostalCode;

                                    var result = (ChangeAddressResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangeAddress, request);
                                }
                                // This runs whether or not validation passed, so each registration
                                // handles a single message.
                                MessagingCenter.Unsubscribe<AddressValidation>(this, MessagingCenterProperty.AddressValidation);
                            }, null);

                            MessagingCenter.Send(new AddressValidation(true), MessagingCenterProperty.AddressValidation);
                        }
                        // Every path advances by one and then resets the button and title from the
                        // new step.
                        PagePosition++;
                        ChangeNextButtonEnabled();
                        SetTitle();
                    }
                    catch (Exception ex)
                    {
                        SystemResources.LogError(ex);
                    }
                });
            }
        }

        public Command BackCommand
        {
            get
            {
                return new Command(() =>
                {
                    try
                    {
                        // After stepping back, the title and button come from the step now shown;
                        // SetTitle repeats the KycMain title and also hides Skip.
                        PagePosition--;

                        Type view = CurrentView.GetType();

                        if (view == typeof(KycMain))
                        {
                            Title = LanguageHelper.GetString("Kyc");
                        }

                        ChangeNextButtonEnabled();
                        SetTitle();
                    }
                    catch (Exception e)
                    {
                        SystemResources.LogError(e);
                    }
                });
            }
        }

        /// <summary>
        /// Leaves the wizard through the app's back navigation without touching the step state.
        /// </summary>
        public Command CancelVerificationCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await SystemResources.GoBack();
                });
            }
        }

        /// <summary>
        /// Bound to NavigationSkipCommand in the constructor. It sends nothing, so the skipped
        /// check stays unmet and its step stays in Views for Back.
        /// </summary>
        private void SkipCommand()
        {
            PagePosition++;

            ChangeNextButtonEnabled();
            SetTitle();
        }

        /// <summary>
        /// The address step passes its edited address as the parameter, and any other value is
        /// ignored. The stored address is what NextCommand sends from the address step.
        /// </summary>
        public Command AddressDataChangedCommand
        {
            get
            {
                return new Command((residentialAddress) =>
                {
                    try
                    {
                        if (residentialAddress is ResidentialAddressObject result)
                        {
                            ResidentialAddress = result;
                            ChangeNextButtonEnabled();
                        }
                    }
                    catch (Exception e)
                    {
                        SystemResources.LogError(e);
                    }
                });
            }
        }

        #endregion
    }
}
