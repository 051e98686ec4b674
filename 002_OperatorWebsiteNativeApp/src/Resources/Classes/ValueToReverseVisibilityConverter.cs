using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// The opposite of ValueToVisibilityConverter: visible while the bound value is not set,
    /// e.g. a "None" label in place of a missing limit.
    /// </summary>
    public class ValueToReverseVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !ValueToVisibilityConverter.HasValue(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
