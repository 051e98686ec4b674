/*
 * Extends the Forms frame with two one-way bindable values, a shadow radius that defaults to -1
 * and a shadow colour that defaults to black; this class stores them but never reads them itself.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomFrame : Frame
    {
        public static readonly BindableProperty ShadowRadiusProperty = BindableProperty.Create(
            nameof(ShadowRadius),
            typeof(float),
            typeof(Frame),
            -1f,
            BindingMode.OneWay
        );

        public static readonly BindableProperty ShadowColorProperty = BindableProperty.Create(
            nameof(ShadowColor),
            typeof(Color),
            typeof(Frame),
            Color.Black,
            BindingMode.OneWay
        );

        /// <summary>
        /// Both accessors go through GetValue and SetValue, so bindings, styles and direct
        /// assignment all share one stored value.
        /// </summary>
        public float ShadowRadius
        {
            get => (float)GetValue(ShadowRadiusProperty);
            set => SetValue(ShadowRadiusProperty, value);
        }

        public Color ShadowColor
        {
            get => (Color)GetValue(ShadowColorProperty);
            set => SetValue(ShadowColorProperty, value);
        }
    }
}
