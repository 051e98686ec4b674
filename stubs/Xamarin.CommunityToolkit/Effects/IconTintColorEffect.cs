// Stand-in for the Xamarin.CommunityToolkit library: IconTintColorEffect's TintColor attached
// property, used by the app's CustomImage.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.Effects
{
    /// <summary>
    /// The colour an image or icon is tinted with, kept on the view for the platform to apply.
    /// </summary>
    public static class IconTintColorEffect
    {
        public static readonly BindableProperty TintColorProperty = BindableProperty.CreateAttached(
            "TintColor",
            typeof(Color),
            typeof(IconTintColorEffect),
            default(Color));

        public static Color GetTintColor(BindableObject view)
        {
            return (Color)view.GetValue(TintColorProperty);
        }

        public static void SetTintColor(BindableObject view, Color value)
        {
            view.SetValue(TintColorProperty, value);
        }
    }
}
