/*
 * Draws a button with text on the left and an arrow glyph on the right, and toggles an open flag
 * on a mouse click or on a Space or Return key release. Painting first raises the inherited Draw
 * event, so handlers can cancel it or supply the back color, glyph, text color and font. It then
 * clears the background, draws the glyph faded unless hovered, the text and a keyboard focus
 * rectangle. The arrow images come from shared static caches that are cleared on a DPI change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
    /// Control Drop down button class
    /// </summary>
	public class DropDownButton : CustomControl
	{
		private bool open;

        /// <summary>
        /// Constructor DropDownButton
        /// </summary>
		public DropDownButton()
		{
		}

		internal bool IsOpen()
		{
			return open;
		}

		internal void SetOpened(bool open)
		{
			// This only invalidates on a real change, so setting the current value causes no
			// repaint.
			if (this.open != open)
			{
				this.open = open;
				Invalidate(false);
			}
		}

        /// <summary>
        /// OnDraw handler which draw arrow of drop down
        /// </summary>
        /// <param name="e"></param>
        /// <param name="ca"></param>
		protected override void OnDraw(PaintEventArgs e, DrawControlArgs ca)
		{
			base.OnDraw(e, ca);

			// A Draw handler that sets Cancel skips all default painting.
			if (ca.Cancel)
			{
				return;
			}

			Color back = ca.BackColor;
			if (back.IsEmpty)
			{
				back = BackColor;
			}
			e.Graphics.Clear(back);

			Rectangle rect = Rectangle.Empty;
			int imWidth = Utils.GetDPISize(3, dpi);

            Image img = ca.Glyph;
			if (img == null)
			{
				// An open button shows ArrowDrop and a closed one ArrowExpand.
				img = IsOpen() ? DpiImages.ArrowDrop.GetImage(dpi) : DpiImages.ArrowExpand.GetImage(dpi);
			}

			if (img != null)
			{
                int size = img.Width;
				// For example, Width 100, Padding.Right 0, a 16-pixel glyph and a gap of 3 give x
				// 81, and Height 24 centres it at y 4.
				rect = new Rectangle(Width - Padding.Right - size - imWidth, (Height - size) / 2, size, size);
				
				ColorMatrix matrix = new ColorMatrix();
				// Matrix33 scales alpha, so the glyph is fully opaque while hovered and at 60
				// percent otherwise.
				matrix.Matrix33 = State == ControlState.isFocused ? 1.0F : 0.6F;
				ImageAttributes attributes = new ImageAttributes();
				attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				e.Graphics.DrawImage(img, rect, 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
				attributes.Dispose();
			}

			if (!string.IsNullOrEmpty(Text))
			{
				float descent = Utils.GetDescent(Font, dpi);

				TextFormatFlags sf = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
				Size size = TextRenderer.MeasureText(e.Graphics, Text, Font, new Size(Width, Height), sf);
				// The width leaves room for the glyph and three gaps; with no glyph, rect stays
				// empty and adds 0.
				Rectangle textRect = new Rectangle(Padding.Left + imWidth, (int)Math.Round(Height - size.Height - descent) / 2,
					Width - Padding.Horizontal - imWidth * 3 - rect.Width, size.Height);

				Color foreColor = ca.TextColor;
				if (foreColor.IsEmpty)
				{
					foreColor = State == ControlState.isNormal ? ForeColor : ControlPaint.Dark(ForeColor, 0.4F);
				}

				Font ft = Font;
				if (ca.TextFont != null)
				{
					ft = ca.TextFont;
				}
				TextRenderer.DrawText(e.Graphics, Text, ft, textRect, foreColor, back, sf);

				// This is drawn only when the text is non-empty and focus came from the keyboard,
				// because a mouse press sets IsMouseFocus.
				if (Focused && !IsMouseFocus)
				{
					Rectangle frocusRect = this.ClientRectangle;
					frocusRect.Inflate(-Utils.GetDPISize(2, dpi), -Utils.GetDPISize(2, dpi));
					ControlPaint.DrawFocusRectangle(e.Graphics, frocusRect);
				}
			}
		}

		/// <summary>
		/// OnMouseClick handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			SetOpened(!IsOpen());
		}

		/// <summary>
		/// OnKeyUp handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);

			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
			{
				SetOpened(!IsOpen());
			}
		}

		/// <summary>
		/// UpdateDPI handler
		/// </summary>
		protected override void UpdateDPI()
		{
			base.UpdateDPI();
			// These caches are static and shared by every button, so a DPI change in one control
			// clears them for all; the next paint refills them.
			DpiImages.ArrowExpand.Reset();
			DpiImages.ArrowDrop.Reset();
		}
	}
}
