using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Visible when the bound value is set: not null, and not an empty string. View models
    /// that bind collections here replace empty ones with null.
    /// </summary>
    public class ValueToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return HasValue(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Shared with ValueToReverseVisibilityConverter so both sides agree on what "set" means.
        /// </summary>
        internal static bool HasValue(object value)
        {
            if (value is string text)
            {
                return text.Length > 0;
            }

            return value != null;
        }
    }
}
