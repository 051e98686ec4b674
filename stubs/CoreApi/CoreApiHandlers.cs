// Replacement for the operator's servers: the core platform API. Each call is one POST of a JSON
// request whose "req" member names it; the answer is the 004 response type with its StatusCode.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Singular.CorePlatform.NativeClientAPI.Enums.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Common;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Requests;
using Singular.CorePlatform.NativeClientAPI.Models.CoreClient.Responses;

namespace CoreApi
{
    /// <summary>
    /// Handlers of the core API requests that the app sends. Requests addressed by user id need the
    /// user's open session; with one-time codes on for the account, the requests that carry an
    /// "otp" need a valid action code (GetActionOtp).
    /// </summary>
    public class CoreApiHandlers
    {
        private static readonly string[] GenderNames = { "Female", "Male", "Other", "PreferNotToSay" };

        private readonly CoreApiState _state;

        /// <summary>
        /// Caller's address and the server's base URL of the request being answered (set under the lock).
        /// </summary>
        private string _ip;

        private string _baseUrl;

        public CoreApiHandlers(CoreApiState state)
        {
            _state = state;
        }

        /// <summary>
        /// Answers one request; null when the request name is unknown. The caller's address goes
        /// into sessions and documents, the server's base URL into links sent by e-mail.
        /// </summary>
        public CoreClientResponse Handle(string req, string body, string ip, string baseUrl)
        {
            lock (_state.Sync)
            {
                _ip = ip;
                _baseUrl = baseUrl;
                switch (req)
                {
                    case "login": return Login(Read<LoginRequest>(body));
                    case "loginOtp": return LoginOtp(Read<LoginOtpRequest>(body));
                    case "getSmsCode": return GetSmsCode(Read<GetSmsCodeRequest>(body));
                    case "getActionOTP": return GetActionOtp(Read<GetActionOtpRequest>(body));
                    case "otpOnOff": return OtpOnOff(Read<OtpOnOffRequest>(body));
                    case "logout": return Logout(Read<LogoutRequest>(body));
                    case "getUserInfo": return GetUserInfo(Read<GetUserInfoRequest>(body));
                    case "changeFullName": return ChangeFullName(Read<ChangeFullNameRequest>(body));
                    case "changeGender": return ChangeGender(Read<ChangeGenderRequest>(body));
                    case "setDateOfBirth": return SetDateOfBirth(Read<SetDateOfBirthRequest>(body));
                    case "changeLang": return ChangeLang(Read<ChangeLangRequest>(body));
                    case "changeAddress": return ChangeAddress(Read<ChangeAddressRequest>(body));
                    case "setAdditionalData": return SetAdditionalData(Read<SetAdditionalDataRequest>(body));
                    case "updateActiveNotifications": return UpdateActiveNotifications(Read<UpdateActiveNotificationsRequest>(body));
                    case "updateContactInfo": return UpdateContactInfo(Read<UpdateContactInfoRequest>(body));
                    case "requestEmailVerification": return RequestEmailVerification(Read<RequestEmailVerificationRequest>(body));
                    case "getTelVerificationCode": return GetTelVerificationCode(Read<GetTelVerificationCodeRequest>(body));
                    case "verifyUserTelephone": return VerifyUserTelephone(Read<VerifyUserTelephoneRequest>(body));
                    case "generateTelCode": return GenerateTelCode(Read<GenerateTelCodeRequest>(body));
                    case "changePassword": return ChangePassword(Read<ChangePasswordRequest>(body));
                    case "initPasswordReset": return InitPasswordReset(Read<InitPasswordResetRequest>(body));
                    case "getPasswordResetCode": return GetPasswordResetCode(Read<GetPasswordResetCodeRequest>(body));
                    case "resetPassword": return ResetPassword(Read<ResetPasswordRequest>(body));
                    case "getIDDocuments": return GetIdDocuments(Read<GetIdDocumentsRequest>(body));
                    case "addIDDocument": return AddIdDocument(Read<AddIdDocumentRequest>(body));
                    case "updateIDDocument": return UpdateIdDocument(Read<UpdateIdDocumentRequest>(body));
                    case "getSessionLimits": return GetSessionLimits(Read<GetSessionLimitsRequest>(body));
                    case "getFinancialLimits": return GetFinancialLimits(Read<GetFinancialLimitsRequest>(body));
                    case "getBalance": return GetBalance(Read<GetBalanceRequest>(body));
                    case "getServiceAuthToken": return GetServiceAuthToken(Read<GetServiceAuthTokenRequest>(body));
                    case "getActiveSession": return GetActiveSession(Read<GetActiveSessionRequest>(body));
                    case "confirmRealityCheckPrompt": return ConfirmRealityCheckPrompt(Read<ConfirmRealityCheckPromptRequest>(body));
                    default: return null;
                }
            }
        }

        #region Helpers

        private static T Read<T>(string body)
        {
            return JsonConvert.DeserializeObject<T>(body);
        }

