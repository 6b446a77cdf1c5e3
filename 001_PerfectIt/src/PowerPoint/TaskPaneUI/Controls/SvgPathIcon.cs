/*
 * Defines a templated control whose shape is a geometry held in the Data dependency property, so
 * icons can be swapped through styles or bindings. The static constructor points the default style
 * key at this type, so its look comes from a style keyed by SvgPathIcon. The instance constructor
 * only adds trace records.
 */
namespace PerfectIt.PowerPoint.TaskPaneUI.Controls
{
    using System;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using TorvoTor.Logging.NLog.Tracer.Adapters;

    /// <summary>
    ///     Represents a <see cref="Path" /> with customizable Geometry.
    /// </summary>
    public class SvgPathIcon : Control
    {
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register(nameof(Data), typeof(Geometry), typeof(SvgPathIcon),
                new PropertyMetadata(Geometry.Empty));

        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(SvgPathIcon));
        static SvgPathIcon()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SvgPathIcon),
                new FrameworkPropertyMetadata(typeof(SvgPathIcon)));
        }

        /// <summary>
        ///     Gets or sets a <see cref="Geometry" /> value that specifies the curvature of the path.
        /// </summary>
        public Geometry Data
        {
            // Reads through the dependency property, so bound or styled values are returned rather
            // than a backing field.
            get { return (Geometry)GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        public SvgPathIcon()
        {
            Log.TraceEnter(".ctor()", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch(Exception exception)
            {
                Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { exception });
                throw;
            }
            Log.TraceLeave(".ctor()", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }
    }
}
