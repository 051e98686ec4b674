using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Visible when the bound count is above zero; a missing count hides the element.
    /// </summary>
    public class CountToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is int count && count > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