        /// <summary>
        /// An answer with the status and, when a field is named, the same status as its field error.
        /// </summary>
        private static T Status<T>(StatusCode status, string field = null) where T : CoreClientResponse, new()
        {
            var response = new T { StatusCode = status };
            if (field != null)
                response.FieldErrors = new List<Dictionary<string, StatusCode>> { new Dictionary<string, StatusCode> { { field, status } } };
            return response;
        }

        /// <summary>
        /// Finds the user and the user's open session. Returns the refusal to answer (unknown user,
        /// no or expired session), or null when the request may go on.
        /// </summary>
        private T CheckSession<T>(uint userId, out Account account) where T : CoreClientResponse, new()
        {
            account = _state.FindById(userId);
            if (account == null)
                return Status<T>(StatusCode.UserIsNotExist);
            var session = _state.GetSession(userId);
            if (session == null)
                return Status<T>(StatusCode.SessionIsInvalid);
            session.LastAccessIp = _ip;
            return null;
        }

        /// <summary>
        /// With one-time codes on for the account (or always, when required), uses up the action
        /// code given; returns the refusal when it is wrong, used or expired.
        /// </summary>
        private T CheckActionCode<T>(Account account, string otp, bool required = false) where T : CoreClientResponse, new()
        {
            if (!account.OtpOn && !required)
                return null;
            if (_state.UseCode(account.UserId, otp, c => c.Purpose == CoreApiState.PurposeAction) == null)
                return Status<T>(StatusCode.ParameterUserPortalOtpInvalid, "otp");
            return null;
        }

        /// <summary>
        /// Channel 0 (unset) means SMS.
        /// </summary>
        private static int ChannelOf(int channel)
        {
            return channel == 0 ? (int)OtpChannel.TelephoneSms : channel;
        }

        private static VerifiedContactChannel VerifiedChannels(Account account)
        {
            var channels = VerifiedContactChannel.None;
            if (account.EmailVerified && !string.IsNullOrEmpty(account.Email))
                channels |= VerifiedContactChannel.Email;
            if (account.TelVerified && !string.IsNullOrEmpty(account.Tel))
                channels |= VerifiedContactChannel.Telephone;
            return channels;
        }

        private T LoggedOn<T>(T response, Account account, Session session) where T : LoginResponse
        {
            response.IsLoggedOn = true;
            response.UserId = account.UserId;
            response.UserName = account.UserName;
            response.PreferredCurrency = account.PreferredCurrencyId;
            response.Language = account.Language;
            response.IsUserExcluded = account.Excluded;
            response.IsUserSuspended = account.Suspended;
            response.IsOtpRequired = account.OtpOn;
            response.RealityCheckDueDate = session.RealityCheckDueDate;
            response.SessionExpirationDate = session.ExpirationDate;
            return response;
        }

        /// <summary>
        /// Sends an e-mail verification link for the account's address; "{code}" stands for the code.
        /// </summary>
        private void SendEmailVerification(Account account)
        {
            _state.IssueCode(account, CoreApiState.PurposeEmailVerification, (int)OtpChannel.Email, account.Email, _state.OtpLength,
                $"{_baseUrl}/solmedex/verify-email?user={account.UserId}&code={{code}}");
        }

        #endregion

        #region Sign-in and one-time codes

        /// <summary>
        /// Wrong password or unknown user: 113 (ErrorCode too). OTP off: the session opens, ErrorCode
        /// Ok. OTP on: a login code is sent, StatusCode Ok and ErrorCode OneTimePasswordRequired; a
        /// Login over another channel while that code is pending is a resend and answers StatusCode
        /// ParameterUserPortalOtpRequired.
        /// </summary>
        private LoginResponse Login(LoginRequest request)
        {
            var account = _state.FindByIdentifier(request.UserIdentifier);
            if (account == null || account.Password != request.Password)
            {
                var refusal = Status<LoginResponse>(StatusCode.InvalidUserPassword, "password");
                refusal.ErrorCode = StatusCode.InvalidUserPassword;
                return refusal;
            }

            if (!account.OtpOn)
            {
                var response = LoggedOn(new LoginResponse(), account, _state.OpenSession(account, _ip));
                response.StatusCode = StatusCode.Ok;
                response.ErrorCode = StatusCode.Ok;
                return response;
            }

            var channel = ChannelOf((int)request.OtpDeliveryChannel);
            var destination = CoreApiState.DestinationOf(account, channel);
            if (destination == null)
            {
                var refusal = Status<LoginResponse>(StatusCode.ParameterUserPortalTelMissing);
                refusal.ErrorCode = StatusCode.ParameterUserPortalTelMissing;
                return refusal;
            }

            var pending = _state.FindPendingCode(account.UserId, CoreApiState.PurposeLogin);
            var resend = pending != null && pending.AttemptChannel != channel;
            var code = _state.IssueCode(account, CoreApiState.PurposeLogin, channel, destination, _state.OtpLength);
            if (resend)
                code.AttemptChannel = pending.AttemptChannel;
            return new LoginResponse
            {
                StatusCode = resend ? StatusCode.ParameterUserPortalOtpRequired : StatusCode.Ok,
                ErrorCode = StatusCode.OneTimePasswordRequired,
                IsOtpRequired = true,
                UserName = account.UserName
            };
        }

