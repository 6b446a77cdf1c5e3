using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.PowerPoint.TaskPaneUI.Converters
{
    public class BrushOpacityConverter : IValueConverter
    {
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(BrushOpacityConverter));

        /// <summary>
        ///     Creates a copy of a solid colour brush with the opacity given as the parameter. Used for UI bindings.
        /// </summary>
        /// <param name="value">The brush that is produced by the binding source.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The opacity to apply.</param>
        /// <param name="culture">Optional. An unused parameter.</param>
        /// <returns>
        ///     Returns a new brush with the given opacity, or null if the value is not a solid colour brush.
        /// </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is SolidColorBrush brush)
            {
                // The parameter is parsed with the invariant culture so a XAML value like "0.5"
                // reads the same in every locale. A null parameter gives 0, which makes the brush
                // invisible, and text that is not a number throws.
                var opacity = System.Convert.ToDouble(parameter, CultureInfo.InvariantCulture);
                // A new brush is built so the source brush, which may be shared or frozen, is left
                // unchanged.
                return new SolidColorBrush(brush.Color)
                {
                    Opacity = opacity
                };
            }

            // Any value that is not a solid colour brush, including null, yields null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only; the source is never updated.
            return Binding.DoNothing;
        }
    }
}
