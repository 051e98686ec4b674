/*
 * Loads the signed-in user's residential address into editable properties, decides for each field
 * whether it is shown and required, and saves changes back. The constructor starts Init, which
 * fetches user info from the core client and copies the stored country and address into the
 * properties. Init then reads the address-field configuration from local data and takes each
 * field's visibility from its Kyc or Profile flag, according to ViewType. SaveCommand runs
 * CheckValidations, then either calls Save at once or opens the OTP page and waits for
 * OtpResultEvent to call Save with the code. Save sends a ChangeAddress request and reports the
 * outcome on MessagingCenter as a KycActionResult for the Address page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Operator.Website.NativeApp.Resources;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Database.Db;
using Database = Operator.Website.NativeApp.Resources.Database;
using Operator.Website.NativeApp.Resources.Helpers;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Common
{
    /// <summary>
    /// Each address field has four properties: its value, Visible, Required and Valid. Every setter
    /// raises a change notification so bound views update.
    /// </summary>
    public class ResidentialAddressViewModel : BaseViewModel
    {
        #region Public Parameters

        /// <summary>
        /// Init is async void and not awaited, so the object is returned with empty properties that
        /// fill in later, with change notifications, as the loads finish. Its errors are logged,
        /// never thrown to the caller.
        /// </summary>
        public ResidentialAddressViewModel()
        {
            Init();
        }

        /// <summary>
        /// Chooses between the Kyc and Profile flags of each address field. Init reads it only
        /// after its first awaits, so it uses whatever value is set by then. A value other than Kyc
        /// or Profile leaves IsSaveVisible false.
        /// </summary>
        private SharedViewsTypeEnum _viewType;
        public SharedViewsTypeEnum ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                OnPropertyChanged();
            }
        }

        private GetUserInfoResponse _userInfo;
        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged();
            }
        }

        private string _header;
        public string Header
        {
            get => _header;
            set
            {
                _header = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Init sets it to true when some field shown in the current view has no stored value. It
        /// starts false.
        /// </summary>
        private bool _isSaveVisible;
        public bool IsSaveVisible
        {
            get => _isSaveVisible;
            set
            {
                _isSaveVisible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Init picks it from the available countries by UserInfo.CountryId; it is null when no
        /// country matches. Save does not send it.
        /// </summary>
        private CountryItem _country;
        public CountryItem Country
        {
            get => _country;
            set
            {
                _country = value;
                OnPropertyChanged();
            }
        }

        private string _region;
        public string Region
        {
            get => _region;
            set
            {
                _region = value;
                OnPropertyChanged();
            }
        }

        private bool _isRegionVisible;
        public bool IsRegionVisible
        {
            get => _isRegionVisible;
            set
            {
                _isRegionVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _isRegionRequired;
        public bool IsRegionRequired
        {
            get => _isRegionRequired;
            set
            {
                _isRegionRequired = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Starts true, as do the other Valid flags, so no field reads as invalid until
        /// CheckValidations first runs.
        /// </summary>
        private bool _isRegionValid = true;
        public bool IsRegionValid
        {
            get => _isRegionValid;
            set
            {
                _isRegionValid = value;
                OnPropertyChanged();
            }
        }

        private string _city;
        public string City
        {
            get => _city;
            set
            {
                _city = value;
                OnPropertyChanged();
            }
        }

        private bool _isCityVisible;
        public bool IsCityVisible
        {
            get => _isCityVisible;
            set
            {
                _isCityVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _isCityRequired;
        public bool IsCityRequired
        {
            get => _isCityRequired;
            set
            {
                _isCityRequired = value;
                OnPropertyChanged();
            }
        }

        private bool _isCityValid = true;
        public bool IsCityValid
        {
            get => _isCityValid;
            set
            {
                _isCityValid = value;
                OnPropertyChanged();
            }
        }

        private string _county;
        public string County
        {
            get => _county;
            set
            {
                _county = value;
                OnPropertyChanged();
            }
        }

        private bool _isCountyVisible;
        public bool IsCountyVisible
        {
            get => _isCountyVisible;
            set
            {
                _isCountyVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _isCountyRequired;
        public bool IsCountyRequired
        {
            get => _isCountyRequired;
            set
            {
                _isCountyRequired = value;
                OnPropertyChanged();
            }
        }

        private bool _isCountyValid = true;
        public bool IsCountyValid
        {
            get => _isCountyValid;
            set
            {
                _isCountyValid = value;
                OnPropertyChanged();
            }
        }

        private string _address1;
        public string Address1
        {
            get => _address1;
            set
            {
                _address1 = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress1Visible;
        public bool IsAddress1Visible
        {
            get => _isAddress1Visible;
            set
            {
                _isAddress1Visible = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress1Required;
        public bool IsAddress1Required
        {
            get => _isAddress1Required;
            set
            {
                _isAddress1Required = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress1Valid = true;
        public bool IsAddress1Valid
        {
            get => _isAddress1Valid;
            set
            {
                _isAddress1Valid = value;
                OnPropertyChanged();
            }
        }

        private string _address2;
        public string Address2
        {
            get => _address2;
            set
            {
                _address2 = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress2Visible;
        public bool IsAddress2Visible
        {
            get => _isAddress2Visible;
            set
            {
                _isAddress2Visible = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress2Required;
        public bool IsAddress2Required
        {
            get => _isAddress2Required;
            set
            {
                _isAddress2Required = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress2Valid = true;
        public bool IsAddress2Valid
        {
            get => _isAddress2Valid;
            set
            {
                _isAddress2Valid = value;
                OnPropertyChanged();
            }
        }

        private string _address3;
        public string Address3
        {
            get => _address3;
            set
            {
                _address3 = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress3Visible;
        public bool IsAddress3Visible
        {
            get => _isAddress3Visible;
            set
            {
                _isAddress3Visible = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress3Required;
        public bool IsAddress3Required
        {
            get => _isAddress3Required;
            set
            {
                _isAddress3Required = value;
                OnPropertyChanged();
            }
        }

        private bool _isAddress3Valid = true;
        public bool IsAddress3Valid
        {
            get => _isAddress3Valid;
            set
            {
                _isAddress3Valid = value;
                OnPropertyChanged();
            }
        }

        private string _postalCode;
        public string PostalCode
        {
            get => _postalCode;
            set
            {
                _postalCode = value;
                OnPropertyChanged();
            }
        }

        private bool _isPostalCodeVisible;
        public bool IsPostalCodeVisible
        {
            get => _isPostalCodeVisible;
            set
            {
                _isPostalCodeVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _isPostalCodeRequired;
        public bool IsPostalCodeRequired
        {
            get => _isPostalCodeRequired;
            set
            {
                _isPostalCodeRequired = value;
                OnPropertyChanged();
            }
        }

        private bool _isPostalCodeValid = true;
        public bool IsPostalCodeValid
        {
            get => _isPostalCodeValid;
            set
            {
                _isPostalCodeValid = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Fetches user info with no parameters. On failure it logs and leaves UserInfo as it was
        /// (null on first load), so Init's next use of UserInfo throws into Init's own catch.
        /// </summary>
        private async Task LoadUserInfo()
        {
            try
            {
                // The untyped result is cast to GetUserInfoResponse; a result of another type
                // throws InvalidCastException, which is logged below.
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo, null);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// The steps run in a fixed order: user info must load before the address values can be
        /// copied, and the field configuration must be read before the save button can be decided.
        /// Any exception, including a missing configuration entry, stops the rest of the setup and
        /// is only logged.
        /// </summary>
        private async void Init()
        {
            try
            {
                await LoadUserInfo();

                var countries = await LocalData.GetAvailableCountries();
                // FirstOrDefault leaves Country null when the user's CountryId is not among the
                // available countries.
                Country = countries.FirstOrDefault(s => s.Id == UserInfo.CountryId);
                // The ?. operators give null for every field when the user has no stored address,
                // which leaves the inputs empty.
                Region = UserInfo.Address?.Region;
                City = UserInfo.Address?.Town;
                County = UserInfo.Address?.County;
                Address1 = UserInfo.Address?.AddressLine1;
                Address2 = UserInfo.Address?.AddressLine2;
                Address3 = UserInfo.Address?.AddressLine3;
                PostalCode = UserInfo.Address?.PostCode;

                List<Database.Db.AddressFieldItem> addressFields = await LocalData.GetAddressFields();
                // Each field is looked up by the name of its ResidentialAddressKeyEnum member. A
                // name with no entry gives null, so reading its flags throws and ends Init at that
                // field.
                Database.Db.AddressFieldItem region = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.Region.ToString());
                // The Kyc view uses the entry's Kyc flag, and every other view value uses its
                // Profile flag. Required is the same in both views.
                IsRegionVisible = ViewType == SharedViewsTypeEnum.Kyc ? region.Kyc : region.Profile;
                IsRegionRequired = region.Required;

                Database.Db.AddressFieldItem city = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.Town.ToString());
                IsCityVisible = ViewType == SharedViewsTypeEnum.Kyc ? city.Kyc : city.Profile;
                IsCityRequired = city.Required;

                Database.Db.AddressFieldItem county = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.County.ToString());
                IsCountyVisible = ViewType == SharedViewsTypeEnum.Kyc ? county.Kyc : county.Profile;
                IsCountyRequired = county.Required;

                Database.Db.AddressFieldItem address1 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine1.ToString());
                IsAddress1Visible = ViewType == SharedViewsTypeEnum.Kyc ? address1.Kyc : address1.Profile;
                IsAddress1Required = address1.Required;

                Database.Db.AddressFieldItem address2 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine2.ToString());
                IsAddress2Visible = ViewType == SharedViewsTypeEnum.Kyc ? address2.Kyc : address2.Profile;
                IsAddress2Required = address2.Required;

                Database.Db.AddressFieldItem address3 = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.AddressLine3.ToString());
                IsAddress3Visible = ViewType == SharedViewsTypeEnum.Kyc ? address3.Kyc : address3.Profile;
                IsAddress3Required = address3.Required;

                Database.Db.AddressFieldItem postalCode = addressFields.FirstOrDefault(s => s.Name == ResidentialAddressKeyEnum.PostCode.ToString());
                IsPostalCodeVisible = ViewType == SharedViewsTypeEnum.Kyc ? postalCode.Kyc : postalCode.Profile;
                IsPostalCodeRequired = postalCode.Required;

                // Save is hidden when nothing is missing: each term is true if the field is not
                // shown in this view or already has a stored value. Example: in the Kyc view with
                // only Region and PostCode flagged Kyc and an empty stored PostCode, the PostCode
                // term is false, so IsSaveVisible becomes true. The test uses the values stored in
                // UserInfo and is not rerun after Init.
                if (ViewType == SharedViewsTypeEnum.Kyc)
                {
                    if ((!region.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.Region))
                        && (!city.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.Town))
                        && (!county.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.County))
                        && (!address1.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine1))
                        && (!address2.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine2))
                        && (!address3.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine3))
                        && (!postalCode.Kyc || !string.IsNullOrEmpty(UserInfo.Address?.PostCode)))
                        IsSaveVisible = false;
                    else
                        IsSaveVisible = true;
                }
                else if (ViewType == SharedViewsTypeEnum.Profile)
                {
                    // Same test as the Kyc branch, using the Profile flags.
                    if ((!region.Profile || !string.IsNullOrEmpty(UserInfo.Address?.Region))
                        && (!city.Profile || !string.IsNullOrEmpty(UserInfo.Address?.Town))
                        && (!county.Profile || !string.IsNullOrEmpty(UserInfo.Address?.County))
                        && (!address1.Profile || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine1))
                        && (!address2.Profile || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine2))
                        && (!address3.Profile || !string.IsNullOrEmpty(UserInfo.Address?.AddressLine3))
                        && (!postalCode.Profile || !string.IsNullOrEmpty(UserInfo.Address?.PostCode)))
                        IsSaveVisible = false;
                    else
                        IsSaveVisible = true;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        /// <summary>
        /// Decides each field's flag afresh: invalid when it is shown, required and unfilled, else
        /// valid; then returns true only if all seven are valid. An exception returns false.
        /// </summary>
        private bool CheckValidations()
        {
            try
            {
                // A hidden or optional field is always valid, even when empty. A shown, required
                // field needs non-empty text.
                IsRegionValid = !(IsRegionVisible && IsRegionRequired && string.IsNullOrEmpty(Region));

                IsCityValid = !(IsCityVisible && IsCityRequired && string.IsNullOrEmpty(City));

                IsCountyValid = !(IsCountyVisible && IsCountyRequired && string.IsNullOrEmpty(County));

                // A shown, required address line needs at least three characters. For example,
                // "12" has Length 2 < 3 and is invalid, while "123" passes. A hidden or optional
                // line passes at any length.
                IsAddress1Valid = !(IsAddress1Visible && IsAddress1Required && (string.IsNullOrEmpty(Address1) || Address1.Length < 3));

                IsAddress2Valid = !(IsAddress2Visible && IsAddress2Required && (string.IsNullOrEmpty(Address2) || Address2.Length < 3));

                IsAddress3Valid = !(IsAddress3Visible && IsAddress3Required && (string.IsNullOrEmpty(Address3) || Address3.Length < 3));

                IsPostalCodeValid = !(IsPostalCodeVisible && IsPostalCodeRequired && string.IsNullOrEmpty(PostalCode));

                // Every flag is assigned before this test, so the view can mark all invalid fields
                // at once, not only the first.
                return IsRegionValid && IsCityValid && IsCountyValid && IsAddress1Valid && IsAddress2Valid && IsAddress3Valid && IsPostalCodeValid;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
            // Reached only after an exception, so a failed check blocks the save.
            return false;
        }

        /// <summary>
        /// Handles the OTP page result. It unsubscribes first so one result triggers at most one
        /// save, and a null or empty code saves nothing.
        /// </summary>
        private void OtpResultEvent(string code, string password)
        {
            SystemResources.Otp.OtpResultEvent -= OtpResultEvent;

            if (!string.IsNullOrEmpty(code))
                Save(code);
        }

        /// <summary>
        /// The default empty code means no OTP was used; otherwise the code goes in the request's
        /// Otp field.
        /// </summary>
        private async void Save(string code = "")
        {
            try
            {
                // UserId is read from secure storage before the request is built.
                var request = new ChangeAddressRequest
                {
                    UserId = await Secure.GetUserId(),
                    Otp = code
                };

                // Empty fields are left unset on the request rather than sent as empty strings, so
                // clearing a field sends nothing for it.
                if (!string.IsNullOrEmpty(Region))
                    request.Region = Region;

                if (!string.IsNullOrEmpty(City))
                    request.Town = City;

                if (!string.IsNullOrEmpty(County))
                    request.County = County;

                if (!string.IsNullOrEmpty(Address1))
                    request.AddressLine1 = Address1;

                if (!string.IsNullOrEmpty(Address2))
                    request.AddressLine2 = Address2;

                if (!string.IsNullOrEmpty(Address3))
                    request.AddressLine3 = Address3;

                if (!string.IsNullOrEmpty(PostalCode))
                    request.PostCode = PostalCode;

                // The response is cast to ChangeAddressResponse. A null result makes the
                // StatusCode read throw, which is logged, and no result message is sent.
                var result = (ChangeAddressResponse)await CoreClientHelper.Execute(CoreClientEnum.ChangeAddress, request, true);

                // The OTP page is open only when a code came from it, so it is closed only in that
                // case, after the request returns.
                if (!string.IsNullOrEmpty(code))
                    await SystemResources.Otp.CloseOtp();

                // Listeners get KycActionResult with page type Address and success true. On any
                // other status they get false plus the status code.
                if (result.StatusCode == StatusCode.OK)
                {
                    MessagingCenter.Send(new MessagingCenterEventArgs.KycActionResult(KycPageTypeEnum.Address, true), MessagingCenterProperty.KycActionResult);
                }
                else
                    MessagingCenter.Send(new MessagingCenterEventArgs.KycActionResult(KycPageTypeEnum.Address, false, result.StatusCode), MessagingCenterProperty.KycActionResult);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Checks the shown fields, then saves: through the OTP page when one-time codes are on,
        /// else at once. The result comes back as KycActionResult(Address).
        /// </summary>
        public Command SaveCommand => new Command(() =>
        {
            try
            {
                // A failed check just returns; the Valid flags set by CheckValidations mark the
                // fields.
                if (!CheckValidations())
                    return;

                // Only an explicit true opens the OTP page; any other value saves at once with no
                // code.
                if (UserInfo.IsOtpOn == true)
                {
                    // Removing before adding keeps a single subscription when the command runs
                    // again, so one OTP result does not save twice.
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    SystemResources.Otp.OtpResultEvent += OtpResultEvent;
                    SystemResources.Otp.OpenOtp(new OtpRequestObject());
                }
                else
                    Save();
            }
            catch (Exception ex)
            {
                // Errors, such as UserInfo still being null after a failed load, are logged and
                // nothing is saved.
                SystemResources.LogError(ex);
            }
        });

        #endregion
    }
}
