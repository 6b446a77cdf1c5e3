using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.TaskPaneUI.Converters
{
    public class SolidColorBrushToColor : IValueConverter
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(SolidColorBrushToColor));

        /// <summary>
        ///     Converts a solid colour brush from the binding source to its colour.
        /// </summary>
        /// <param name="value">The brush that is produced by the binding source.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">Optional. An unused parameter.</param>
        /// <param name="culture">Optional. An unused parameter.</param>
        /// <returns>
        ///     Returns the colour of the brush, or null if the value is not a solid colour brush.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SolidColorBrush brush)
            {
                // Only the colour is passed on; the brush's own opacity is dropped.
                return brush.Color;
            }

            // Gradient or image brushes and null give null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; the source brush is never updated from the colour.
            return Binding.DoNothing;
        }
    }
}
