/*
 * Extends DatePicker with two extra bindable properties, Placeholder and HorizontalTextAlignment.
 * Neither property carries any logic here: the class only stores them, and the constructor does
 * nothing. Whatever draws the picker has to read them itself.
 */
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Controls
{
    public class CustomClearDatePicker : DatePicker
    {
        /// <summary>
        /// A null default means no placeholder text until one is bound or set.
        /// </summary>
        public static readonly BindableProperty PlaceholderProperty = BindableProperty.Create("Placeholder", typeof(string), typeof(CustomClearDatePicker), null, BindingMode.OneWay, null, null, null, null, null);

        public string Placeholder
        {
            get
            {
                return (string)base.GetValue(PlaceholderProperty);
            }
            set
            {
                base.SetValue(PlaceholderProperty, value);
            }
        }

        /// <summary>
        /// Registered on this subclass because DatePicker itself provides no horizontal text
        /// alignment property to bind.
        /// </summary>
        public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create("HorizontalTextAlignment", typeof(TextAlignment), typeof(CustomClearDatePicker), null, BindingMode.OneWay, null, null, null, null, null);

        public TextAlignment HorizontalTextAlignment
        {
            get
            {
                return (TextAlignment)base.GetValue(HorizontalTextAlignmentProperty);
            }
            set
            {
                base.SetValue(HorizontalTextAlignmentProperty, value);
            }
        }

        public CustomClearDatePicker()
        {
        }
    }
}
