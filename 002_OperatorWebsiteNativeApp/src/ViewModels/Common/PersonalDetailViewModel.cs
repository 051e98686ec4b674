/*
 * View model for the personal details step of a KYC flow. Init loads the user's record through
 * CoreClientHelper, fills the name, surname, gender, birth date and place of birth fields, and
 * enables a field only when its stored value is missing. Each edit is compared against the loaded
 * record to set the change flags and CanSave. SaveCommand sends one request per changed value, in
 * a fixed order, and the birth date may first pass through the OTP dialog. When a save round
 * finishes, a single KycActionResult message is sent over MessagingCenter, carrying the status of
 * the earliest failing request.
 */
using Newtonsoft.Json.Linq;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.Pages.Common;
using Operator.Website.NativeApp.Views.Common;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MessagingCenter = Xamarin.Forms.MessagingCenter;
using MessagingCenterEventArgs = Operator.Website.NativeApp.Resources.Classes.MessagingCenterEventArgs;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    /// <summary>
    /// Every setter raises OnPropertyChanged with its literal name. The setters of the five
    /// editable values also call SetChangedProperties, so any assignment, including those made in
    /// Init, recomputes the change flags and CanSave.
    /// </summary>
    public class PersonalDetailViewModel : BaseViewModel
    {
        #region .Properties

        private SharedViewsTypeEnum _viewType;
        public SharedViewsTypeEnum ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                OnPropertyChanged("ViewType");
            }
        }

        /// <summary>
        /// This is the baseline that every change flag compares against. It is set only by
        /// LoadUserInfo. If that request throws, it stays null, and Init's first read of it throws
        /// and is logged, which leaves the form empty.
        /// </summary>
        private GetUserInfoResponse _userInfo;
        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged("UserInfo");
            }
        }
        private string _header;
        public string Header
        {
            get { return _header; }
            set
            {
                _header = value;
                OnPropertyChanged("Header");
            }
        }

        /// <summary>
        /// Gender is looked up from this list by Id, so the selected object is an element of the
        /// bound list.
        /// </summary>
        private List<IdNameObject> _genders;
        public List<IdNameObject> Genders
        {
            get => _genders;
            set
            {
                _genders = value;
                OnPropertyChanged("Genders");
            }
        }

        private string _firstName;
        public string FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                OnPropertyChanged("FirstName");
                SetChangedProperties();
            }
        }

        /// <summary>
        /// True only when the loaded name is null or empty, so a name already on record cannot be
        /// edited here. The other Is...Enabled flags follow the same rule for their own field.
        /// </summary>
        private bool _isFirstNameEnabled;
        public bool IsFirstNameEnabled
        {
            get { return _isFirstNameEnabled; }
            set
            {
                _isFirstNameEnabled = value;
                OnPropertyChanged("IsFirstNameEnabled");
            }
        }

        private string _lastName;
        public string LastName
        {
            get => _lastName;
            set
            {
                _lastName = value;
                OnPropertyChanged("LastName");
                SetChangedProperties();
            }
        }
        private bool _isLastNameEnabled;
        public bool IsLastNameEnabled
        {
            get { return _isLastNameEnabled; }
            set
            {
                _isLastNameEnabled = value;
                OnPropertyChanged("IsLastNameEnabled");
            }
        }
        /// <summary>
        /// Set by SetChangedProperties. It is true only when both names are non-empty and at least
        /// one differs from the loaded record.
        /// </summary>
        private bool _isFullNameChanged;
        public bool IsFullNameChanged
        {
            get { return _isFullNameChanged; }
            set
            {
                _isFullNameChanged = value;
                OnPropertyChanged("IsFullNameChanged");
            }
        }

        private IdNameObject _gender;
        public IdNameObject Gender
        {
            get => _gender;
            set
            {
                _gender = value;
                OnPropertyChanged("Gender");
                SetChangedProperties();
            }
        }
        private bool _isGenderEnabled;
        public bool IsGenderEnabled
        {
            get { return _isGenderEnabled; }
            set
            {
                _isGenderEnabled = value;
                OnPropertyChanged("IsGenderEnabled");
            }
        }
        private bool _isGenderChanged;
        public bool IsGenderChanged
        {
            get { return _isGenderChanged; }
            set
            {
                _isGenderChanged = value;
                OnPropertyChanged("IsGenderChanged");
            }
        }


        /// <summary>
        /// Null when the record has no birth date, which also enables the date field.
        /// </summary>
        private DateTime? _dateOfBirth;
        public DateTime? DateOfBirth
        {
            get => _dateOfBirth;
            set
            {
                _dateOfBirth = value;
                OnPropertyChanged("DateOfBirth");
                SetChangedProperties();
            }
        }
        private bool _isDateOfBirthEnabled;
        public bool IsDateOfBirthEnabled
        {
            get { return _isDateOfBirthEnabled; }
            set
            {
                _isDateOfBirthEnabled = value;
                OnPropertyChanged("IsDateOfBirthEnabled");
            }
        }

        private bool _isDateOfBirthChanged;
        public bool IsDateOfBirthChanged
        {
            get { return _isDateOfBirthChanged; }
            set
            {
                _isDateOfBirthChanged = value;
                OnPropertyChanged("IsDateOfBirthChanged");
            }
        }


        /// <summary>
        /// Comes from LocalData's country list, either in Init or from the picker opened by
        /// PlaceOfBirthCommand.
        /// </summary>
        private CountryItem _placeOfBirth;
        public CountryItem PlaceOfBirth
        {
            get => _placeOfBirth;
            set
            {
                _placeOfBirth = value;
                OnPropertyChanged("PlaceOfBirth");
                SetChangedProperties();
            }
        }
        private bool _isPlaceOfBirthEnabled;
        public bool IsPlaceOfBirthEnabled
        {
            get { return _isPlaceOfBirthEnabled; }
            set
            {
                _isPlaceOfBirthEnabled = value;
                OnPropertyChanged("IsPlaceOfBirthEnabled");
            }
        }
        private bool _isPlaceOfBirthChanged;
        public bool IsPlaceOfBirthChanged
        {
            get { return _isPlaceOfBirthChanged; }
            set
            {
                _isPlaceOfBirthChanged = value;
                OnPropertyChanged("IsPlaceOfBirthChanged");
            }
        }

        /// <summary>
        /// Recomputed by CheckCanSave after each edit. It is true when any of the four change flags
        /// is true.
        /// </summary>
        private bool _canSave;
        public bool CanSave
        {
            get => _canSave;
            set
            {
                _canSave = value;
                OnPropertyChanged("CanSave");
            }
        }
        /// <summary>
        /// False only when all five values were already on record at load time, since then no field
        /// is enabled.
        /// </summary>
        private bool _isSaveVisible;
        public bool IsSaveVisible
        {
            get { return _isSaveVisible; }
            set
            {
                _isSaveVisible = value;
                OnPropertyChanged("IsSaveVisible");
            }
        }

        #endregion

        #region .Constructor

        /// <summary>
        /// Status of the first failing request in a save round. It is sent only with a failed
        /// result.
        /// </summary>
        private StatusCode? MainStatusCode;
        /// <summary>
        /// True until a request in the current save round fails. SaveCommand resets it at the start
        /// of each round.
        /// </summary>
        private bool MainResult = true;
        /// <summary>
        /// Set when the birth-date request was the first failure of the round, so that a later OTP
        /// code can clear MainResult again.
        /// </summary>
        private bool BirthDateRefused;
        /// <summary>
        /// Init is async void, so the constructor returns before the data arrives. Fields fill in
        /// as each await completes, and bindings pick them up through OnPropertyChanged.
        /// </summary>
        public PersonalDetailViewModel()
        {
            Init();
        }

        #endregion

        #region .Private Methods

        /// <summary>
        /// Values are assigned before their enabled flags. Since each assigned value equals the
        /// loaded one, the SetChangedProperties calls made by the setters leave every change flag,
        /// and CanSave, false. Exceptions are logged and not rethrown.
        /// </summary>
        private async void Init()
        {
            try
            {
                await LoadUserInfo();

                FirstName = UserInfo.Name;
                LastName = UserInfo.Surname;
                IsFirstNameEnabled = string.IsNullOrEmpty(UserInfo.Name);
                IsLastNameEnabled = string.IsNullOrEmpty(UserInfo.Surname);

                Genders = StaticData.GetGenders();
                if (!string.IsNullOrEmpty(UserInfo.Gender))
                {
                    // The stored gender is text. It is parsed to GenderEnum and unboxed to int to
                    // find the list entry with the same Id.
                    Enum.TryParse(typeof(GenderEnum), UserInfo.Gender, out object gender);
                    Gender = Genders.FirstOrDefault(s => s.Id == (int)gender);
                }
                IsGenderEnabled = string.IsNullOrEmpty(UserInfo.Gender);

                DateOfBirth = UserInfo.BirthDate;
                IsDateOfBirthEnabled = !UserInfo.BirthDate.HasValue;

                // place_of_birth is read from the record's AdditionalData JSON. For example, "12"
                // gives 12. When the key is missing or its value is not an integer, countryId
                // stays 0, and PlaceOfBirth becomes the country with Id 0, or null if there is
                // none.
                int.TryParse(UserInfo.AdditionalData?.GetValue("place_of_birth")?.ToString(), out int countryId);
                List<CountryItem> countries = await LocalData.GetAvailableCountries();
                PlaceOfBirth = countries.FirstOrDefault(s => s.Id == countryId);
                IsPlaceOfBirthEnabled = PlaceOfBirth == null;

                // Save is hidden only when the record already holds all five values.
                if (!string.IsNullOrEmpty(UserInfo.Name) &&
                    !string.IsNullOrEmpty(UserInfo.Surname) &&
                    !string.IsNullOrEmpty(UserInfo.Gender) &&
                    UserInfo.BirthDate.HasValue &&
                    PlaceOfBirth != null) IsSaveVisible = false;
                else IsSaveVisible = true;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Errors are logged and swallowed, so on failure UserInfo keeps its earlier value.
        /// </summary>
        private async Task LoadUserInfo()
        {
            try
            {
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Recomputes the four change flags against UserInfo. Because both names must be non-empty,
        /// clearing a name never counts as a change. The same holds for clearing the gender, date
        /// or place, since a null selection sets its flag false.
        /// </summary>
        private void SetChangedProperties()
        {
            try
            {
                if (!string.IsNullOrEmpty(FirstName) &&
                    !string.IsNullOrEmpty(LastName) &&
                    (FirstName != UserInfo.Name ||
                    LastName != UserInfo.Surname)) IsFullNameChanged = true;
                else IsFullNameChanged = false;

                // When the stored gender does not parse, userGender is null, and any selected
                // gender then counts as a change.
                Enum.TryParse(typeof(GenderEnum), UserInfo.Gender, out object userGender);
                if (Gender != null &&
                    (userGender == null || Gender.Id != (int)userGender)) IsGenderChanged = true;
                else IsGenderChanged = false;

                int.TryParse(UserInfo.AdditionalData?.GetValue("place_of_birth")?.ToString(), out int userPlaceOfBirth);
                // Nullable DateTime comparison on the full value, so a different time of day on
                // the same date also counts as a change.
                if (DateOfBirth != null &&
                    DateOfBirth != UserInfo.BirthDate) IsDateOfBirthChanged = true;
                else IsDateOfBirthChanged = false;

                // A missing or unparsable stored place gives 0 here, so choosing any country whose
                // Id is not 0 counts as a change.
                if (PlaceOfBirth != null &&
                    userPlaceOfBirth != PlaceOfBirth.Id) IsPlaceOfBirthChanged = true;
                else IsPlaceOfBirthChanged = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            // Runs after the try, so CanSave is refreshed from the flags as they stand even when a
            // step above threw.
            CheckCanSave();
        }
        /// <summary>
        /// CanSave is true if at least one of name, gender, birth date or place of birth differs
        /// from the record.
        /// </summary>
        private void CheckCanSave()
        {
            try
            {
                if (IsFullNameChanged ||
                    IsGenderChanged ||
                    IsDateOfBirthChanged ||
                    IsPlaceOfBirthChanged)
                {
                    CanSave = true;
                }
                else CanSave = false;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        /// <summary>
        /// Raised by the OTP dialog. The password argument is not used here. The handler detaches
        /// itself when the dialog is closed (empty code) or the birth date is saved, so a later
        /// OTP result of another screen does not save the birth date again.
        /// </summary>
        private void SaveBirthDateOtpResultEvent(string code, string password)
        {
            // An empty code still goes on to SaveBirthDate. There, string.Empty skips the request,
            // so only the result of the steps already run is sent.
            if (string.IsNullOrEmpty(code))
                SystemResources.Otp.OtpResultEvent -= SaveBirthDateOtpResultEvent;
            SaveBirthDate(code);
        }

        /// <summary>
        /// code is null when OTP is off and string.Empty when the code dialog was closed. Any other
        /// value is sent as the OTP. DateOfBirth.Value relies on the caller running this only when
        /// IsDateOfBirthChanged is set, which requires a non-null date.
        /// </summary>
        private async void SaveBirthDate(string code = null)
        {
            try
            {
                if (code != string.Empty)
                {
                    // A refused code leaves the code page open, and the next code is judged as a
                    // first one would be: only a failure of the save's other requests stays.
                    if (BirthDateRefused) MainResult = true;
                    // The user id is fetched again for each request rather than cached.
                    SetDateOfBirthRequest request = new SetDateOfBirthRequest()
                    {
                        UserId = await Secure.GetUserId(),
                        BirthDate = DateOfBirth.Value,
                        Otp = code
                    };
                    SetDateOfBirthResponse result = (SetDateOfBirthResponse)await CoreClientHelper.Execute(CoreClientEnum.SetDateOfBirth, request);
                    // On success the handler is detached, so a later OTP result from another
                    // screen does not reach this method.
                    if (result.StatusCode == StatusCode.Success)
                    {
                        SystemResources.Otp.OtpResultEvent -= SaveBirthDateOtpResultEvent;
                        // The code was taken: its page closes before the result is sent.
                        if (code != null) await SystemResources.Otp.CloseOtp();
                    }
                    // Only the first failure is kept: once MainResult is false, later calls
                    // neither clear it (but for a refused code, above) nor overwrite
                    // MainStatusCode. The same rule holds in SaveCommand, so the reported status
                    // is the earliest failing call.
                    if (MainResult)
                    {
                        // On success, MainStatusCode holds the success status, which
                        // SendResultResponse does not include in a passing result.
                        MainResult = result.StatusCode == StatusCode.Success ? true : false;
                        MainStatusCode = result.StatusCode;
                        BirthDateRefused = !MainResult;
                    }
                }
                // Runs on every call, so each refused code also sends a failed result while the
                // code page stays open.
                SendResultResponse();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Sends one KycActionResult tagged PersonalDetail. It carries MainStatusCode only when the
        /// round failed.
        /// </summary>
        private void SendResultResponse()
        {
            try
            {
                if (MainResult) MessagingCenter.Send<MessagingCenterEventArgs.KycActionResult>(new MessagingCenterEventArgs.KycActionResult(KycPageTypeEnum.PersonalDetail, true), MessagingCenterProperty.KycActionResult);
                else MessagingCenter.Send<MessagingCenterEventArgs.KycActionResult>(new MessagingCenterEventArgs.KycActionResult(KycPageTypeEnum.PersonalDetail, false, MainStatusCode), MessagingCenterProperty.KycActionResult);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion

        #region .Commands

        /// <summary>
        /// The getter builds a new Command on each read. Requests run and are awaited in this
        /// order: name, gender, place of birth, birth date. The status reported is from the
        /// earliest one that fails, and later requests still run after a failure.
        /// </summary>
        public Command SaveCommand
        {
            get => new Command(async () =>
            {
                // Resets the result state so a previous round's failure does not carry into this
                // one.
                MainResult = true;
                BirthDateRefused = false;

                try
                {
                    if (IsFullNameChanged)
                    {
                        ChangeFullNameRequest request = new ChangeFullNameRequest()
                        {
                            UserId = await Secure.GetUserId(),
                            Name = FirstName,
                            Surname = LastName
                        };
                        // Execute's return is cast to the expected response type. A thrown
                        // exception ends the round in the catch below, and no result message is
                        // sent.
                        ChangeFullNameResponse result = (ChangeFullNameResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangeFullName, request);
                        if (MainResult)
                        {
                            MainResult = result.StatusCode == StatusCode.Success ? true : false;
                            MainStatusCode = result.StatusCode;
                        }
                    }

                    if (IsGenderChanged)
                    {
                        ChangeGenderRequest request = new ChangeGenderRequest()
                        {
                            UserId = await Secure.GetUserId(),
                            Gender = (uint)Gender.Id
                        };
                        ChangeGenderResponse result = (ChangeGenderResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangeGender, request);
                        if (MainResult)
                        {
                            MainResult = result.StatusCode == StatusCode.Success ? true : false;
                            MainStatusCode = result.StatusCode;
                        }
                    }

                    if (IsPlaceOfBirthChanged)
                    {
                        // Written under the same place_of_birth key that Init and
                        // SetChangedProperties read, with the country Id as an integer.
                        JObject data = new JObject(new JProperty("place_of_birth", PlaceOfBirth.Id));
                        SetAdditionalDataRequest request = new SetAdditionalDataRequest()
                        {
                            UserId = await Secure.GetUserId(),
                            AdditionalDataJson = data
                        };
                        SetAdditionalDataResponse result = (SetAdditionalDataResponse)await CoreClientHelper.Execute(CoreClientEnum.AdditionalData, request);

                        if (MainResult)
                        {
                            MainResult = result.StatusCode == StatusCode.Success ? true : false;
                            MainStatusCode = result.StatusCode;
                        }
                    }

                    // When the birth date is unchanged, the else branch below sends the result
                    // straight away. Otherwise the birth-date path sends it.
                    if (IsDateOfBirthChanged)
                    {
                        // The date must be on or before now minus MinAgeForRegistration years.
                        // With a minimum of 18, for example, a date later than exactly eighteen
                        // years before now is rejected.
                        if (DateOfBirth > DateTime.Now.AddYears(-Settings.MinAgeForRegistration))
                        {
                            AlertHelper.ShowAlert("The age of registration person not matched", AlertTypeEnum.Error, "Ok");
                            // Returns without sending a result message. Name, gender and place
                            // changes already saved in this round stay saved.
                            return;
                        }

                        // With OTP on, the birth date is saved later from
                        // SaveBirthDateOtpResultEvent, and that save sends the single result
                        // message covering all steps. The handler is attached once, however often
                        // Save is tapped, and removes itself once the birth date is saved or the code
                        // page is closed.
                        if (UserInfo.IsOtpOn == true)
                        {
                            // Removing the handler before adding it keeps a single subscription,
                            // however many times Save is tapped.
                            SystemResources.Otp.OtpResultEvent -= SaveBirthDateOtpResultEvent;
                            SystemResources.Otp.OtpResultEvent += SaveBirthDateOtpResultEvent;
                            SystemResources.Otp.OpenOtp(new OtpRequestObject());
                        }
                        else
                        {
                            // Without OTP the date is saved directly, and SaveBirthDate then sends
                            // the result for the whole round.
                            SaveBirthDate(null);
                        }
                    }
                    else SendResultResponse();
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        /// <summary>
        /// Subscribes to CountrySelected before navigating to the picker. The handler assigns
        /// PlaceOfBirth, which runs SetChangedProperties, goes back, and unsubscribes itself, so
        /// each tap takes at most one selection.
        /// </summary>
        public Command PlaceOfBirthCommand
        {
            get => new Command(async () =>
            {
                try
                {
                    MessagingCenter.Subscribe<MessagingCenterEventArgs.CountrySelected>(this, MessagingCenterProperty.CountrySelected, async (result) =>
                    {
                        // A message without a CountryItem only unsubscribes, with no change and no
                        // navigation back.
                        if (result?.Country != null && result.Country is CountryItem country)
                        {
                            PlaceOfBirth = country;
                            await SystemResources.GoBack();
                        }
                        MessagingCenter.Unsubscribe<MessagingCenterEventArgs.CountrySelected>(this, MessagingCenterProperty.CountrySelected);
                    });

                    // 0 is passed when no place of birth has been chosen yet.
                    int countryId = 0;
                    if (PlaceOfBirth != null) countryId = PlaceOfBirth.Id;

                    // The interpolated booleans are formatted through bool.ToString, so the query
                    // carries "True" and "False".
                    SystemResources.GoTo($"{nameof(CountriesListPage)}?CountryId={countryId}&ShowFlag={true}&ShowDialCode={false}");
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        #endregion
    }
}
