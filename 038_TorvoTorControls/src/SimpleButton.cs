/*
 * Paints a flat button by working out three colours (fill, border and text) and then drawing the
 * fill, an optional border, centred text and a keyboard focus rectangle. Each colour comes first
 * from the per-draw arguments, then from the Appearance that GetAppearance returns, and then from
 * a control or system default.
 */
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Flat owner-drawn button: background, one-pixel border and centred text in the colours of
	/// its Appearance for the current state. A Draw handler may override each colour.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class SimpleButton : CustomControl
	{
		public SimpleButton()
		{
		}

		/// <summary>
		/// A subclass returns a different Appearance here to reuse this painting with another
		/// palette. The default is the shared ThemeStyle instance, so colours filled in by
		/// Initialize reach every plain button at its next paint.
		/// </summary>
		protected virtual Appearance GetAppearance()
		{
			return ThemeStyle.SimpleButton;
		}

		protected override void OnDraw(PaintEventArgs e, DrawControlArgs ca)
		{
			base.OnDraw(e, ca);
			// If Cancel is set once the base call returns, none of the painting below happens.
			if (ca.Cancel)
				return;

			Appearance appearance = GetAppearance();
			ControlState state = Enabled ? ca.State : ControlState.Normal;

			Color back = ca.BackColor;
			if (back.IsEmpty)
				back = Enabled ? appearance.BackColor.Get(state) : appearance.BackColor.Disabled;
			// This is empty only when no handler colour was given and the Appearance slot is
			// empty, as it is before ThemeStyle.Initialize runs. The control's own BackColor is
			// then used.
			if (back.IsEmpty)
				back = BackColor;

			Color border = ca.BorderColor;
			if (border.IsEmpty)
				border = Enabled ? appearance.BorderColor.Get(state) : appearance.BorderColor.Disabled;
			if (border.IsEmpty)
				border = SystemColors.ControlDark;

			Color text = ca.TextColor;
			if (text.IsEmpty)
				text = Enabled ? appearance.TextColor.Get(state) : appearance.TextColor.Disabled;
			if (text.IsEmpty)
				text = Enabled ? ForeColor : SystemColors.GrayText;

			e.Graphics.Clear(back);

			if (Border != BorderStyle.None)
			{
				using (var pen = new Pen(border, 1.GetDPISize(dpi)))
				{
					// Width - 1 and Height - 1 keep the right and bottom edges of the outline
					// inside the client area.
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				}
			}

			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
			if (!ShowKeyboardCues)
				flags |= TextFormatFlags.HidePrefix;
			// The text background is the resolved fill, so the text matches the cleared surface.
			TextRenderer.DrawText(e.Graphics, Text, ca.TextFont ?? Font, ClientRectangle, text, back, flags);

			if (Focused && ShowFocusCues && ca.DrawFocus && !IsMouseFocus)
			{
				Rectangle focus = ClientRectangle;
				focus.Inflate(-3.GetDPISize(dpi), -3.GetDPISize(dpi));
				ControlPaint.DrawFocusRectangle(e.Graphics, focus);
			}
		}
	}
}
