// Stand-in for the Rg.Plugins.Popup library: PopupPage, a page shown above the app's navigation by
// PopupNavigation.
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    /// <summary>
    /// A content page shown over the current page on a dimmed background.
    /// </summary>
    public class PopupPage : ContentPage
    {
        #region Bindable properties

        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(
            nameof(Animation),
            typeof(IPopupAnimation),
            typeof(PopupPage),
            null);

        public static readonly BindableProperty HasSystemPaddingProperty = BindableProperty.Create(
            nameof(HasSystemPadding),
            typeof(bool),
            typeof(PopupPage),
            true);

        public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty = BindableProperty.Create(
            nameof(CloseWhenBackgroundIsClicked),
            typeof(bool),
            typeof(PopupPage),
            true);

        #endregion

        #region Constructor

        public PopupPage()
        {
            // The dimmed backdrop behind the popup's content; pages may set their own colour.
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Played when the page is pushed or popped with animation; null shows and hides it at
        /// once.
        /// </summary>
        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>
        /// Whether the content keeps clear of the system bars.
        /// </summary>
        public bool HasSystemPadding
        {
            get => (bool)GetValue(HasSystemPaddingProperty);
            set => SetValue(HasSystemPaddingProperty, value);
        }

        /// <summary>
        /// Whether a tap on the backdrop closes the popup.
        /// </summary>
        public bool CloseWhenBackgroundIsClicked
        {
            get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
            set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
        }

        #endregion
    }
}