        /// <summary>
        /// A login code from Login or GetSmsCode opens the session (ErrorCode left out); a wrong, used
        /// or expired one answers ParameterUserPortalOtpInvalid (ErrorCode too).
        /// </summary>
        private LoginOtpResponse LoginOtp(LoginOtpRequest request)
        {
            var account = _state.FindByIdentifier(request.UserIdentifier);
            var code = account == null ? null : _state.UseCode(account.UserId, request.Otp,
                c => c.Purpose == CoreApiState.PurposeLogin || c.Purpose == CoreApiState.PurposeSmsLogin);
            if (code == null)
            {
                var refusal = Status<LoginOtpResponse>(StatusCode.ParameterUserPortalOtpInvalid, "otp");
                refusal.ErrorCode = StatusCode.ParameterUserPortalOtpInvalid;
                return refusal;
            }

            var response = LoggedOn(new LoginOtpResponse(), account, _state.OpenSession(account, _ip));
            response.StatusCode = StatusCode.Success;
            return response;
        }

        /// <summary>
        /// Sends a sign-in code for the identifier (SMS sign-in): Success, UserIsNotExist, or
        /// ParameterUserPortalTelMissing when there is nowhere to send it.
        /// </summary>
        private GetSmsCodeResponse GetSmsCode(GetSmsCodeRequest request)
        {
            var account = _state.FindByIdentifier(request.UserIdentifier);
            if (account == null)
                return Status<GetSmsCodeResponse>(StatusCode.UserIsNotExist);
            var channel = ChannelOf((int)request.ChannelType);
            var destination = CoreApiState.DestinationOf(account, channel);
            if (destination == null)
                return Status<GetSmsCodeResponse>(StatusCode.ParameterUserPortalTelMissing);
            _state.IssueCode(account, CoreApiState.PurposeSmsLogin, channel, destination, _state.OtpLength);
            return Status<GetSmsCodeResponse>(StatusCode.Success);
        }

        /// <summary>
        /// Sends an action code: ParameterUserPortalOtpRequired once sent, ParameterUserPortalTelMissing
        /// when the user has no number (or address) for the channel.
        /// </summary>
        private GetActionOtpResponse GetActionOtp(GetActionOtpRequest request)
        {
            var refusal = CheckSession<GetActionOtpResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var channel = ChannelOf((int)request.ChannelType);
            var destination = CoreApiState.DestinationOf(account, channel);
            if (destination == null)
                return Status<GetActionOtpResponse>(StatusCode.ParameterUserPortalTelMissing);
            _state.IssueCode(account, CoreApiState.PurposeAction, channel, destination, _state.OtpLength);
            return Status<GetActionOtpResponse>(StatusCode.ParameterUserPortalOtpRequired);
        }

        /// <summary>
        /// Always needs an action code. Switching on needs a telephone number.
        /// </summary>
        private OtpOnOffResponse OtpOnOff(OtpOnOffRequest request)
        {
            var refusal = CheckSession<OtpOnOffResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (request.OtpOn && string.IsNullOrEmpty(account.Tel))
                return Status<OtpOnOffResponse>(StatusCode.ParameterUserPortalTelMissing);
            refusal = CheckActionCode<OtpOnOffResponse>(account, request.Otp, true);
            if (refusal != null)
                return refusal;
            account.OtpOn = request.OtpOn;
            return Status<OtpOnOffResponse>(StatusCode.Ok);
        }

        private LogoutResponse Logout(LogoutRequest request)
        {
            var refusal = CheckSession<LogoutResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            _state.EndSession(account.UserId);
            return Status<LogoutResponse>(StatusCode.Ok);
        }

        #endregion

        #region Personal data

        private GetUserInfoResponse GetUserInfo(GetUserInfoRequest request)
        {
            var refusal = CheckSession<GetUserInfoResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            return new GetUserInfoResponse
            {
                StatusCode = StatusCode.Success,
                UserId = account.UserId,
                UserName = account.UserName,
                Name = account.Name,
                Surname = account.Surname,
                Email = account.Email,
                Tel = account.Tel,
                Language = account.Language,
                Gender = account.Gender < GenderNames.Length ? GenderNames[account.Gender.Value] : null,
                BirthDate = account.BirthDate,
                CountryId = account.CountryId,
                PreferredCurrencyId = account.PreferredCurrencyId,
                VerifiedContactChannel = VerifiedChannels(account),
                IsOtpOn = account.OtpOn,
                TelephoneCode = account.TelephoneCode,
                ActiveNotifications = account.ActiveNotifications,
                AdditionalData = (JObject)account.AdditionalData.DeepClone(),
                Address = new UserAddress
                {
                    Region = account.Address.Region,
                    Town = account.Address.Town,
                    County = account.Address.County,
                    AddressLine1 = account.Address.AddressLine1,
                    AddressLine2 = account.Address.AddressLine2,
                    AddressLine3 = account.Address.AddressLine3,
                    PostCode = account.Address.PostCode
                }
            };
        }

