// Written new: the helpers that 040's PopupListBox (built in this library) calls and that the
// first commit does not hold: its host drop-down, its off-screen item buffer, its colours and the
// window messages it handles.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// The drop-down window that holds a popup list under a control.
	/// </summary>
	public class PopupHostWindow : ToolStripDropDown
	{
		public PopupHostWindow(Control content)
		{
			AutoSize = false;
			Padding = new Padding(1);
			Items.Add(new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (Items.Count > 0)
				Items[0].Size = new Size(Width - Padding.Horizontal, Height - Padding.Vertical);
		}
	}

	/// <summary>
	/// Off-screen buffer in which one list item is drawn before it is copied to the list.
	/// </summary>
	public class ComboBoxDraw : IDisposable
	{
		private Bitmap bitmap;
		private Graphics graphics;

		public ComboBoxDraw(int width, int height)
		{
			Resize(width, height);
		}

		public void Resize(int width, int height)
		{
			width = Math.Max(width, 1);
			height = Math.Max(height, 1);
			if (bitmap != null && bitmap.Width >= width && bitmap.Height >= height)
				return;
			Dispose();
			bitmap = new Bitmap(width, height);
			graphics = Graphics.FromImage(bitmap);
		}

		public void SetBackgroundColor(Color color)
		{
			graphics.Clear(color);
		}

		public Graphics GetDC()
		{
			return graphics;
		}

		public void RenderItem(Graphics target, Rectangle bounds)
		{
			target.DrawImage(bitmap, bounds, new Rectangle(Point.Empty, bounds.Size), GraphicsUnit.Pixel);
		}

		public void Dispose()
		{
			graphics?.Dispose();
			bitmap?.Dispose();
			graphics = null;
			bitmap = null;
		}
	}

	/// <summary>
	/// Colours of the popup list's items: normal, under the mouse, and selected.
	/// </summary>
	public class SpecializedColours
	{
		public class Colours
		{
			public Color Normal { get; set; }
			public Color Focused { get; set; }
			public Color Pressed { get; set; }
		}

		public static SpecializedColours Instance { get; } = new SpecializedColours();

		public Colours BackColor { get; } = new Colours { Normal = SystemColors.Window, Focused = Color.FromArgb(229, 241, 251), Pressed = Color.FromArgb(204, 228, 247) };

		public Colours BorderColor { get; } = new Colours { Normal = Color.Empty, Focused = Color.FromArgb(153, 209, 255), Pressed = Color.FromArgb(102, 167, 232) };
	}

	public static class Win32WindowMessages
	{
		public const int WM_PAINT = 0x000F;
		public const int WM_ERASEBKGND = 0x0014;
		public const int WM_SYSCOMMAND = 0x0112;
	}
}
