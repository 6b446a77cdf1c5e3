/*
 * Looks up the brush for the key in the converter parameter and returns its Color. A non-solid
 * result, such as the high-contrast radial gradient, gives null.
 */
using PerfectIt.UI.WPF.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PerfectIt.UI.WPF.Converters
{
    public class SolidColorBrushToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (ColorThemeHelper.GetColorBrush(parameter as string) is System.Windows.Media.SolidColorBrush brush)
            {
                return brush.Color;
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
