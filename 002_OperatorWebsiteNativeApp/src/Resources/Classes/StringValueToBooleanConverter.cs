using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// True when the bound text is neither null nor empty, so a label shows only when it has
    /// something to say.
    /// </summary>
    public class StringValueToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !string.IsNullOrEmpty(value?.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
