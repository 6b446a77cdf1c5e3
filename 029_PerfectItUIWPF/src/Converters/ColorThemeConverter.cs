/*
 * Ignores the bound value and returns the theme or high-contrast brush for the resource key given
 * as the converter parameter.
 */
using PerfectIt.UI.WPF.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PerfectIt.UI.WPF.Converters
{
    public class ColorThemeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => ColorThemeHelper.GetColorBrush(parameter as string);

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => Binding.DoNothing;
    }
}
