using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PerfectIt.Windows;
using System.Drawing;
using AddinExpress.MSO;

namespace PerfectIt
{
    public class Utils
    {
        public static readonly int CM_DPIChanged = 0x04E0;
        public static readonly int CM_OfficeThemeChanged = 0x04E3;

        /// <summary>
        /// Zero means not yet read. The system DPI is queried once and then cached for the life of
        /// the process.
        /// </summary>
        private static int _dpi = 0;

        public Utils()
        {
        }

        /// <summary>
        /// Screen DPI Value
        /// </summary>
        public static int DPI
        {
            get
            {
                if (_dpi == 0)
                    _dpi = WinAPI.GetSystemDpi();
                return _dpi;
            }
        }

        // convert pixel for 96 DPI to current DPI
        internal static int ScaleInt(int value)
        {
            // Scales a size designed at 96 DPI to the current DPI; for example, 100 at 144 DPI
            // gives 100 × 1.5 = 150. At 96 DPI the value is returned unscaled, which skips the
            // rounding.
            if (DPI == 96) return value;
            return (int)Math.Round(value * (DPI / 96f));
        }

        // convert pixel for 96 DPI to current DPI
        internal static float ScaleInt(float value)
        {
            if (DPI == 96) return value;
            return value * (DPI / 96f);
        }

        // convert size unit for source DPI to target DPI
        public static int GetDPISize(int source, int dpi)
        {
            // Same scaling but for a DPI the caller supplies: 30 at 120 DPI gives round(37.5) =
            // 38, since Math.Round rounds halves to even.
            return (int)Math.Round(source * (dpi / 96f));
        }
        
        public static float GetDescent(System.Drawing.Font font, float dpi)
        {
            var fontFamily = font.FontFamily;
            // Converts the font's design-unit descent to pixels: the size in points × dpi / 72
            // gives the em height in pixels, which is then scaled by descent / em height.
            return fontFamily.GetCellDescent(font.Style) * (font.SizeInPoints * dpi / 72f) / fontFamily.GetEmHeight(font.Style);
        }

        public static float GetAscent(System.Drawing.Font font, float dpi)
        {
            var fontFamily = font.FontFamily;
            return fontFamily.GetCellAscent(font.Style) * (font.SizeInPoints * dpi / 72f) / fontFamily.GetEmHeight(font.Style);
        }
        
        public static float GetFontSize(float size, float dpiFactor)
        {
            // The factor is clamped to at least 0.1, so a zero or negative factor still gives a
            // visible size (12 × 0 becomes 1.2).
            return size * (dpiFactor >= 0.1f ? dpiFactor : 0.1f);
        }

        /// <summary>
        /// Loop to get parent control of a specifed type
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="parentType"></param>
        /// <returns></returns>
        public static Control GetParent(Control cl, Type parentType)
        {
            // Returns cl itself once its type is parentType or derives from it. With no such
            // ancestor, the topmost control is returned rather than null.
            if (cl.Parent == null || cl.GetType() == parentType || cl.GetType().IsSubclassOf(parentType)) return cl;
            else return GetParent(cl.Parent, parentType);
        }

        public static void EnumControls(Control root, Func<Control, bool> action)
        {
            if (root != null && root.Controls.Count > 0 && action != null)
            {
                foreach (Control control in root.Controls)
                {
                    // Recursion into a child happens only when the action returns true, so
                    // returning false prunes that branch.
                    if (action(control))
                        EnumControls(control, action);
                }
            }
        }

        /// <summary>
        /// Calculate Lightness with RGB brightness
        /// </summary>
        /// <param name="cl"></param>
        /// <returns></returns>
        public static double Lightness(Color cl)
        {
            // Inverted luma: white gives 0 and black gives 1, so larger values mean a darker
            // colour.
            return 1 - ((0.299 * cl.R + 0.587 * cl.G + 0.114 * cl.B) / 255);
        }
    }
}
