using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Owner-drawn radio button on the CheckBox base: a click always checks it, and checking it
	/// unchecks the other RadioButtons of the same parent.
	/// </summary>
	public class RadioButton : CheckBox
	{
		public RadioButton()
		{
		}

		protected override Image GetImage()
		{
			return CheckState == CheckState.Checked
				? DpiImages.RadioButonChecked.GetImage(dpi)
				: DpiImages.RadioButonUnchecked.GetImage(dpi);
		}

		/// <summary>
		/// The checked and unchecked looks are separate images, so the whole image is drawn.
		/// </summary>
		protected override void DrawGlyph(Graphics dc, Rectangle destRect, Image image, bool isRight)
		{
			if (image != null)
				dc.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
		}

		protected override void OnClick(EventArgs e)
		{
			// Checked before the Click handlers run, as a WinForms radio button is, so they read
			// the choice made; the CheckBox base's toggle after them is undone.
			CheckState = CheckState.Checked;
			base.OnClick(e);
			CheckState = CheckState.Checked;
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			UncheckSiblings();
		}

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			UncheckSiblings();
		}

		private void UncheckSiblings()
		{
			if (!Checked || Parent == null)
				return;
			foreach (Control control in Parent.Controls)
			{
				if (control != this && control is RadioButton radio)
					radio.Checked = false;
			}
		}
	}
}