        private ChangeFullNameResponse ChangeFullName(ChangeFullNameRequest request)
        {
            var refusal = CheckSession<ChangeFullNameResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (string.IsNullOrWhiteSpace(request.Name))
                return Status<ChangeFullNameResponse>(StatusCode.InvalidOrExpiredOtpRequest, "name");
            if (string.IsNullOrWhiteSpace(request.Surname))
                return Status<ChangeFullNameResponse>(StatusCode.InvalidOrExpiredOtpRequest, "surname");
            account.Name = request.Name.Trim();
            account.Surname = request.Surname.Trim();
            return Status<ChangeFullNameResponse>(StatusCode.Success);
        }

        private ChangeGenderResponse ChangeGender(ChangeGenderRequest request)
        {
            var refusal = CheckSession<ChangeGenderResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (request.Gender >= GenderNames.Length)
                return Status<ChangeGenderResponse>(StatusCode.InvalidOrExpiredOtpRequest, "gender");
            account.Gender = request.Gender;
            return Status<ChangeGenderResponse>(StatusCode.Success);
        }

        /// <summary>
        /// The date must make the user at least MinAgeForRegistration (from the feed) years old.
        /// </summary>
        private SetDateOfBirthResponse SetDateOfBirth(SetDateOfBirthRequest request)
        {
            var refusal = CheckSession<SetDateOfBirthResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var birthDate = request.BirthDate.Date;
            if (birthDate > DateTime.Today.AddYears(-_state.MinAgeForRegistration) || birthDate.Year < 1900)
                return Status<SetDateOfBirthResponse>(StatusCode.InvalidOrExpiredOtpRequest, "birthDate");
            refusal = CheckActionCode<SetDateOfBirthResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.BirthDate = birthDate;
            return Status<SetDateOfBirthResponse>(StatusCode.Success);
        }

        /// <summary>
        /// Takes a two-letter code. No one-time code is asked for: the app never sends one here.
        /// </summary>
        private ChangeLangResponse ChangeLang(ChangeLangRequest request)
        {
            var refusal = CheckSession<ChangeLangResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var code = request.LangCode?.Trim().ToLowerInvariant();
            if (code == null || code.Length != 2 || !code.All(char.IsLetter))
                return Status<ChangeLangResponse>(StatusCode.InvalidOrExpiredOtpRequest, "langCode");
            account.Language = code;
            var response = Status<ChangeLangResponse>(StatusCode.Success);
            response.Language = code;
            return response;
        }

        /// <summary>
        /// Replaces the whole address with the fields given (null clears a field).
        /// </summary>
        private ChangeAddressResponse ChangeAddress(ChangeAddressRequest request)
        {
            var refusal = CheckSession<ChangeAddressResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            refusal = CheckActionCode<ChangeAddressResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.Address = new AddressData
            {
                Region = request.Region?.Trim(),
                Town = request.Town?.Trim(),
                County = request.County?.Trim(),
                AddressLine1 = request.AddressLine1?.Trim(),
                AddressLine2 = request.AddressLine2?.Trim(),
                AddressLine3 = request.AddressLine3?.Trim(),
                PostCode = request.PostCode?.Trim()
            };
            return Status<ChangeAddressResponse>(StatusCode.Success);
        }

        /// <summary>
        /// Sets the properties given; the others are kept.
        /// </summary>
        private SetAdditionalDataResponse SetAdditionalData(SetAdditionalDataRequest request)
        {
            var refusal = CheckSession<SetAdditionalDataResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            foreach (var property in request.AdditionalDataJson?.Properties() ?? Enumerable.Empty<JProperty>())
                account.AdditionalData[property.Name] = property.Value.DeepClone();
            return Status<SetAdditionalDataResponse>(StatusCode.Success);
        }

        private UpdateActiveNotificationsResponse UpdateActiveNotifications(UpdateActiveNotificationsRequest request)
        {
            var refusal = CheckSession<UpdateActiveNotificationsResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            refusal = CheckActionCode<UpdateActiveNotificationsResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.ActiveNotifications = request.ActiveNotifications;
            return Status<UpdateActiveNotificationsResponse>(StatusCode.Ok);
        }

        #endregion

        #region Contacts

