using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Flat progress bar: a bordered track filled from the left in proportion to
	/// Value / Maximum, in the colours of the SimpleButton theme.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ProgressBar : System.Windows.Forms.ProgressBar
	{
		public ProgressBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back = ThemeStyle.SimpleButton.BackColor.Normal;
			Color border = ThemeStyle.SimpleButton.BorderColor.Normal;
			Color bar = ThemeStyle.BlueButton.BackColor.Normal;
			e.Graphics.Clear(back.IsEmpty ? SystemColors.Control : back);

			int range = Maximum - Minimum;
			if (range > 0)
			{
				int width = (int)((long)(Width - 2) * (Value - Minimum) / range);
				using (var brush = new SolidBrush(bar.IsEmpty ? SystemColors.Highlight : bar))
					e.Graphics.FillRectangle(brush, 1, 1, width, Height - 2);
			}

			using (var pen = new Pen(border.IsEmpty ? SystemColors.ControlDark : border))
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}
}
