using System.Windows.Forms;

using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;

using static LanguageExt.Prelude;

#nullable enable

namespace PerfectIt.Helpers
{
    public static class DpiScalingHelper
    {
        private const int Dpi96MinimumTaskPaneHeight = 600;
        private const int Dpi120MinimumTaskPaneHeight = 728;
        private const int Dpi144MinimumTaskPaneHeight = 900;
        private const int Dpi192MinimumTaskPaneHeight = 1200;

        private static LoggerAdapter tracer = LogManagerAdapter.GetLogger(typeof(DpiScalingHelper));

        /// <summary>
        /// If scale factor is greater than 100%, the default task pane height doesn't allow space for the "Powered by PerfectIt" and
        /// it won't be displayed. This function returns true if the pane is tall enough to display it.
        /// </summary>
        /// <param name="pane">The task pane we are evaluating</param>
        /// <param name="dpiValue">The Dpi reported for the pane</param>
        public static bool ShouldDisplayPoweredByImage(Control pane, int dpiValue)
        {
            // Each DPI range maps to the next higher tier's minimum height, so for example 110 DPI
            // needs more than 728 pixels.
            var minTaskPaneHeight = dpiValue switch
            {
                > 144 => Dpi192MinimumTaskPaneHeight,
                > 120 => Dpi144MinimumTaskPaneHeight,
                > 96 => Dpi120MinimumTaskPaneHeight,
                _ => Dpi96MinimumTaskPaneHeight
            };

            // The height must be strictly greater than the minimum, so a pane exactly 600 pixels
            // tall at 96 DPI hides the image.
            return pane.Height > minTaskPaneHeight;
        }
    }
}