        /// <summary>
        /// Confirmed with the password (wrong: FaIlEDWRONGPWD). A new number needs the code that
        /// GetTelVerificationCode sent to it (newTelOtp) and becomes verified; a new e-mail address
        /// needs the action code when codes are on, becomes unverified and gets a verification
        /// link. A number or address of another account: InvalidOrExpiredOtpRequest. Done: OkAcCEPTED.
        /// </summary>
        private UpdateContactInfoResponse UpdateContactInfo(UpdateContactInfoRequest request)
        {
            var refusal = CheckSession<UpdateContactInfoResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (account.Password != request.Password)
                return Status<UpdateContactInfoResponse>(StatusCode.FaIlEDWRONGPWD, "password");

            var tel = request.Telephone == null ? null : CoreApiState.NormalizeTel(request.Telephone);
            var email = string.IsNullOrWhiteSpace(request.Email) ? null : request.Email.Trim();
            if (request.Telephone != null && tel == null)
                return Status<UpdateContactInfoResponse>(StatusCode.InvalidOrExpiredOtpRequest, "tel");
            if (tel != null && _state.FindByTel(tel) is Account telOwner && telOwner != account)
                return Status<UpdateContactInfoResponse>(StatusCode.InvalidOrExpiredOtpRequest, "tel");
            var emailChanged = email != null && !string.Equals(email, account.Email, StringComparison.OrdinalIgnoreCase);
            if (emailChanged && (!email.Contains('@') || _state.Accounts.Any(a => a != account
                && string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase))))
                return Status<UpdateContactInfoResponse>(StatusCode.InvalidOrExpiredOtpRequest, "email");

            if (tel != null && _state.UseCode(account.UserId, request.NewTelOtp,
                    c => c.Purpose == CoreApiState.PurposeTelephone && c.Destination == tel) == null)
                return Status<UpdateContactInfoResponse>(StatusCode.ParameterUserPortalOtpInvalid, "newTelOtp");
            if (emailChanged)
            {
                refusal = CheckActionCode<UpdateContactInfoResponse>(account, request.Otp);
                if (refusal != null)
                    return refusal;
            }

            if (tel != null)
            {
                account.Tel = tel;
                account.TelVerified = true;
            }
            if (emailChanged)
            {
                account.Email = email;
                account.EmailVerified = false;
                SendEmailVerification(account);
            }
            return Status<UpdateContactInfoResponse>(StatusCode.OkAcCEPTED);
        }

        /// <summary>
        /// Sends a verification link to the user's e-mail address: OkEmAILCONFIRMATIONISSENT, or
        /// InvalidOrExpiredOtpRequest when the user has no address.
        /// </summary>
        private RequestEmailVerificationResponse RequestEmailVerification(RequestEmailVerificationRequest request)
        {
            var refusal = CheckSession<RequestEmailVerificationResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (string.IsNullOrEmpty(account.Email))
                return Status<RequestEmailVerificationResponse>(StatusCode.InvalidOrExpiredOtpRequest, "email");
            SendEmailVerification(account);
            return Status<RequestEmailVerificationResponse>(StatusCode.OkEmAILCONFIRMATIONISSENT);
        }

        /// <summary>
        /// Sends a code to the number given: ErrorTelephoneAlreadyUsed (118, "code sent") when sent,
        /// ParameterUserPortalTelMissing without a number, InvalidOrExpiredOtpRequest when the number
        /// belongs to another account.
        /// </summary>
        private GetTelVerificationCodeResponse GetTelVerificationCode(GetTelVerificationCodeRequest request)
        {
            var refusal = CheckSession<GetTelVerificationCodeResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var tel = CoreApiState.NormalizeTel(request.Telephone);
            if (tel == null)
                return Status<GetTelVerificationCodeResponse>(StatusCode.ParameterUserPortalTelMissing, "tel");
            if (_state.FindByTel(tel) is Account owner && owner != account)
                return Status<GetTelVerificationCodeResponse>(StatusCode.InvalidOrExpiredOtpRequest, "tel");
            var channel = request.ChannelType == 0 ? (int)ChannelType.TelephoneSms : (int)request.ChannelType;
            _state.IssueCode(account, CoreApiState.PurposeTelephone, channel, tel, _state.OtpLength);
            return Status<GetTelVerificationCodeResponse>(StatusCode.ErrorTelephoneAlreadyUsed);
        }

        /// <summary>
        /// Verifies the user's number with a code sent to it (a telephone verification code or an
        /// action code sent by SMS or call): Ok, ParameterUserPortalOtpInvalid, or
        /// ParameterUserPortalTelMissing.
        /// </summary>
        private VerifyUserTelephoneResponse VerifyUserTelephone(VerifyUserTelephoneRequest request)
        {
            var refusal = CheckSession<VerifyUserTelephoneResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (string.IsNullOrEmpty(account.Tel))
                return Status<VerifyUserTelephoneResponse>(StatusCode.ParameterUserPortalTelMissing);
            var code = _state.UseCode(account.UserId, request.Otp, c => c.Destination == account.Tel
                && (c.Purpose == CoreApiState.PurposeTelephone || c.Purpose == CoreApiState.PurposeAction));
            if (code == null)
                return Status<VerifyUserTelephoneResponse>(StatusCode.ParameterUserPortalOtpInvalid, "otp");
            account.TelVerified = true;
            return Status<VerifyUserTelephoneResponse>(StatusCode.Ok);
        }

