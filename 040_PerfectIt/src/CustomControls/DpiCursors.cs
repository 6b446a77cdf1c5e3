/*
 * Builds hand cursors sized for a DPI from an icon resource and caches one cursor per instance
 * until Reset is called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.CustomControls
{
   public static class DpiCursors
   {
      public static CursorHand Hand = new CursorHand();

      public class CursorHand : DpiCursor
      {
         public CursorHand() : base() {}

         /// <summary>
         /// Size tiers: below 150 DPI gives 24 px, 150 to 191 gives 32 px, and 192 and above gives
         /// 48 px. The hotspot x is round(6*dpi/96), so 144 DPI gives 9.
         /// </summary>
         protected override Cursor Get(int dpi)
         {
            if (dpi != cursorDPI)
               Reset();
            cursorDPI = dpi;

            if (cursor == null)
            {
               Size s = Size.Empty;

               if (dpi < 192)
                  if (dpi < 150)
                     s = new Size(24, 24); //100 %
                  else
                     s = new Size(32, 32); //150 %
               else
                  s = new Size(48, 48);    //200 %

               Icon icon = new Icon (CursorImages.GetHandIcon(), s);
               if (icon != null)
               {
                  cursor = IconToCursor (icon, (int) Math.Round (6*dpi/96f), 0);
                  icon.Dispose();
                  return cursor;
               }
            }
            // Fallback when no cursor was built here.
            return Cursors.Default;
         }

      }

      public class DpiCursor
      {
         protected Cursor cursor = null;
         protected int cursorDPI = 0;

         public DpiCursor()
         {
         }

         /// <summary>
         /// A cursor already built is returned as is for any dpi; Reset has to be called first to
         /// get one for a new DPI.
         /// </summary>
         public Cursor GetCursor (int dpi)
         {
            if (cursor == null)
               cursor = Get(dpi);
            return cursor;
         }
         protected virtual Cursor Get(int dpi) { return null; }

         public void Reset()
         {
            if (cursor != null) cursor.Dispose();
            cursor = null;
         }

         /// <summary>
         /// Copies the icon's info, sets the hotspot, and clears fIcon so CreateIconIndirect makes
         /// a cursor, which is then wrapped in a Cursor.
         /// </summary>
         public static Cursor IconToCursor(System.Drawing.Icon icon, int hot_x, int hot_y)
         {
            WinAPI.ICONINFO iconInfo;
            iconInfo = new WinAPI.ICONINFO();
            // https://msdn.microsoft.com/en-us/library/windows/desktop/ms648068(v=vs.85).aspx
            // https://docs.microsoft.com/en-us/dotnet/api/system.drawing.icon.handle
            // According to the above link, "An Icon object's Handle points to a Win32 HICON handle"
            IntPtr iconHandle = icon.Handle;
            WinAPI.GetIconInfo(iconHandle, out iconInfo);
            iconInfo.xHotspot = hot_x;
            iconInfo.yHotspot = hot_y;
            iconInfo.fIcon = false;
            IntPtr icon_ptr = WinAPI.CreateIconIndirect(ref iconInfo);
            return new Cursor(icon_ptr);
         }
      }
   }

}
