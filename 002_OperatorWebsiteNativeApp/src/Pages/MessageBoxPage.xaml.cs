/*
 * Shows a popup dialog on top of Rg.Plugins.Popup's PopupPage. The dialog can carry a localized
 * message, a success or error marker, a list of errors, or a yes/no confirmation. Each constructor
 * fills the bindable properties that the XAML binds to and switches named elements on or off. The
 * three parameterized constructors also set SystemResources.Resources.IsPopupDialogOpen to true.
 * The close and yes handlers reset that flag to false, pop the popup, and then raise OnClose with
 * the chosen result. The page never pushes itself, so a caller that wants the answer subscribes to
 * OnClose before showing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Xamarin.CommunityToolkit.Extensions;

namespace Operator.Website.NativeApp.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageBoxPage : PopupPage
    {
        /// <summary>
        /// Every bindable property is one-way with a null default. The constructors assign them in
        /// code, so the bound labels and buttons pick up the localized text.
        /// </summary>
        public static readonly BindableProperty MessageTitleProperty = BindableProperty.Create(nameof(MessageTitle), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty HtmlMessageProperty = BindableProperty.Create(nameof(HtmlMessage), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty YesTextProperty = BindableProperty.Create(nameof(YesText), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty NoTextProperty = BindableProperty.Create(nameof(NoText), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty CloseTextProperty = BindableProperty.Create(nameof(CloseText), typeof(string), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty ResultProperty = BindableProperty.Create(nameof(Result), typeof(bool), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty AlertTypeProperty = BindableProperty.Create(nameof(AlertType), typeof(AlertTypeEnum), typeof(MessageBoxPage), null, BindingMode.OneWay);
        public static readonly BindableProperty ErrorListProperty = BindableProperty.Create(nameof(ErrorList), typeof(List<ErrorListItem>), typeof(MessageBoxPage), null, BindingMode.OneWay);

        /// <summary>
        /// Subscribers receive true when the yes button closed the dialog and false when the close
        /// button did.
        /// </summary>
        public delegate void OnCloseEvent(bool result);
        public event OnCloseEvent OnClose;

        /// <summary>
        /// The null-conditional invoke lets the dialog close normally when nobody subscribed.
        /// </summary>
        public void RaiseOnClose(bool result)
        {
            OnClose?.Invoke(result);
        }

        /// <summary>
        /// Only loads the XAML. Unlike the other constructors, it leaves IsPopupDialogOpen
        /// untouched and keeps the XAML's default visibility.
        /// </summary>
        public MessageBoxPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each dictionary contributes only its first key and first value. The key is localized
        /// directly, and the value is looked up as "StatusCode_" plus its text. For a single
        /// dictionary with key "Email" and value X, the row reads "&lt;localized Email&gt; -
        /// &lt;localized StatusCode_X&gt;".
        /// </summary>
        public MessageBoxPage(List<Dictionary<string, Singular.CorePlatform.NativeClientAPI.Models.StatusCode>> errors, string closeText = "GotIt")
        {
            // Any exception is caught and ignored, so the constructor never throws. By that point
            // the open flag may already be true while the list is still unset.
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = true;
                InitializeComponent();

                CloseText = LanguageHelper.GetString(closeText);

                // This mode has no confirmation. Only the close button and the error markers are
                // shown.
                YesNoGrid.IsVisible = false;

                SucceddLabel.IsVisible = false;
                MessageLabel.IsVisible = false;
                ErrorListLabel.IsVisible = true;
                ErrorLabel.IsVisible = true;

                CloseButton.IsVisible = true;

                var _errors = new List<ErrorListItem>();
                foreach (var _error in errors)
                {
                    var _key = LanguageHelper.GetString(_error.Keys.FirstOrDefault()?.ToString());
                    var _val = LanguageHelper.GetString($"StatusCode_{_error.Values.FirstOrDefault()}");

                    var _item = new ErrorListItem { Message = _key + " - " + _val };
                    // With exactly one error the bullet is dropped and the text is centred, so the
                    // row reads like a plain message rather than a list.
                    if (errors.Count == 1)
                    {
                        _item.HasBullet = false;
                        _item.HorizontalTextAlignment = TextAlignment.Center;
                    }
                    _errors.Add(_item);
                }
                // The list is assigned once, after it is complete, so the binding receives the
                // whole set in a single property change.
                ErrorList = _errors;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This constructor has no try block, so failures here propagate to the caller.
        /// </summary>
        public MessageBoxPage(MessageParam param)
        {
            SystemResources.Resources.IsPopupDialogOpen = true;
            InitializeComponent();

            // Transparent acts as "not set" and keeps the page's XAML background.
            if (param.BackgroundColor != Color.Transparent)
                BackgroundColor = param.BackgroundColor;

            MessageTitleLabel.IsVisible = !string.IsNullOrEmpty(param.Title);

            // A non-empty HtmlMessage shows the HTML label in place of the plain message label.
            // Exactly one of the two is visible.
            MessageLabel.IsVisible = string.IsNullOrEmpty(param.HtmlMessage);
            HtmlMessageLabel.IsVisible = !string.IsNullOrEmpty(param.HtmlMessage);
            ErrorListLabel.IsVisible = false;
            SeperatorLine.IsVisible = true;

            // The title is localized even when it is empty. Its label is still hidden unless the
            // title has text or the type is NoClose.
            MessageTitle = LanguageHelper.GetString(param.Title);
            Message = LanguageHelper.GetString(param.Message);
            HtmlMessage = param.HtmlMessage;
            CloseText = LanguageHelper.GetString(param.CloseTextKey);
            YesText = LanguageHelper.GetString(param.AcceptTextKey);
            NoText = LanguageHelper.GetString(param.CancelTextKey);
            AlertType = param.AlertType;

            // All buttons and markers are hidden first. The switch below then turns on only what
            // the alert type needs.
            YesNoGrid.IsVisible = false;

            CloseButton.IsVisible = false;

            SucceddLabel.IsVisible = false;
            ErrorLabel.IsVisible = false;

            // Normal, Success and Error show the close button. Confirmation shows only the yes/no
            // grid. NoClose shows no button, so these handlers cannot dismiss it. Any other value
            // leaves every button hidden.
            switch (param.AlertType)
            {
                case AlertTypeEnum.NoClose:
                    CloseButton.IsVisible = false;
                    MessageTitleLabel.IsVisible = true;
                    SeperatorLine.IsVisible = false;
                    break;
                case AlertTypeEnum.Normal:
                    CloseButton.IsVisible = true;
                    break;
                case AlertTypeEnum.Success:
                    SucceddLabel.IsVisible = true;
                    CloseButton.IsVisible = true;
                    break;
                case AlertTypeEnum.Error:
                    ErrorLabel.IsVisible = true;
                    CloseButton.IsVisible = true;
                    break;
                case AlertTypeEnum.Confirmation:
                    YesNoGrid.IsVisible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The title is read only for NoClose, and for every other type its label stays hidden. The
        /// default keys "Ok", "Yes" and "No" still go through LanguageHelper. HtmlMessageLabel is
        /// not touched here, so its visibility comes from the XAML.
        /// </summary>
        public MessageBoxPage(string message, AlertTypeEnum alertType, string title = "", string closeText = "Ok", string acceptText = "Yes", string cancelText = "No")
        {
            // Exceptions are swallowed as in the error-list constructor.
            try
            {
                SystemResources.Resources.IsPopupDialogOpen = true;
                InitializeComponent();

                MessageLabel.IsVisible = true;
                MessageTitleLabel.IsVisible = false;
                ErrorListLabel.IsVisible = false;
                SeperatorLine.IsVisible = true;

                Message = LanguageHelper.GetString(message);
                CloseText = LanguageHelper.GetString(closeText);
                YesText = LanguageHelper.GetString(acceptText);
                NoText = LanguageHelper.GetString(cancelText);
                AlertType = alertType;

                YesNoGrid.IsVisible = false;

                CloseButton.IsVisible = false;

                SucceddLabel.IsVisible = false;
                ErrorLabel.IsVisible = false;

                switch (alertType)
                {
                    case AlertTypeEnum.NoClose:
                        CloseButton.IsVisible = false;
                        MessageTitle = LanguageHelper.GetString(title);
                        MessageTitleLabel.IsVisible = true;
                        SeperatorLine.IsVisible = false;
                        break;
                    case AlertTypeEnum.Normal:
                        CloseButton.IsVisible = true;
                        break;
                    case AlertTypeEnum.Success:
                        SucceddLabel.IsVisible = true;
                        CloseButton.IsVisible = true;
                        break;
                    case AlertTypeEnum.Error:
                        ErrorLabel.IsVisible = true;
                        CloseButton.IsVisible = true;
                        break;
                    case AlertTypeEnum.Confirmation:
                        YesNoGrid.IsVisible = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// These properties are typed wrappers over the bindable store. Setting one notifies any
        /// XAML binding that reads it.
        /// </summary>
        public string MessageTitle
        {
            get { return (string)GetValue(MessageTitleProperty); }
            set { SetValue(MessageTitleProperty, value); }
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public string HtmlMessage
        {
            get { return (string)GetValue(HtmlMessageProperty); }
            set { SetValue(HtmlMessageProperty, value); }
        }

        public string YesText
        {
            get { return (string)GetValue(YesTextProperty); }
            set { SetValue(YesTextProperty, value); }
        }

        public string NoText
        {
            get { return (string)GetValue(NoTextProperty); }
            set { SetValue(NoTextProperty, value); }
        }

        public string CloseText
        {
            get { return (string)GetValue(CloseTextProperty); }
            set { SetValue(CloseTextProperty, value); }
        }

        public bool Result
        {
            get { return (bool)GetValue(ResultProperty); }
            set { SetValue(ResultProperty, value); }
        }

        public AlertTypeEnum AlertType
        {
            get { return (AlertTypeEnum)GetValue(AlertTypeProperty); }
            set { SetValue(AlertTypeProperty, value); }
        }

        public List<ErrorListItem> ErrorList
        {
            get { return (List<ErrorListItem>)GetValue(ErrorListProperty); }
            set { SetValue(ErrorListProperty, value); }
        }

        /// <summary>
        /// After the base handling runs, the page watches only its own Height changes.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            try
            {
                // For a measured height of 520, HeightRequest becomes 400. A height of 400 or less
                // leaves the request unchanged. Nothing here ever lowers the cap again.
                if (propertyName == "Height")
                {
                    if (this.Height > 400)
                        this.HeightRequest = 400;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Result is set and the open flag is cleared before popping, so the flag is reset even if
        /// PopAsync throws.
        /// </summary>
        private async void OnCloseClick(object sender, EventArgs e)
        {
            try
            {
                Result = false;
                SystemResources.Resources.IsPopupDialogOpen = false;
                // OnClose is raised only after the pop is awaited. Subscribers therefore run with
                // the popup already removed, and a failed pop means no event at all.
                await PopupNavigation.Instance.PopAsync();
                RaiseOnClose(Result);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Mirrors the close handler, except the result passed to OnClose is true.
        /// </summary>
        private async void OnYesClick(object sender, EventArgs e)
        {
            try
            {
                Result = true;
                SystemResources.Resources.IsPopupDialogOpen = false;
                await PopupNavigation.Instance.PopAsync();
                RaiseOnClose(Result);
            }
            catch (Exception)
            {

            }
        }
    }
}
