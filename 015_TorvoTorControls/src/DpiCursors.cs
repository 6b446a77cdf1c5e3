/*
 * Builds a hand cursor from an icon resource at a size chosen for a given DPI and caches it in
 * each DpiCursor instance; the shared Hand instance is the one callers use.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TorvoTor.Controls.Utilities;
using WinAPI = TorvoTor.Controls.Utilities.WinAPI;

namespace TorvoTor.Controls
{
    public static class DpiCursors
    {
        public static CursorHand Hand = new();

        #region DPI cursors
        public class CursorHand : DpiCursor
        {
            public CursorHand()
                : base()
            {
            }

            protected override Cursor Get(int dpi)
            {
                // A different DPI disposes the cached cursor so that one of the right size is
                // built.
                if (dpi != cursorDPI)
                    Reset();

                cursorDPI = dpi;

                if (cursor == null)
                {
                    Size size = Size.Empty;

                    // Icon size by DPI: 192 and above gives 48, 150 to 191 gives 32, and below 150
                    // gives 24.
                    if (dpi >= 192)
                        size = new Size(48, 48);
                    else if (dpi >= 150)
                        size = new Size(32, 32);
                    else
                        size = new Size(24, 24);

                    Icon icon = new(Properties.Resources.cursorHandDown, size);

                    if (icon != null)
                    {
                        // The hotspot x is 6 pixels at 96 DPI, scaled up: 144 DPI gives 9 and 192
                        // gives 12, while y stays 0.
                        cursor = DpiCursor.IconToCursor(icon, (int)Math.Round(6 * dpi / 96D), 0);
                        icon.Dispose();

                        return cursor;
                    }
                }

                return Cursors.Default;
            }
        }

        public class DpiCursor
        {
			protected Cursor cursor;
			protected int cursorDPI;

            public DpiCursor()
            {
            }

            public Cursor GetCursor(int dpi)
            {
                // The cursor is built once; later calls return it whatever dpi they pass, until
                // Reset clears it.
                if (cursor == null)
                    cursor = Get(dpi);

                return cursor;
            }

            protected virtual Cursor Get(int dpi)
            {
                return null;
            }

            public void Reset()
            {
                if (cursor != null)
                    cursor.Dispose();

                cursor = null;
            }

            public static Cursor IconToCursor(Icon icon, int hot_x, int hot_y)
            {
                WinAPI.ICONINFO iconInfo = new();

                // The icon's info is copied, given the new hotspot and marked as a cursor by fIcon
                // false, then turned into a new cursor handle.
                WinAPI.GetIconInfo(icon.Handle, out iconInfo);

                iconInfo.xHotspot = hot_x;
                iconInfo.yHotspot = hot_y;
                iconInfo.fIcon = false;

                return new Cursor(WinAPI.CreateIconIndirect(ref iconInfo));
            }
        }
        #endregion
    }
}
