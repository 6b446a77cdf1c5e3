/*
 * Turns a bound SolidColorBrush into a new brush of the same color, with the opacity taken from
 * the converter parameter. The parameter is parsed invariantly, so "0.5" means 0.5 in any culture,
 * and any other bound value yields null.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace PerfectIt.UI.WPF.Converters
{
    public class BrushOpacityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SolidColorBrush brush)
            {
                var opacity = System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
                return new SolidColorBrush(brush.Color) { Opacity = opacity };
            }

            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
