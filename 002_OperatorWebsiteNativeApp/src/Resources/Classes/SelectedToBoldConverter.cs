using System;
using System.Globalization;
using Xamarin.Forms;

namespace Operator.Website.NativeApp.Resources.Classes
{
    /// <summary>
    /// Bound to a label's Style: the parameter names an application style (e.g. Body1). An
    /// unselected item gets that style as it is, a selected one the same style in bold.
    /// </summary>
    public class SelectedToBoldConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                Style baseStyle = null;
                if (parameter is string key && Application.Current != null && Application.Current.Resources.TryGetValue(key, out var resource))
                {
                    baseStyle = resource as Style;
                }

                if (!(value is bool isSelected && isSelected))
                {
                    return baseStyle;
                }

                var boldStyle = new Style(typeof(Label))
                {
                    BasedOn = baseStyle
                };
                boldStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
                return boldStyle;
            }
            catch (Exception ex)
            {
                SystemResources.LogError(ex);
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
