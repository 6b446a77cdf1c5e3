/*
 * Lays out a strip of child items. The collection adds or removes each item's control and asks for
 * a new layout, and OnLayout places the visible items left to right in list order, centred
 * vertically. Items without Stretch keep their width, and Stretch items share what is left after
 * fixed widths and gaps. Each item paints itself: its picture centred or else its text, with a
 * theme-coloured hover background for Button items.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Bar of items laid out from left to right: labels and picture buttons. Items with Stretch
	/// share the width the others leave.
	/// </summary>
	public class NavigationPanel : Control
	{
		public enum NavigationItemType
		{
			Button,
			Label,
			Text
		}

		/// <summary>
		/// One item of the bar: a label (its text) or a button (its picture, with a hover
		/// background).
		/// </summary>
		public class NavigationItem : Control
		{
			private readonly ToolTip toolTip = new ToolTip();
			private Image picture;
			private string toolTipText;
			private bool hover;

			public NavigationItem()
			{
				// Double-buffered user painting inside WM_PAINT avoids flicker, and ResizeRedraw
				// repaints on resize so a centred picture follows the new size; items never take
				// focus.
				SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.Selectable, false);
			}

			public NavigationItemType ItemType { get; set; }

			public bool Stretch { get; set; }

			public Image Picture
			{
				get { return picture; }
				set
				{
					picture = value;
					Invalidate();
				}
			}

			public string ToolTip
			{
				get { return toolTipText; }
				set
				{
					toolTipText = value;
					toolTip.SetToolTip(this, value);
				}
			}

			protected override void OnTextChanged(System.EventArgs e)
			{
				base.OnTextChanged(e);
				Invalidate();
			}

			protected override void OnMouseEnter(System.EventArgs e)
			{
				base.OnMouseEnter(e);
				hover = true;
				Invalidate();
			}

			protected override void OnMouseLeave(System.EventArgs e)
			{
				base.OnMouseLeave(e);
				hover = false;
				Invalidate();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				// Paints the parent's background so the item blends in; an item with no parent
				// uses its own background.
				Color back = Parent?.BackColor ?? BackColor;
				if (hover && ItemType == NavigationItemType.Button)
				{
					Color focused = ThemeStyle.TopMenuButton.BackColor.Focused;
					back = focused.IsEmpty ? SystemColors.ControlLight : focused;
				}
				e.Graphics.Clear(back);

				if (picture != null)
				{
					// The picture is drawn at its own size and centred, and one larger than the
					// item gets a negative offset and is clipped on both sides. Example: a 24-wide
					// picture in a 40-wide item is drawn at x 8.
					e.Graphics.DrawImage(picture, (Width - picture.Width) / 2, (Height - picture.Height) / 2, picture.Width, picture.Height);
				}
				else if (!string.IsNullOrEmpty(Text))
				{
					TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, back,
						TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
				}
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					toolTip.Dispose();
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// The items, in display order; adding or removing one adds or removes its control.
		/// </summary>
		public class NavigationItemCollection : Collection<NavigationItem>
		{
			private readonly NavigationPanel owner;

			internal NavigationItemCollection(NavigationPanel owner)
			{
				this.owner = owner;
			}

			protected override void InsertItem(int index, NavigationItem item)
			{
				base.InsertItem(index, item);
				owner.Controls.Add(item);
				owner.PerformLayout();
			}

			protected override void RemoveItem(int index)
			{
				// Removes the control before the list entry, while this[index] still returns the
				// item.
				owner.Controls.Remove(this[index]);
				base.RemoveItem(index);
				owner.PerformLayout();
			}
		}

		public NavigationPanel()
		{
			Items = new NavigationItemCollection(this);
		}

		public NavigationItemCollection Items { get; }

		public NavigationItem FocusedItem { get; set; }

		/// <summary>
		/// Extra pixels between items.
		/// </summary>
		public int LineInterval { get; set; }

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);

			int fixedWidth = 0;
			int stretched = 0;
			foreach (NavigationItem item in Items)
			{
				if (!item.Visible)
					continue;
				if (item.Stretch)
					stretched++;
				else
					fixedWidth += item.Width;
				// A gap is added for every visible item, the last one included. Example: width
				// 300, no padding, LineInterval 4, and items 50, Stretch, 70 give fixedWidth 132
				// and stretchWidth 168, placed at x 0, 54 and 226.
				fixedWidth += LineInterval;
			}

			int available = Width - Padding.Horizontal;
			// Max keeps stretch widths from going negative when fixed items overflow. The
			// remainder of the integer division is left empty at the right.
			int stretchWidth = stretched == 0 ? 0 : System.Math.Max(0, (available - fixedWidth) / stretched);
			int x = Padding.Left;
			foreach (NavigationItem item in Items)
			{
				if (!item.Visible)
					continue;
				int width = item.Stretch ? stretchWidth : item.Width;
				int height = System.Math.Min(item.Height, Height);
				item.SetBounds(x, (Height - height) / 2, width, height);
				x += width + LineInterval;
			}
		}
	}
}
