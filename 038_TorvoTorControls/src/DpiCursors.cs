using System;
using System.Windows.Forms;
using System.Drawing;

using TorvoTor.Controls.Properties;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Class of description of Cursors we use in DPI
	/// </summary>
	public static class DpiCursors
	{
		/// <summary>
		/// Read Only Hand
		/// </summary>
		public static CursorHand Hand = new CursorHand();

		/// <summary>
		/// Class of Hand description
		/// </summary>
		public class CursorHand : DpiCursor
		{
			/// <summary>
			/// Constructor CursorHand
			/// </summary>
			public CursorHand()
			{
			}

			/// <summary>
			/// Get Cursor Handler
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected override Cursor Get(int dpi)
			{
				// The cached cursor belongs to one DPI; a different DPI disposes it so a correctly
				// sized one is built.
				if (dpi != cursorDPI)
				{
					Reset();
				}
				cursorDPI = dpi;

				if (cursor == null)
				{
					Size sz = Size.Empty;
					// Size bands by DPI: 192 and up gets 48 px, 150 to 191 gets 32 px, below 150
					// gets 24 px.
					if (dpi >= 192)
					{
						sz = new Size(48, 48);
					}
					else if (dpi >= 150)
					{
						sz = new Size(32, 32);
					}
					else
					{
						sz = new Size(24, 24);
					}

					Icon ico = new System.Drawing.Icon(Resources.CursorHand, sz);
					if (ico != null)
					{
						// Hotspot x scales with DPI from 6 px at 96; for example 144 DPI gives
						// round(6 * 1.5) = 9 and 192 gives 12.
						cursor = DpiCursor.IconToCursor(ico,
							(int)Math.Round(6 * dpi / 96.0F), 0);

						// The cursor is built from a copy of the icon bitmaps, so the icon can be
						// released once the cursor exists.
						ico.Dispose();
						return cursor;
					}
				}

				// Reached only when a cursor is already cached; the fallback is returned while the
				// cached field is left in place.
				return Cursors.Default;
			}
		}

		/// <summary>
		/// Base class Cursor Description
		/// </summary>
		public class DpiCursor
		{
			/// <summary>
			/// Control Cursor this
			/// </summary>
			protected Cursor cursor;
			/// <summary>
			/// Control Protected var
			/// </summary>
			protected int cursorDPI;
			/// <summary>
			/// Constructor DpiCursor
			/// </summary>
			public DpiCursor()
			{
			}

			/// <summary>
			/// Get Cursor
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			public Cursor GetCursor(int dpi)
			{
				// Get is called only when nothing is cached, so a later call with another DPI
				// returns the old cursor unless Reset is called first.
				if (cursor == null)
				{
					cursor = this.Get(dpi);
				}
				return cursor;
			}

			/// <summary>
			/// Get Cursor
			/// </summary>
			/// <param name="dpi"></param>
			/// <returns></returns>
			protected virtual Cursor Get(int dpi)
			{
				return null;
			}

			/// <summary>
			/// Reset Cursor
			/// </summary>
			public void Reset()
			{
				// Disposes the native cursor handle before dropping the reference.
				if (cursor != null)
				{
					cursor.Dispose();
				}

				cursor = null;
			}

			/// <summary>
			/// Convert Icon to Cursor
			/// </summary>
			/// <param name="icon"></param>
			/// <param name="hot_x"></param>
			/// <param name="hot_y"></param>
			/// <returns></returns>
			public static Cursor IconToCursor(System.Drawing.Icon icon, int hot_x, int hot_y)
			{
				WinAPI.ICONINFO tmp = new WinAPI.ICONINFO();
				WinAPI.GetIconInfo(icon.Handle, out tmp);
				// Reuses the icon's bitmaps and overrides the hotspot; fIcon false makes the
				// created handle a cursor rather than an icon.
				tmp.xHotspot = hot_x;
				tmp.yHotspot = hot_y;
				tmp.fIcon = false;
				return new Cursor(WinAPI.CreateIconIndirect(ref tmp));
			}
		}
	}
}
