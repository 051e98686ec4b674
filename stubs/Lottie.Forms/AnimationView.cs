// Stand-in for the Lottie.Forms library: AnimationView, the Lottie animation player, as a plain
// Xamarin.Forms view holding the settings the app's XAML gives it (CustomBusy.xaml).
using Xamarin.Forms;

namespace Lottie.Forms
{
    /// <summary>
    /// Shows a Lottie animation file. The settings are kept as bindable properties for the platform
    /// to play; no frames are drawn here.
    /// </summary>
    public class AnimationView : View
    {
        #region Bindable properties

        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(
            nameof(Animation),
            typeof(string),
            typeof(AnimationView),
            null);

        public static readonly BindableProperty AnimationSourceProperty = BindableProperty.Create(
            nameof(AnimationSource),
            typeof(AnimationSource),
            typeof(AnimationView),
            AnimationSource.AssetOrBundle);

        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(
            nameof(AutoPlay),
            typeof(bool),
            typeof(AnimationView),
            false);

        public static readonly BindableProperty RepeatModeProperty = BindableProperty.Create(
            nameof(RepeatMode),
            typeof(RepeatMode),
            typeof(AnimationView),
            RepeatMode.Restart);

        #endregion

        #region Properties

        /// <summary>
        /// The animation file, read as <see cref="AnimationSource"/> says (for example
        /// "Animations/LoadingCircle.json" from the app's assets).
        /// </summary>
        public string Animation
        {
            get => (string)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }

        /// <summary>
        /// Where <see cref="Animation"/> is read from.
        /// </summary>
        public AnimationSource AnimationSource
        {
            get => (AnimationSource)GetValue(AnimationSourceProperty);
            set => SetValue(AnimationSourceProperty, value);
        }

        /// <summary>
        /// Whether the animation starts by itself once loaded.
        /// </summary>
        public bool AutoPlay
        {
            get => (bool)GetValue(AutoPlayProperty);
            set => SetValue(AutoPlayProperty, value);
        }

        /// <summary>
        /// How the animation continues after reaching its end.
        /// </summary>
        public RepeatMode RepeatMode
        {
            get => (RepeatMode)GetValue(RepeatModeProperty);
            set => SetValue(RepeatModeProperty, value);
        }

        #endregion
    }
}
