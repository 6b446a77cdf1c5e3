using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Word-wrapped text block with an optional tooltip; the text is cut with an ellipsis where
	/// it does not fit.
	/// </summary>
	public class MultiLineText : Control
	{
		private readonly ToolTip toolTip = new ToolTip();
		private string toolTipText;

		public MultiLineText()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		/// <summary>
		/// Extra pixels between lines.
		/// </summary>
		public int LineInterval { get; set; }

		public string ToolTipText
		{
			get { return toolTipText; }
			set
			{
				toolTipText = value;
				ResetToolTip();
			}
		}

		/// <summary>
		/// Sets the tooltip again from ToolTipText (after a DPI or theme change).
		/// </summary>
		public void ResetToolTip()
		{
			toolTip.SetToolTip(this, string.IsNullOrEmpty(toolTipText) ? null : toolTipText);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			Rectangle bounds = new Rectangle(Padding.Left, Padding.Top,
				Width - Padding.Horizontal, Height - Padding.Vertical);
			TextRenderer.DrawText(e.Graphics, Text, Font, bounds, ForeColor, BackColor,
				TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.TextBoxControl);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				toolTip.Dispose();
			base.Dispose(disposing);
		}
	}
}
