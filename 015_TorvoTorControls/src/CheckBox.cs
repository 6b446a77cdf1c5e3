/*
 * Draws a check box on top of Button. OnPaint paints the parent background, then a glyph from
 * DpiImages.CheckBox for the current hover or press state and dpi, then the text, and DrawGlyph
 * overlays the check or indeterminate mark from that same image. Mouse and focus handlers move a
 * ControlState between isUp, isFocused and isPressed, while clicks cycle CheckState, and both
 * changes repaint through Invalidate. The dpi field starts at the system value and is replaced by
 * the window's own value once a handle exists and whenever WndProc sees either of two specific
 * messages.
 */
using TorvoTor.Controls.Utilities;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
	public class CheckBox : Button
	{
		private bool isClick;
		private CheckState checkState = CheckState.Unchecked;
		private ControlState state = ControlState.isUp;
		/// <summary>
		/// Used until OnHandleCreated can read the value for the window itself.
		/// </summary>
		protected int dpi = WinAPI.GetSystemDpi();

		public CheckBox()
		{
			// Painting goes to an off-screen buffer first, so the background, glyph and text drawn
			// in separate steps reach the screen together without flicker.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		public override Color ForeColor
		{
			get
			{
				// A non-empty theme text colour always wins, so an assigned ForeColor only shows
				// while the theme's Normal text colour is Color.Empty.
				Color c = ThemeStyle.CheckBox.TextColor.Normal;
				if (!c.IsEmpty)
					return c;
				return base.ForeColor;
			}
			set { base.ForeColor = value; }
		}

		[System.ComponentModel.DefaultValue(false)]
		[System.ComponentModel.Browsable(true)]
		public bool Checked
		{
			get { return checkState == CheckState.Checked; }
			set
			{
				// Indeterminate counts as not checked here: setting Checked to false on an
				// indeterminate box finds no change and leaves it indeterminate.
				bool bchecked = checkState == (CheckState.Checked);
				if (value != bchecked)
				{
					if (value)
					{
						checkState = CheckState.Checked;
					}
					else
					{
						checkState = CheckState.Unchecked;
					}
					// Only OnCheckedChanged is raised here, not OnCheckStateChanged, even though
					// checkState changes.
					OnCheckedChanged(new System.EventArgs());
					Invalidate();
				}
			}
		}

		[System.ComponentModel.DefaultValue(CheckState.Unchecked)]
		[System.ComponentModel.Browsable(true)]
		public CheckState CheckState
		{
			get { return checkState; }
			set
			{
				if (checkState != value)
				{
					checkState = value;
					// Only OnCheckStateChanged is raised here, so a click, which goes through this
					// property, does not call OnCheckedChanged.
					OnCheckStateChanged(new System.EventArgs());
					Invalidate();
				}
			}
		}

		internal ControlState GetState()
		{
			return state;
		}

		internal void SetState(ControlState state)
		{
			// Skipping equal states avoids a repaint on every mouse move while hovering.
			if (this.state != state)
			{
				this.state = state;
				Invalidate();
			}
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
		{
			CheckBoxRenderer.DrawParentBackground(pevent.Graphics, pevent.ClipRectangle, this);
			bool isRight = false;

			Rectangle imageRect = Rectangle.Empty;
			Rectangle textRect = Rectangle.Empty;

			Image image = GetImage();
			if (image != null)
			{
				int size = image.Width;
				// textRect below holds the glyph's destination: a square as wide as the image, at
				// the left padding and centred vertically; a 16-px image in a 24-px-high box lands
				// at y = 4.
				imageRect = new Rectangle(0, 0, size, size);

				if (isRight)
				{
					textRect = new Rectangle(Width - Padding.Right - imageRect.Width - (1).GetDPISize(dpi), (Height - imageRect.Height) / 2,
					 imageRect.Width, imageRect.Height);
				}
				else
				{
					textRect = new Rectangle(this.Padding.Left, (this.Height - imageRect.Height) / 2,
					 imageRect.Width, imageRect.Height);
				}
				DrawGlyph(pevent.Graphics, textRect, image, isRight);// paint image
			}
			if (!string.IsNullOrEmpty(Text))
			{
				if (isRight)
				{
					textRect = Rectangle.FromLTRB(Padding.Left - (1).GetDPISize(dpi), Padding.Top, Width - Padding.Right - imageRect.Width, Height - Padding.Bottom);
				}
				else
				{
					// Text starts right of the glyph plus a DPI-scaled one-pixel gap; with no
					// image, imageRect is Empty, so the text starts at the left padding plus that
					// gap.
					textRect = Rectangle.FromLTRB(Padding.Left + imageRect.Width + (1).GetDPISize(dpi), Padding.Top, Width - Padding.Right, Height - Padding.Bottom);
				}

				// NoPrefix keeps an ampersand in Text literal instead of making it a mnemonic
				// underline.
				TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.LeftAndRightPadding;
				if (AutoEllipsis)
					flags |= TextFormatFlags.EndEllipsis;
				Color textColor = Enabled ? this.ForeColor : ControlPaint.Light(this.ForeColor, 0.4f);
				TextRenderer.DrawText(pevent.Graphics, Text, Font, textRect, textColor, this.BackColor, flags);

				if (this.Focused && ShowFocusCues)
				{
					// The focus rectangle wraps the measured text, centred vertically in the text
					// area, then shrinks by a DPI-scaled 2 on both left and right, because Inflate
					// with a negative width narrows each side.
					Size size = TextRenderer.MeasureText(pevent.Graphics, Text, Font, new Size(textRect.Width, textRect.Height), flags);
					textRect = new Rectangle(textRect.Left, textRect.Top + (textRect.Height - size.Height) / 2,
						size.Width, size.Height);
					textRect.Inflate(-(2).GetDPISize(dpi), 0);
					ControlPaint.DrawFocusRectangle(pevent.Graphics, textRect);
				}
			}
		}

		protected virtual Image GetImage()
		{
			// The frame chosen here depends only on hover or press state; DrawGlyph adds the check
			// state on top.
			return DpiImages.CheckBox.GetImage(GetState(), dpi);
		}

		/// <summary>
		/// Reads the image as a vertical strip of square frames as wide as the image: frame 0
		/// always, frame 1 on top when Checked, frame 2 when Indeterminate; with a 16-px-wide image
		/// these come from (0,16,16,16) and (0,32,16,16), and Unchecked leaves srcRect empty so
		/// nothing more is drawn.
		/// </summary>
		protected virtual void DrawGlyph(Graphics dc, Rectangle destRect, Image image, bool isRight)
		{
			if (image != null)
			{
				int size = image.Width;
				Rectangle srcRect = new Rectangle(0, 0, size, size);
				// Normal Image
				dc.DrawImage(image, destRect, srcRect.Left, srcRect.Top, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel);

				// Draw state layer: 
				srcRect = Rectangle.Empty;
				switch (CheckState)
				{
					case CheckState.Checked:
						srcRect = new Rectangle(0, size, size, size);
						break;
					case CheckState.Indeterminate:
						srcRect = new Rectangle(0, 2 * size, size, size);
						break;
				}
				if (!srcRect.IsEmpty)
				{
					dc.DrawImage(image, destRect, srcRect.Left, srcRect.Top, srcRect.Width, srcRect.Height, GraphicsUnit.Pixel);
				}
			}
		}

		protected virtual void OnCheckStateChanged(System.EventArgs e)
		{

		}

		protected virtual void OnCheckedChanged(System.EventArgs e)
		{

		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			// Now that Handle exists, the system value is replaced by what
			// DPIAwareAPI.GetDpiForWindow reports for this window.
			dpi = DPIAwareAPI.GetDpiForWindow(this.Handle);
		}

		protected override void OnLeave(System.EventArgs e)
		{
			base.OnLeave(e);
			SetState(ControlState.isUp);
		}

		protected override void OnMouseLeave(System.EventArgs eventargs)
		{
			base.OnMouseLeave(eventargs);
			SetState(ControlState.isUp);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);
			// Only plain hovering sets the focused look; while a button is held, the pressed state
			// from OnMouseDown is kept.
			if(mevent.Button == MouseButtons.None)
				SetState(ControlState.isFocused);
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			isClick = true;
			SetState(ControlState.isPressed);
		}

		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);
			// Checked and Indeterminate both go to Unchecked, and only Unchecked goes to Checked,
			// so a click never produces Indeterminate.
			switch (CheckState)
			{
				case CheckState.Indeterminate:
					CheckState = CheckState.Unchecked;
					break;
				case CheckState.Checked:
					CheckState = CheckState.Unchecked;
					break;
				default:
					CheckState = CheckState.Checked;
					break;
			}
			isClick = true;
		}

		protected override void Select(bool directed, bool forward)
		{
			base.Select(directed, forward);
			isClick = false;
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			// Releasing over the control returns to the hover look; releasing outside it drops to
			// the up look.
			if (ClientRectangle.Contains(mevent.Location))
			{
				SetState(ControlState.isFocused);
			}
			else
			{
				SetState(ControlState.isUp);
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// base.WndProc runs first; for either of these two messages, the dpi is re-read and
			// DpiImages.CheckBox, which GetImage draws from, is reset.
			if (m.Msg == 0x02E3 || m.Msg == 0x04E0)
			{
				dpi = DPIAwareAPI.GetDpiForWindow(Handle);
				DpiImages.CheckBox.Reset();
			}
		}
	}
}
