using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Flat progress bar: a bordered track filled from the left in proportion to
	/// Value / Maximum, in the colours of the SimpleButton theme. With a Depth the track is a band
	/// that many pixels (at 96 DPI) thick, centred in the control; 0 uses the full height.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ProgressBar : System.Windows.Forms.ProgressBar
	{
		private int depth;

		public ProgressBar()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public int Depth
		{
			get { return depth; }
			set
			{
				depth = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back = ThemeStyle.SimpleButton.BackColor.Normal;
			Color border = ThemeStyle.SimpleButton.BorderColor.Normal;
			Color bar = ThemeStyle.BlueButton.BackColor.Normal;
			Color parentBack = Parent?.BackColor ?? SystemColors.Control;
			e.Graphics.Clear(depth > 0 ? parentBack : (back.IsEmpty ? SystemColors.Control : back));

			int height = depth > 0 ? System.Math.Min(Height, depth.GetDPISize(Utils.DPI)) : Height;
			var track = new Rectangle(0, (Height - height) / 2, Width, height);
			using (var brush = new SolidBrush(back.IsEmpty ? SystemColors.Control : back))
				e.Graphics.FillRectangle(brush, track);

			int range = Maximum - Minimum;
			if (range > 0)
			{
				int width = (int)((long)(track.Width - 2) * (Value - Minimum) / range);
				using (var brush = new SolidBrush(bar.IsEmpty ? SystemColors.Highlight : bar))
					e.Graphics.FillRectangle(brush, track.Left + 1, track.Top + 1, width, track.Height - 2);
			}

			using (var pen = new Pen(border.IsEmpty ? SystemColors.ControlDark : border))
				e.Graphics.DrawRectangle(pen, track.Left, track.Top, track.Width - 1, track.Height - 1);
		}
	}
}
