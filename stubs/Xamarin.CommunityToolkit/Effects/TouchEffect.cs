// Stand-in for the Xamarin.CommunityToolkit library: TouchEffect's attached properties
// (ext:TouchEffect.NativeAnimation in the app's XAML).
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Effects
{
    /// <summary>
    /// Touch feedback settings attached to a view. They are kept on the view for the platform to
    /// read; no native feedback is drawn here.
    /// </summary>
    public static class TouchEffect
    {
        /// <summary>
        /// Whether the platform's own press animation is shown when the view is touched.
        /// </summary>
        public static readonly BindableProperty NativeAnimationProperty = BindableProperty.CreateAttached(
            "NativeAnimation",
            typeof(bool),
            typeof(TouchEffect),
            false);

        public static bool GetNativeAnimation(BindableObject bindable)
        {
            return (bool)bindable.GetValue(NativeAnimationProperty);
        }

        public static void SetNativeAnimation(BindableObject bindable, bool value)
        {
            bindable.SetValue(NativeAnimationProperty, value);
        }
    }
}
