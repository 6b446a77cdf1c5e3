using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// DPI helpers and the private messages the controls exchange.
	/// </summary>
	public static class Utils
	{
		public static readonly int CM_DPIChanged = 0x04E0;
		public static readonly int CM_OfficeThemeChanged = 0x04E3;

		/// <summary>
		/// Zero means not yet read; the system DPI is read once and kept.
		/// </summary>
		private static int _dpi = 0;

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

		// convert size unit for source DPI to target DPI
		public static int GetDPISize(this int source, int dpi)
		{
			return (int)Math.Round(source * (dpi / 96f));
		}

		// convert pixel for 96 DPI to the screen DPI
		public static int GetDPISize(float source)
		{
			return (int)Math.Round(source * (DPI / 96f));
		}

		public static int ScaleByDpi(int source)
		{
			return GetDPISize(source);
		}

		public static float GetDescent(Font font, float dpi)
		{
			var fontFamily = font.FontFamily;
			return fontFamily.GetCellDescent(font.Style) * (font.SizeInPoints * dpi / 72f) / fontFamily.GetEmHeight(font.Style);
		}

		public static void EnumControls(Control root, Func<Control, bool> action)
		{
			if (root != null && root.Controls.Count > 0 && action != null)
			{
				foreach (Control control in root.Controls)
				{
					// A false result stops the walk into that control's children.
					if (action(control))
						EnumControls(control, action);
				}
			}
		}
	}
}