        /// <summary>
        /// Gives out a new telephone code, kept for GetUserInfo.
        /// </summary>
        private GenerateTelCodeResponse GenerateTelCode(GenerateTelCodeRequest request)
        {
            var refusal = CheckSession<GenerateTelCodeResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            refusal = CheckActionCode<GenerateTelCodeResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.TelephoneCode = CoreApiState.RandomDigits(_state.Settings.TelCodeLength);
            var response = Status<GenerateTelCodeResponse>(StatusCode.Ok);
            response.TelCode = account.TelephoneCode;
            return response;
        }

        #endregion

        #region Passwords

        private ChangePasswordResponse ChangePassword(ChangePasswordRequest request)
        {
            var refusal = CheckSession<ChangePasswordResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            if (account.Password != request.OldPassword)
                return Status<ChangePasswordResponse>(StatusCode.InvalidUserPassword, "oldPassword");
            if (string.IsNullOrEmpty(request.NewPassword))
                return Status<ChangePasswordResponse>(StatusCode.InvalidOrExpiredOtpRequest, "newPassword");
            refusal = CheckActionCode<ChangePasswordResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.Password = request.NewPassword;
            return Status<ChangePasswordResponse>(StatusCode.Ok);
        }

        /// <summary>
        /// Tells the contact addresses a reset code can go to, the number with its last four digits
        /// hidden ("+33612345678" gives "+3361234****"): Success, or UserIsNotExist.
        /// </summary>
        private InitPasswordResetResponse InitPasswordReset(InitPasswordResetRequest request)
        {
            var account = _state.FindByIdentifier(request.UserIdentifier);
            if (account == null)
                return Status<InitPasswordResetResponse>(StatusCode.UserIsNotExist);
            var response = Status<InitPasswordResetResponse>(StatusCode.Success);
            response.Email = account.Email;
            response.Tel = account.Tel == null ? null : account.Tel.Substring(0, account.Tel.Length - 4) + "****";
            return response;
        }

        /// <summary>
        /// The address must match the user's: the e-mail address, or for a number the digits the app
        /// sends (the visible start of the masked number followed by the last four digits). Sent:
        /// ParameterUserPortalOtpRequired (118) with the user id; no match or unknown user:
        /// InvalidOrExpiredOtpRequest.
        /// </summary>
        private GetPasswordResetCodeResponse GetPasswordResetCode(GetPasswordResetCodeRequest request)
        {
            var account = _state.FindByIdentifier(request.UserIdentifier);
            if (account == null)
                return Status<GetPasswordResetCodeResponse>(StatusCode.InvalidOrExpiredOtpRequest);
            var channel = ChannelOf((int)request.ChannelType);
            var destination = CoreApiState.DestinationOf(account, channel);
            bool matches;
            if (destination == null)
                matches = false;
            else if (channel == (int)OtpChannel.Email)
                matches = string.Equals(request.Address?.Trim(), destination, StringComparison.OrdinalIgnoreCase);
            else
            {
                var given = new string((request.Address ?? "").Where(char.IsDigit).ToArray());
                var digits = destination.Substring(1);
                matches = given.Length >= 4 && digits.EndsWith(given.Substring(given.Length - 4))
                    && digits.StartsWith(given.Substring(0, given.Length - 4));
            }
            if (!matches)
                return Status<GetPasswordResetCodeResponse>(StatusCode.InvalidOrExpiredOtpRequest);

            _state.IssueCode(account, CoreApiState.PurposePasswordReset, channel, destination, _state.Settings.ResetCodeLength);
            var response = Status<GetPasswordResetCodeResponse>(StatusCode.ParameterUserPortalOtpRequired);
            response.UserId = account.UserId;
            return response;
        }

        /// <summary>
        /// Needs the reset code (wrong, used or expired: OtpWrongActionType). Ends the user's session.
        /// </summary>
        private ResetPasswordResponse ResetPassword(ResetPasswordRequest request)
        {
            var account = _state.FindById(request.UserId);
            if (account == null)
                return Status<ResetPasswordResponse>(StatusCode.OtpWrongActionType, "confirmCode");
            if (string.IsNullOrEmpty(request.NewPassword))
                return Status<ResetPasswordResponse>(StatusCode.InvalidOrExpiredOtpRequest, "newPassword");
            if (_state.UseCode(account.UserId, request.ConfirmCode, c => c.Purpose == CoreApiState.PurposePasswordReset) == null)
                return Status<ResetPasswordResponse>(StatusCode.OtpWrongActionType, "confirmCode");
            account.Password = request.NewPassword;
            _state.EndSession(account.UserId);
            return Status<ResetPasswordResponse>(StatusCode.Success);
        }

        #endregion

        #region Documents

        private static DocumentResponse ToResponse(DocumentData document)
        {
            return new DocumentResponse
            {
                DocumentId = document.Id,
                DocumentTypeId = document.DocumentTypeId,
                DocumentNumber = document.DocumentNumber,
                PersonalId = document.PersonalId,
                CountryId = document.CountryId,
                DateModified = document.DateModified,
                DocumentStatus = document.Status,
                DocumentScanImages = new List<DocumentImageResponse>(),
                DocumentLivenessImages = new List<DocumentImageResponse>(),
                DocumentExpirationDate = document.ExpirationDate,
                DocumentIssueDate = document.IssueDate,
                DocumentIssuingAuthority = document.IssuingAuthority,
                DocumentIssuingPlace = document.IssuingPlace,
                Ip = document.Ip
            };
        }

