/*
 * Drives a screen that collects a one-time code, a password, or both, depending on the page type
 * passed in through SystemResources.Resources.PageParam. The constructor reads that
 * OtpRequestObject, and Init chooses which sections are visible and builds one OtpItem cell per
 * code digit. Typed code text arrives in TempText, whose setter spreads the characters over the
 * cells. Each password setter reruns CheckSubmitButton to keep the submit button and the password
 * rule flags current. Results are not returned directly: submit, resend, voice call and close are
 * each sent as an OtpResult message through MessagingCenter, and an Error message on that same
 * channel marks all cells invalid.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.ViewModels.Authorization
{
    /// <summary>
    /// One cell of the code display: the single character it shows, its width in layout units, and
    /// whether it is drawn as valid. Each setter raises a change notification so bound views
    /// redraw.
    /// </summary>
    public class OtpItem : ObservableObject
    {
        string _text;
        public string Text
        {
            get => _text;
            set
            {
                _text = value;
                OnPropertyChanged("Text");
            }
        }

        double _width;
        public double Width
        {
            get => _width;
            set
            {
                _width = value;
                OnPropertyChanged("Width");
            }
        }

        bool _isValid;
        public bool IsValid
        {
            get => _isValid;
            set
            {
                _isValid = value;
                OnPropertyChanged("IsValid");
            }
        }
    }

    public class OtpAuthorizationViewModel : BaseViewModel
    {
        string _header;
        public string Header
        {
            get => _header;
            set
            {
                _header = value;
                OnPropertyChanged("Header");
            }
        }

        ObservableCollection<OtpItem> _items;
        public ObservableCollection<OtpItem> Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        bool _isSubmitButtonEnabled;
        public bool IsSubmitButtonEnabled
        {
            get => _isSubmitButtonEnabled;
            set
            {
                _isSubmitButtonEnabled = value;
                OnPropertyChanged("IsSubmitButtonEnabled");
            }
        }

        /// <summary>
        /// Holds the whole typed code. The setter pushes it into Items through TextChanged, so the
        /// cells always follow this string and are not edited on their own.
        /// </summary>
        string _tempText;
        public string TempText
        {
            get => _tempText;
            set
            {
                _tempText = value;
                OnPropertyChanged("TempText");
                TextChanged();
            }
        }

        OtpRequestObject _otpRequest;
        public OtpRequestObject OtpRequest
        {
            get => _otpRequest;
            set
            {
                _otpRequest = value;
                OnPropertyChanged("OtpRequest");
            }
        }

        string _currentPassword;
        public string CurrentPassword
        {
            get => _currentPassword;
            set
            {
                _currentPassword = value;
                OnPropertyChanged("CurrentPassword");
                CheckSubmitButton();
            }
        }

        string _newPassword;
        public string NewPassword
        {
            get => _newPassword;
            set
            {
                _newPassword = value;
                OnPropertyChanged("NewPassword");
                CheckSubmitButton();
            }
        }

        string _repeatPassword;
        public string RepeatPassword
        {
            get => _repeatPassword;
            set
            {
                _repeatPassword = value;
                OnPropertyChanged("RepeatPassword");
                CheckSubmitButton();
                // Any edit of the repeat field clears the mismatch flag that SubmitCommand sets,
                // so the error goes away as soon as the user starts correcting it.
                NewPasswordMatched = true;
            }
        }

        bool _isOtpVisible;
        public bool IsOtpVisible
        {
            get => _isOtpVisible;
            set
            {
                _isOtpVisible = value;
                OnPropertyChanged("IsOtpVisible");
            }
        }

        bool _isCurrentPasswordVisible;
        public bool IsCurrentPasswordVisible
        {
            get => _isCurrentPasswordVisible;
            set
            {
                _isCurrentPasswordVisible = value;
                OnPropertyChanged("IsCurrentPasswordVisible");
            }
        }
         
        bool _isNewPasswordVisible;
        public bool IsNewPasswordVisible
        {
            get => _isNewPasswordVisible;
            set
            {
                _isNewPasswordVisible = value;
                OnPropertyChanged("IsNewPasswordVisible");
            }
        }

        bool _isAtLeast6CharactersChecked;
        public bool IsAtLeast6CharactersChecked
        {
            get => _isAtLeast6CharactersChecked;
            set
            {
                _isAtLeast6CharactersChecked = value;
                OnPropertyChanged("IsAtLeast6CharactersChecked");
            }
        }

        bool _isContainAtLeast1LatinLetterChecked;
        public bool IsContainAtLeast1LatinLetterChecked
        {
            get => _isContainAtLeast1LatinLetterChecked;
            set
            {
                _isContainAtLeast1LatinLetterChecked = value;
                OnPropertyChanged("IsContainAtLeast1LatinLetterChecked");
            }
        }

        bool _newPasswordMatched = true;
        public bool NewPasswordMatched
        {
            get => _newPasswordMatched;
            set
            {
                _newPasswordMatched = value;
                OnPropertyChanged("NewPasswordMatched");
            }
        }

        bool _isSeparatorVisible;
        public bool IsSeparatorVisible
        {
            get => _isSeparatorVisible;
            set
            {
                _isSeparatorVisible = value;
                OnPropertyChanged("IsSeparatorVisible");
            }
        }

        bool _isSent;
        public bool IsSent
        {
            get => _isSent;
            set
            {
                _isSent = value;
                OnPropertyChanged("IsSent");
            }
        }

        public Command ResendCodeCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // Subscribes for the reply before sending the resend request, so a reply
                    // delivered during Send is not missed. The handler unsubscribes after its
                    // first reply, so each tap listens for exactly one answer.
                    MessagingCenter.Subscribe<MessagingCenterEventArgs.Resend>(this,
                            MessagingCenterProperty.Resend, async (result) =>
                            {
                                if (result.IsSent)
                                {
                                    IsSent = true;
                                    // Keeps IsSent true for one second so a sent confirmation can
                                    // show briefly, then resets it.
                                    await Task.Delay(1000);
                                    IsSent = false;
                                }
                                MessagingCenter.Unsubscribe<MessagingCenterEventArgs.Resend>(this, MessagingCenterProperty.Resend);
                            });

                    // A resend carries no code or password; only the action type matters to the
                    // listener.
                    MessagingCenter.Send(new MessagingCenterEventArgs.OtpResult("", "", OtpActionTypeEnum.Resend), MessagingCenterProperty.OtpResult);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command UsePhoneCallCommand
        {
            get => new Command(() =>
            {
                try
                {
                    MessagingCenter.Send(new MessagingCenterEventArgs.OtpResult("", "", OtpActionTypeEnum.VoiceCall), MessagingCenterProperty.OtpResult);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public Command SubmitCommand
        {
            get => new Command(() =>
            {
                try
                {
                    // On the new-password pages, a mismatch stops submission and sets
                    // NewPasswordMatched to false. Nothing is sent until the fields match on a
                    // later tap.
                    if ((OtpRequest.OtpPageType == OtpPageTypeEnum.OtpNewPassword ||
                        OtpRequest.OtpPageType == OtpPageTypeEnum.NewPasswordOnly) &&
                        NewPassword != RepeatPassword)
                    {
                        NewPasswordMatched = false;
                        return;
                    }

                    // For OtpAuthorization and OtpOnly neither branch matches, so the password
                    // sent stays empty and only the code counts.
                    string password = "";
                    if (OtpRequest.OtpPageType == OtpPageTypeEnum.OtpCurrentPassword ||
                        OtpRequest.OtpPageType == OtpPageTypeEnum.CurrentPasswordOnly)
                    {
                        password = CurrentPassword;
                    }
                    else if (OtpRequest.OtpPageType == OtpPageTypeEnum.OtpNewPassword ||
                        OtpRequest.OtpPageType == OtpPageTypeEnum.NewPasswordOnly)
                    {
                        password = NewPassword;
                    }

                    // The code is sent as TempText itself, not rebuilt from the cells.
                    MessagingCenter.Send(new MessagingCenterEventArgs.OtpResult(TempText, password, OtpActionTypeEnum.Result), MessagingCenterProperty.OtpResult);
                }
                catch (Exception ex)
                {
                    SystemResources.LogError(ex);
                }
            });
        }

        public OtpAuthorizationViewModel()
        {
            try
            {
                NavigateBackCommand = new Command(BackCommand);

                // Init runs only when the page parameter is an OtpRequestObject; otherwise
                // OtpRequest stays null and Items is never built, so TextChanged returns at its
                // null check.
                if (SystemResources.Resources.PageParam is OtpRequestObject otp)
                {
                    OtpRequest = otp;
                    Init();
                }

                // Listens on the same OtpResult channel this view model sends on. Only Error
                // results are acted on: they mark every cell invalid until TextChanged resets them
                // on the next edit.
                MessagingCenter.Subscribe<MessagingCenterEventArgs.OtpResult>(this,
                        MessagingCenterProperty.OtpResult, (result) =>
                        {
                            if (result.OtpActionType == OtpActionTypeEnum.Error)
                            {
                                ChangeValidation(false);
                            }
                        }, null);
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        public void Init()
        {
            try
            {
                // An empty or missing title falls back to the localized OtpAuthentication string.
                if (string.IsNullOrEmpty(OtpRequest.Title))
                {
                    Title = LanguageHelper.GetString("OtpAuthentication");
                }
                else
                {
                    Title = OtpRequest.Title;
                }

                Header = OtpRequest.Header;

                // Each page type turns on its own sections, and the separator shows only when a
                // code and a password field appear together. The visibility flags start false and
                // are only set to true here.
                switch (OtpRequest.OtpPageType)
                {
                    case OtpPageTypeEnum.OtpAuthorization:
                    case OtpPageTypeEnum.OtpOnly:
                        IsOtpVisible = true;
                        break;
                    case OtpPageTypeEnum.OtpCurrentPassword:
                        IsOtpVisible = true;
                        IsCurrentPasswordVisible = true;
                        IsSeparatorVisible = true;
                        break;
                    case OtpPageTypeEnum.OtpNewPassword:
                        IsOtpVisible = true;
                        IsNewPasswordVisible = true;
                        IsSeparatorVisible = true;
                        break;
                    case OtpPageTypeEnum.CurrentPasswordOnly:
                        IsCurrentPasswordVisible = true;
                        break;
                    case OtpPageTypeEnum.NewPasswordOnly:
                        IsNewPasswordVisible = true;
                        break;
                }

                // Code cells are built only when the code section is visible, so Items stays null
                // for the password-only types.
                if (IsOtpVisible)
                {
                    var items = new ObservableCollection<OtpItem>();
                    // Cell width splits the device width left after subtracting 32 plus 10 for
                    // each of the CodeLength - 1 gaps. Example: width 382 with 6 digits gives (382
                    // - (32 + 50)) / 6 = 50; width 462 with 4 digits gives 400 / 4 = 100, which
                    // the next line caps to 56.
                    var width = (SystemResources.Resources.DeviceWidth - (32 + 10 * (OtpRequest.CodeLength-1))) / (OtpRequest.CodeLength);
                    if (width > 56) width = 56;

                    for (int i = 0; i < OtpRequest.CodeLength; i++)
                    {
                        var item = new OtpItem { Width = width, IsValid = true, Text = "" };
                        items.Add(item);
                    }

                    Items = items;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        void TextChanged()
        {
            try
            {
                if (Items is null) return;

                // Any edit clears the invalid marking left by an Error result.
                ChangeValidation(true);
                // Clearing the text blanks every cell and returns before CheckSubmitButton runs.
                if (string.IsNullOrEmpty(TempText))
                {
                    foreach (var item in Items)
                    {
                        item.Text = "";
                    }
                    return;
                }

                // Cell i shows character i of TempText or stays blank, and characters past the
                // last cell are not shown. Example: with 6 cells, "1234" fills cells 0 to 3 and
                // blanks cells 4 and 5.
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].Text = TempText.Length > i ? TempText[i].ToString() : "";
                }

                CheckSubmitButton();
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        void CheckSubmitButton()
        {
            try
            {
                // Submit is enabled only when every field the page type shows is usable. The code
                // counts as complete only when its length equals CodeLength exactly, so 7
                // characters against a 6-digit code still leave submit disabled.
                switch (OtpRequest.OtpPageType)
                {
                    case OtpPageTypeEnum.OtpAuthorization:
                    case OtpPageTypeEnum.OtpOnly:
                        IsSubmitButtonEnabled = TempText?.Length == OtpRequest.CodeLength;
                        break;
                    case OtpPageTypeEnum.OtpCurrentPassword:
                        IsSubmitButtonEnabled =
                            !string.IsNullOrEmpty(CurrentPassword) &&
                            TempText?.Length == OtpRequest.CodeLength;
                        break;
                    case OtpPageTypeEnum.OtpNewPassword:
                        // The two rule flags are recomputed on every change so the view can show
                        // them. Example: "abc123" sets both flags true, while "123456" passes the
                        // length rule but fails the letter rule, because [a-zA-Z] needs at least
                        // one ASCII Latin letter.
                        if (NewPassword is not null)
                        {
                            IsAtLeast6CharactersChecked = NewPassword?.Length >= 6;
                            var containAtLeast1LatinLetterMatch = Regex.Match(NewPassword, @"[a-zA-Z]");
                            IsContainAtLeast1LatinLetterChecked = containAtLeast1LatinLetterMatch.Success;
                        }

                        // Both new-password fields must be non-empty. Whether they match is
                        // checked in SubmitCommand, not here.
                        if (string.IsNullOrEmpty(NewPassword) ||
                                string.IsNullOrEmpty(RepeatPassword))
                        {
                            IsSubmitButtonEnabled = false;
                            return;
                        }

                        if (IsAtLeast6CharactersChecked &&
                        IsContainAtLeast1LatinLetterChecked)
                        {
                            IsSubmitButtonEnabled = TempText?.Length == OtpRequest.CodeLength;
                        }
                        else
                        {
                            IsSubmitButtonEnabled = false;
                        }

                        break;
                    case OtpPageTypeEnum.CurrentPasswordOnly:
                        IsSubmitButtonEnabled = !string.IsNullOrEmpty(CurrentPassword);
                        break;
                    case OtpPageTypeEnum.NewPasswordOnly:
                        // Same rules as OtpNewPassword, but without the code length condition.
                        if (NewPassword is not null)
                        {
                            IsAtLeast6CharactersChecked = NewPassword?.Length >= 6;
                            var containAtLeast1LatinLetterMatch = Regex.Match(NewPassword, @"[a-zA-Z]");
                            IsContainAtLeast1LatinLetterChecked = containAtLeast1LatinLetterMatch.Success;
                        }

                        if (string.IsNullOrEmpty(NewPassword) ||
                                string.IsNullOrEmpty(RepeatPassword))
                        {
                            IsSubmitButtonEnabled = false;
                            return;
                        }

                        IsSubmitButtonEnabled = IsAtLeast6CharactersChecked &&
                                IsContainAtLeast1LatinLetterChecked;
                        break;
                }
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
            }
        }

        void ChangeValidation(bool isValid)
        {
            // ToList forces the lazy Select to run, so each item's IsValid is actually assigned;
            // the resulting list itself is discarded.
            Items.Select(s => s.IsValid = isValid).ToList();
            OnPropertyChanged("Items");
        }

        async void BackCommand()
        {
            // Tells the listener the screen was closed without a result before navigating back.
            MessagingCenter.Send(new MessagingCenterEventArgs.OtpResult("", "", OtpActionTypeEnum.Closed), MessagingCenterProperty.OtpResult);
            await SystemResources.GoBack();
        }
    }
}
