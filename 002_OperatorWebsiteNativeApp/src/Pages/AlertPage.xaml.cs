/*
 * Holds the data for an alert popup in two view-model-style classes. ErrorListItem is one bindable
 * line in an error list and notifies bindings whenever a property is set. MessageParam is a plain
 * carrier for the popup's texts, button text keys, alert type and background colour.
 */
using Operator.Website.NativeApp.Resources.Classes;
using Operator.Website.NativeApp.Resources.CustomObjects;
using Operator.Website.NativeApp.Resources.Helpers;
using Operator.Website.NativeApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Operator.Website.NativeApp.Pages
{
    /// <summary>
    /// Every setter raises PropertyChanged even when the new value equals the old one. A new item
    /// starts with a bullet and start-aligned text.
    /// </summary>
    public class ErrorListItem : ObservableObject
    {
        string _message;
        public string Message
        {
            get { return _message; }
            set { _message = value; OnPropertyChanged(nameof(Message)); }
        }

        bool _hasBullet = true;
        public bool HasBullet
        {
            get { return _hasBullet; }
            set { _hasBullet = value; OnPropertyChanged(nameof(HasBullet)); }
        }

        TextAlignment _horizontalTextAlignment = TextAlignment.Start;
        public TextAlignment HorizontalTextAlignment
        {
            get { return _horizontalTextAlignment; }
            set { _horizontalTextAlignment = value; OnPropertyChanged(nameof(HorizontalTextAlignment)); }
        }
    }

    /// <summary>
    /// Has no change notification, so changing a property after it has been handed over does not
    /// update anything bound to it.
    /// </summary>
    public class MessageParam
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string HtmlMessage { get; set; }
        public AlertTypeEnum AlertType { get; set; }
        public string CloseTextKey { get; set; }
        public string AcceptTextKey { get; set; }
        public string CancelTextKey { get; set; }

        /// <summary>
        /// Transparent leaves the popup's own background.
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.Transparent;
    }
}
