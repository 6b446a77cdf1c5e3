/*
 * Rescales a control tree by one factor: every descendant's position and size are multiplied, the
 * root's font is scaled, and descendants whose font differs from their parent's are scaled too,
 * since the rest inherit the parent font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls.DPIHelpers
{
	public static class DpiScaleHelper
	{
		public static void Scale(Control control, float dpiFactor)
		{
			ScaleMainProps(control, dpiFactor);
			ScaleFonts(control, dpiFactor);
			ResetFonts(control, dpiFactor);
		}

		private static void ScaleMainProps(Control control, float dpiFactor)
		{
			foreach (Control child in control.Controls)
			{
				// The casts truncate: a Width of 25 at factor 1.5 becomes 37. The root control's
				// own bounds are left unchanged.
				child.SetBounds((int)(child.Left * dpiFactor), (int)(child.Top * dpiFactor), (int)(child.Width*dpiFactor), (int)(child.Height * dpiFactor));

				if (child.Controls.Count > 0)
					ScaleMainProps(child, dpiFactor);
			}
		}

		private static void ScaleFonts(Control control, float dpiFactor)
		{
			control.Font = new Font(control.Font.FontFamily, control.Font.Size * dpiFactor, control.Font.Style);
		}


		private static void ResetFonts(Control control, float dpiFactor)
		{
			var parentFont = control.Font;
			foreach (Control child in control.Controls)
			{
				if (child.Font != parentFont)
				{
					ScaleFonts(child, dpiFactor);
				}

				ResetFonts(child, dpiFactor);
			}
		}

	}
}
