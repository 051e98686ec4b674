using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Turns a bool into its opposite, both ways, so it also serves TwoWay bindings. A value that
    /// is not a bool (null before the binding context is set) counts as false and gives true.
    /// </summary>
    public class BoolToReverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
