/*
 * Lets the user view, edit and verify their phone number. Construction starts loading the user's
 * info and the available countries, then splits the stored number into a country and a national
 * number. Each change to the country or the number recomputes CanSave. SaveCommand subscribes
 * OtpResultEvent and opens the OTP flow, first requesting an SMS code when the number has changed.
 * The handler then updates or verifies the phone, and on success DataSaved unsubscribes, closes
 * the OTP view and broadcasts the result.
 */
namespace Operator.Website.NativeApp.ViewModels.Common
{
    using Resources.Classes;
    using Resources.CustomObjects;
    using Resources.Helpers;
    using static Resources.Classes.MessagingCenterEventArgs;
    using PhoneNumbers;
    using Resources.Database;
    using Resources.Database.Db;
    using Resources.Extensions;
    using Singular.CorePlatform.NativeClientAPI.Models;
    using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
    using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
    using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;
    using Pages.Profile;
    using System;
    using System.Linq;
    using Command = Xamarin.Forms.Command;
    using MessagingCenter = Xamarin.Forms.MessagingCenter;

    public class PhoneVerificationViewModel : BaseViewModel
    {
        private SharedViewsTypeEnum _viewType;
        private GetUserInfoResponse _userInfo;
        private string _header;
        private CountryItem _phoneCountry;
        private string _phoneNumber;
        private bool _canSave;

        public PhoneVerificationViewModel()
        {
            // LoadUserInfo is async void, so the constructor returns before the data arrives; the
            // properties fill in later and bindings update through OnPropertyChanged.
            LoadUserInfo();
        }

        #region Properties
        public SharedViewsTypeEnum ViewType
        {
            get => _viewType;
            set
            {
                _viewType = value;
                OnPropertyChanged(nameof(ViewType));
            }
        }

        public GetUserInfoResponse UserInfo
        {
            get => _userInfo;
            set
            {
                _userInfo = value;
                OnPropertyChanged(nameof(UserInfo));
            }
        }