        /// <summary>
        /// One page (pageIndex from 0) of maxResult documents; maxResult 0 gives all.
        /// </summary>
        private GetIdDocumentsResponse GetIdDocuments(GetIdDocumentsRequest request)
        {
            var refusal = CheckSession<GetIdDocumentsResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            IEnumerable<DocumentData> documents = account.Documents.OrderBy(d => d.Id);
            if (request.MaxResult > 0)
                documents = documents.Skip((int)(request.PageIndex * request.MaxResult)).Take((int)request.MaxResult);
            var response = Status<GetIdDocumentsResponse>(StatusCode.Success);
            response.UserId = account.UserId;
            response.IdDocuments = documents.Select(ToResponse).ToList();
            return response;
        }

        /// <summary>
        /// Checks a document against the feed: known type and country, and the number or personal id
        /// that the type's DocumentFields ask for. Returns the field in error, or null.
        /// </summary>
        private string CheckDocument(uint typeId, uint countryId, string number, string personalId)
        {
            var type = _state.FindDocumentType(typeId);
            if (type == null)
                return "documentTypeID";
            if (!_state.CountryExists(countryId))
                return "documentCountryID";
            var fields = _state.Configuration["DocumentFields"]?[(string)type["Key"] ?? ""];
            var hasNumber = (bool?)fields?["HasNumber"] ?? true;
            var hasId = (bool?)fields?["HasId"] ?? false;
            if ((hasNumber || hasId) && string.IsNullOrWhiteSpace(number) && string.IsNullOrWhiteSpace(personalId))
                return hasNumber ? "documentNumber" : "personalID";
            return null;
        }

        /// <summary>
        /// Adds an unverified document. A field the feed does not allow: InvalidOrExpiredOtpRequest
        /// with that field.
        /// </summary>
        private AddIdDocumentResponse AddIdDocument(AddIdDocumentRequest request)
        {
            var refusal = CheckSession<AddIdDocumentResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var field = CheckDocument((uint)request.DocumentTypeId, request.DocumentCountryId, request.DocumentNumber, request.PersonalId);
            if (field != null)
                return Status<AddIdDocumentResponse>(StatusCode.InvalidOrExpiredOtpRequest, field);
            refusal = CheckActionCode<AddIdDocumentResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            account.Documents.Add(new DocumentData
            {
                Id = _state.NextDocumentId(),
                DocumentTypeId = (uint)request.DocumentTypeId,
                DocumentNumber = request.DocumentNumber?.Trim(),
                PersonalId = request.PersonalId?.Trim(),
                CountryId = request.DocumentCountryId,
                Status = DocumentStatus.Unverified,
                DateModified = DateTime.UtcNow,
                Ip = _ip
            });
            return Status<AddIdDocumentResponse>(StatusCode.Success);
        }

        /// <summary>
        /// Changes one of the user's documents, which goes back to unverified. A document of someone
        /// else or none: InvalidOrExpiredOtpRequest with documentID.
        /// </summary>
        private UpdateIdDocumentResponse UpdateIdDocument(UpdateIdDocumentRequest request)
        {
            var refusal = CheckSession<UpdateIdDocumentResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var document = account.Documents.FirstOrDefault(d => d.Id == request.DocumentId);
            if (document == null)
                return Status<UpdateIdDocumentResponse>(StatusCode.InvalidOrExpiredOtpRequest, "documentID");
            var field = CheckDocument((uint)request.DocumentTypeId, request.DocumentCountryId, request.DocumentNumber, request.PersonalId);
            if (field != null)
                return Status<UpdateIdDocumentResponse>(StatusCode.InvalidOrExpiredOtpRequest, field);
            refusal = CheckActionCode<UpdateIdDocumentResponse>(account, request.Otp);
            if (refusal != null)
                return refusal;
            document.DocumentTypeId = (uint)request.DocumentTypeId;
            document.CountryId = request.DocumentCountryId;
            document.DocumentNumber = request.DocumentNumber?.Trim();
            document.PersonalId = request.PersonalId?.Trim();
            document.Status = DocumentStatus.Unverified;
            document.DateModified = DateTime.UtcNow;
            document.Ip = _ip;
            return Status<UpdateIdDocumentResponse>(StatusCode.Success);
        }

        #endregion

        #region Limits and balance

        private GetSessionLimitsResponse GetSessionLimits(GetSessionLimitsRequest request)
        {
            var refusal = CheckSession<GetSessionLimitsResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            _state.ActivatePendingLimits(account);
            var response = Status<GetSessionLimitsResponse>(StatusCode.Success);
            response.SessionLimits = account.SessionLimits.Select(l => new GetSessionLimitResponse
            {
                ActiveLimitDurationInMinutes = l.ActiveMinutes,
                PendingLimitDurationInMinutes = l.PendingMinutes,
                LimitType = l.LimitType,
                LimitSetDate = l.SetDate,
                DateModified = l.DateModified,
                PendingLimitActivationDate = l.PendingActivationDate
            }).ToList();
            return response;
        }

