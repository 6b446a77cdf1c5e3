// Written new: the off-screen buffer that the Word task pane's AdvancedListBox (001) draws its rows
// into; the first commit calls it here and does not hold it.
using System;
using System.Drawing;

namespace TorvoTor.Controls.Utilities
{
	/// <summary>
	/// Off-screen buffer in which one list row is drawn before it is copied to the screen.
	/// </summary>
	public class GraphicsBuffer : IDisposable
	{
		private Bitmap bitmap;
		private Graphics context;

		public GraphicsBuffer(int width, int height)
		{
			Resize(width, height);
		}

		/// <summary>The drawing surface of the buffer.</summary>
		public Graphics Context => context;

		public void Resize(int width, int height)
		{
			width = Math.Max(width, 1);
			height = Math.Max(height, 1);
			if (bitmap != null && bitmap.Width >= width && bitmap.Height >= height)
				return;
			Reset();
			bitmap = new Bitmap(width, height);
			context = Graphics.FromImage(bitmap);
		}

		public void Clear(Color color)
		{
			context.Clear(color);
		}

		/// <summary>Copies the drawn part of the buffer to <paramref name="bounds"/> on the target.</summary>
		public void Render(Graphics target, Rectangle bounds)
		{
			target.DrawImage(bitmap, bounds, new Rectangle(Point.Empty, bounds.Size), GraphicsUnit.Pixel);
		}

		public void Reset()
		{
			context?.Dispose();
			bitmap?.Dispose();
			context = null;
			bitmap = null;
		}

		public void Dispose()
		{
			Reset();
		}
	}
}