        public string Header
        {
            get => _header;
            set
            {
                _header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        public CountryItem PhoneCountry
        {
            get => _phoneCountry;
            set
            {
                _phoneCountry = value;
                OnPropertyChanged(nameof(PhoneCountry));
                // Both PhoneCountry and PhoneNumber call CheckCanSave, so CanSave always reflects
                // the latest pair of values whichever one changed last.
                CheckCanSave();
            }
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                _phoneNumber = value;
                OnPropertyChanged(nameof(PhoneNumber));
                CheckCanSave();
            }
        }

        public bool CanSave
        {
            get => _canSave;
            set
            {
                _canSave = value;
                OnPropertyChanged(nameof(CanSave));
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// The expression body builds a new Command each time the property is read.
        /// </summary>
        public Command SaveCommand => new Command(async () =>
        {
            try
            {
                // The stored Tel is compared with the dial code joined to the number with spaces
                // removed. For example, dial code 44 and number "7 123" give "447123". A missing
                // country or number yields "", which never equals a non-empty Tel.
                if (UserInfo.Tel != GetFullMobileNumber())
                {
                    var telVerification = new GetTelVerificationCodeRequest
                    {
                        UserId = await Secure.GetUserId(),
                        ChannelType = ChannelType.TelephoneSms,
                        Telephone = GetFullMobileNumber(),
                        UserLang = UserInfo.Language
                    };

                    // The third argument passed to Execute here is false, while the update and
                    // verify calls in OtpResultEvent pass true.
                    var result = (GetTelVerificationCodeResponse)await CoreClientHelper.Execute(CoreClientEnum.GetTelVerificationCode, telVerification, false);
                    // The OTP page opens only when the response status is
                    // ErrorTelephoneAlreadyUsed. Any other status shows the SMS error alert
                    // instead.
                    if (result.StatusCode == StatusCode.ErrorTelephoneAlreadyUsed)
                    {
                        // Removing the handler before adding it keeps exactly one subscription,
                        // even when Save is tapped several times.
                        SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                        SystemResources.Otp.OtpResultEvent += OtpResultEvent;

                        // The verification request is handed to the OTP page with automatic
                        // sending off, and the page type is OtpCurrentPassword.
                        var request = new OtpRequestObject
                        {
                            SendOtpAutomatically = false,
                            OtpPageType = OtpPageTypeEnum.OtpCurrentPassword,
                            TelVerificationCode = telVerification
                        };

                        SystemResources.Otp.OpenOtp(request);
                    }
                    else
                    {
                        AlertHelper.ShowAlert("Error on sending SMS", AlertTypeEnum.Error);
                    }
                }
                else
                {
                    SystemResources.Otp.OtpResultEvent -= OtpResultEvent;
                    SystemResources.Otp.OtpResultEvent += OtpResultEvent;

                    // When the number is unchanged, the OTP flow opens with a default request.
                    SystemResources.Otp.OpenOtp(new OtpRequestObject());
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        });
        #endregion

        #region Functions
        private async void LoadUserInfo()
        {
            try
            {
                UserInfo = (GetUserInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.GetUserInfo);
                var countries = await LocalData.GetAvailableCountries();

                // If the stored Tel can be parsed, its country code selects the country and its
                // national number fills the field. Otherwise the user's CountryId is used to
                // preselect only the country.
                var phone = UserInfo.Tel.Phone();
                if (phone != null)
                {
                    // FirstOrDefault returns null when no dial code matches, which leaves CanSave
                    // false until the user picks a country.
                    PhoneCountry = countries.FirstOrDefault(s => s.DialCode == phone.CountryCode);
                    PhoneNumber = phone.NationalNumber.ToString();
                }
                else if (UserInfo.CountryId != null)
                {
                    PhoneCountry = countries.FirstOrDefault(s => s.Id == UserInfo.CountryId);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        #region OTP
        private async void OtpResultEvent(string code, string password)
        {
            try
            {
                // With both a code and a password, the contact info is updated to the number
                // currently entered. With only a code, the user's telephone is verified instead.
                // With no code, nothing happens.
                if (!string.IsNullOrEmpty(code) && !string.IsNullOrEmpty(password))
                {
                    var request = new UpdateContactInfoRequest
                    {
                        UserId = await Secure.GetUserId(),
                        Telephone = GetFullMobileNumber(),
                        NewTelOtp = code,
                        Password = password
                    };

                    var result = (UpdateContactInfoResponse)await CoreClientHelper.Execute(CoreClientEnum.UpdateContactInfo, request, true);
                    if (result.StatusCode == StatusCode.OK)
                    {
                        DataSaved();
                    }
                    else
                    {
                        // On a failed update, the OTP view is closed before the failure is
                        // broadcast. On a failed verification, only the failure message is sent.
                        await SystemResources.Otp.CloseOtp();
                        MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.Phone, false, result.StatusCode), MessagingCenterProperty.KycActionResult);
                    }
                }
                else if (!string.IsNullOrEmpty(code))
                {
                    var telRequest = new VerifyUserTelephoneRequest
                    {
                        Otp = code,
                        UserId = await Secure.GetUserId()
                    };

                    var telResult = (VerifyUserTelephoneResponse)await CoreClientHelper.Execute(CoreClientEnum.VerifyUserTelephone, telRequest, true);
                    if (telResult.StatusCode == StatusCode.OK)
                    {
                        DataSaved();
                    }
                    else
                        MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.Phone, false, telResult.StatusCode), MessagingCenterProperty.KycActionResult);
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        private async void DataSaved()
        {
            try
            {
                // Unsubscribing first means later OTP results no longer reach this view model once
                // the save has succeeded.
                SystemResources.Otp.OtpResultEvent -= OtpResultEvent;

                await SystemResources.Otp.CloseOtp();
                // Subscribers receive a success result for the Phone KYC step. They are also asked
                // to reload PersonalInformationPage so it shows the new number.
                MessagingCenter.Send(new KycActionResult(KycPageTypeEnum.Phone, true), MessagingCenterProperty.KycActionResult);
                MessagingCenter.Send(new ReloadData(typeof(PersonalInformationPage)), MessagingCenterProperty.ReloadData);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }
        #endregion

        private void CheckCanSave()
        {
            // Both a selected country and a non-empty number are required; the number's format is
            // not checked here.
            CanSave = PhoneCountry != null && !string.IsNullOrEmpty(PhoneNumber);
        }

        private string GetFullMobileNumber()
        {
            try
            {
                // Spaces are stripped from the number before the dial code is prepended, and the
                // result is returned. If either part is missing, execution falls through to the
                // empty string.
                if (PhoneCountry != null && !string.IsNullOrEmpty(PhoneNumber))
                    return $"{PhoneCountry.DialCode}{PhoneNumber?.Replace(" ", "")}";
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }

            return "";
        }
        #endregion
    }
}