        /// <summary>
        /// The current period of a day, week (from Monday) or month limit, in UTC.
        /// </summary>
        private static (DateTime Start, DateTime End) CurrentPeriod(uint periodType)
        {
            var today = DateTime.UtcNow.Date;
            switch ((FinancialPeriodType)periodType)
            {
                case FinancialPeriodType.Week:
                    var monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
                    return (monday, monday.AddDays(7));
                case FinancialPeriodType.Month:
                    var first = new DateTime(today.Year, today.Month, 1, 0, 0, 0, DateTimeKind.Utc);
                    return (first, first.AddMonths(1));
                default:
                    return (today, today.AddDays(1));
            }
        }

        private GetFinancialLimitsResponse GetFinancialLimits(GetFinancialLimitsRequest request)
        {
            var refusal = CheckSession<GetFinancialLimitsResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            _state.ActivatePendingLimits(account);
            var response = Status<GetFinancialLimitsResponse>(StatusCode.Success);
            response.FinancialLimits = account.FinancialLimits.Where(l => l.LimitType == request.LimitType).Select(l =>
            {
                var period = CurrentPeriod(l.PeriodType);
                return new GetFinancialLimitResponse
                {
                    UsedLimitAmount = l.Used,
                    ActiveLimitAmount = l.Active,
                    PendingLimitAmount = l.Pending,
                    PendingLimitActivationDate = l.PendingActivationDate,
                    LimitType = l.LimitType,
                    PeriodStartDate = period.Start,
                    PeriodEndDate = period.End,
                    LimitSetDate = l.SetDate,
                    CurrencyId = l.CurrencyId,
                    DateModified = l.DateModified,
                    UserTimeZone = "UTC",
                    PeriodType = l.PeriodType
                };
            }).ToList();
            return response;
        }

        /// <summary>
        /// Currency 0 means the preferred currency; a currency the user holds nothing in reads 0.
        /// </summary>
        private GetBalanceResponse GetBalance(GetBalanceRequest request)
        {
            var refusal = CheckSession<GetBalanceResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var currencyId = request.CurrencyId == 0 ? account.PreferredCurrencyId : request.CurrencyId;
            var balance = account.Balances.FirstOrDefault(b => b.CurrencyId == currencyId) ?? new BalanceData { CurrencyId = currencyId };
            var response = Status<GetBalanceResponse>(StatusCode.Success);
            response.CurrencyId = currencyId;
            response.BalanceAmount = balance.Amount;
            response.LockedAmount = balance.Locked;
            response.BonusAmount = balance.Bonus;
            return response;
        }

        #endregion

        #region Session

        /// <summary>
        /// Issues a sport auth token for the signed-in user; it lasts as long as the session.
        /// </summary>
        private GetServiceAuthTokenResponse GetServiceAuthToken(GetServiceAuthTokenRequest request)
        {
            var refusal = CheckSession<GetServiceAuthTokenResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var response = Status<GetServiceAuthTokenResponse>(StatusCode.Success);
            response.Token = _state.IssueSportToken(_state.GetSession(account.UserId));
            return response;
        }

        /// <summary>
        /// OK, OK_REALITY_CHECK_REQUIRED once the reality check is due, SessionIsInvalid without a
        /// live session.
        /// </summary>
        private GetActiveSessionResponse GetActiveSession(GetActiveSessionRequest request)
        {
            var refusal = CheckSession<GetActiveSessionResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var session = _state.GetSession(account.UserId);
            var response = Status<GetActiveSessionResponse>(session.RealityCheckDueDate <= DateTime.UtcNow
                ? StatusCode.OK_REALITY_CHECK_REQUIRED : StatusCode.OK);
            response.UserId = account.UserId;
            response.LastLoginTime = session.LoginTime;
            response.ExpirationDate = session.ExpirationDate;
            response.RealityCheckDueDate = session.RealityCheckDueDate.ToString("o");
            response.LastAccessIp = session.LastAccessIp;
            return response;
        }

        /// <summary>
        /// Moves the reality check one interval on from now.
        /// </summary>
        private ConfirmRealityCheckPromptResponse ConfirmRealityCheckPrompt(ConfirmRealityCheckPromptRequest request)
        {
            var refusal = CheckSession<ConfirmRealityCheckPromptResponse>(request.UserId, out var account);
            if (refusal != null)
                return refusal;
            var session = _state.GetSession(account.UserId);
            var now = DateTime.UtcNow;
            session.RealityCheckDueDate = now.AddMinutes(session.RealityCheckMinutes);
            var response = Status<ConfirmRealityCheckPromptResponse>(StatusCode.OK);
            response.LimitDuration = session.RealityCheckMinutes;
            response.CreatedDate = now;
            return response;
        }

        #endregion
    }
}
