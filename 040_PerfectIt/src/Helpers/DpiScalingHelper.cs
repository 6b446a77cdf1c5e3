/*
 * Decides from screen DPI whether a pane is tall enough for the powered-by image.
 */
using System.Windows.Forms;

namespace PerfectIt.Helpers
{
    public static class DpiScalingHelper
    {
        public static bool ShouldDisplayPoweredByImage(Control pane, int dpiValue)
        {
            // From 144 DPI up the image is never shown; above 96 it needs height over 728,
            // otherwise over 600.
            if (dpiValue > 96)
            {
                if (dpiValue >= 192)
                    return false;
                else if (dpiValue >= 144)
                    return false;
                else
                    return pane.Height > 728;
            }
            else
                return pane.Height > 600;
        }
    }
}
