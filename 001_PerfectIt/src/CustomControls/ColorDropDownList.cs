using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using LanguageExt;
using PerfectIt.Shared;
using static LanguageExt.Prelude;

namespace PerfectIt.CustomControls
{
	public partial class ColorDropDownList : CustomControl
	{
		#region Private fields

		PopupListBox listBox;
		readonly Pen colorRectangleOutlinePen;
		IntPtr thisHandle;
		string prevText;
		uint msgID;
		readonly Map<string, Color> colorMap;
		bool expanded;

		#endregion Private fields

		#region Public constructor

		public ColorDropDownList()
		{
			listBox = null;
			colorRectangleOutlinePen = new Pen(Color.Black, 1);
			thisHandle = IntPtr.Zero;
			prevText = null;
			// Private window message number used to signal popup closure back to this control's
			// own handle.
			msgID = 1221;
			colorMap = new Map<string, Color>(
				List(("Off", Color.Empty),
				    ("Black", Color.Black),
				    ("Blue", Color.Blue),
				    ("Turquoise", Color.Turquoise),
				    ("Bright green", Color.LawnGreen),
				    ("Pink", Color.Pink),
				    ("Red", Color.Red),
				    ("Yellow", Color.Yellow),
				    ("White", Color.White),
				    ("Dark blue", Color.DarkBlue),
				    ("Teal", Color.Teal),
				    ("Green", Color.Green),
				    ("Violet", Color.Purple),
				    ("Dark red", Color.DarkRed),
				    ("Dark yellow", Color.Olive),
				    ("Grey 50", Color.Gray),
				    ("Grey 25", Color.LightGray),
				    ("All highlights", Color.FromKnownColor(KnownColor.ActiveBorder))));
			SelectedIndexChanged = null;
			expanded = false;
			// from CustomControl base class
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			listBox = new PopupListBox();
			listBox.SelectedIndexChanged += new EventHandler(ListBox_SelectedIndexChanged);
			listBox.PopupWindow.Opened += new EventHandler(Popup_Opened);
			listBox.PopupWindow.Closed += new ToolStripDropDownClosedEventHandler(Popup_Closed);
			listBox.DrawItem += ListBox_DrawItem;
		}

		#endregion Public constructor

		#region Public properties

		public event EventHandler SelectedIndexChanged;

		public ListBox.ObjectCollection Items => listBox.Items;

		public object SelectedItem => listBox.SelectedItem;

		public string Text
		{
			get
			{
				return listBox?.Text;
			}
			set
			{
				if (listBox != null && value != listBox.Text)
				{
					listBox.Text = value;
					// SelectedIndexChanged is called when listBox.Text is set,
					//  so only need to raise the event to for the UI if it has found a matching index
					if (listBox.SelectedIndex >= 0)
						SelectedIndexChanged?.Invoke(this, new EventArgs());
				}
			}
		}

		#endregion Public properties

		#region Event handlers

		/// <summary>
		/// Draws an entry as a swatch of its colour (outlined, empty for "Off") followed by its name.
		/// </summary>
		private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0)
				return;
			e.DrawBackground();
			string text = listBox.Items[e.Index].ToString();
			var swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Height - 4, e.Bounds.Height - 4);
			colorMap.Find(text).IfSome(color =>
			{
				if (color != Color.Empty)
					using (var brush = CreateBrush(color))
						e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(colorRectangleOutlinePen, swatch);
			});
			TextRenderer.DrawText(e.Graphics, text, e.Font, new Point(swatch.Right + 4, e.Bounds.Top), e.ForeColor);
			e.DrawFocusRectangle();
		}

		private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Invalidate(false);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			// give the list the control's font
			listBox.Font = new Font(Font, Font.Style);
		}

		private void Popup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			// listBox popup window has closed
			// use Post instead of Send to avoid blocking scenarios
			// parameter value of 1 indicates Popup_Closed event
			WinAPI.PostMessage(thisHandle, msgID, new IntPtr(1), IntPtr.Zero);

			// Only a click on an item counts as a choice; every other close reason (Escape, focus
			// loss) restores the text captured when the popup opened.
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
				SelectedIndexChanged?.Invoke(this, new EventArgs());
			else
				// user has escaped from dropdown
				Text = prevText;

			// ensure that control still has focus even if escape
			Focus();
		}

		private void Popup_Opened(object sender, EventArgs e)
		{
			// prevText is needed if user makes changes in the list, but then presses escape
			//  restore Text property to prevText in that case
			prevText = Text;
			// focus shifts to the list when the popup window appears
			// this ensures that keyboard mouse wheel moves up and down the dropdown list
			listBox.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			// Items belong to the list box, so they are cleared before the base class disposes the
			// control.
			Items.Clear();
			base.Dispose(disposing);
		}

		#endregion Event handlers

		#region Internal properties

		internal bool Expanded
		{
			get
			{
				return expanded;
			}
			set
			{
				if (expanded != value)
				{
					expanded = value;
					Invalidate(false);
				}
			}
		}

		public override ControlState State
		{
			// called on paint and when state is updated
			get
			{
				// While the popup is open the control paints as focused, whatever the base state
				// is.
				return (Expanded ? ControlState.Focus : base.State);
			}
			set
			{
				base.State = value;
			}
		}

		#endregion Internal properties

		#region Internal methods

		void DoPopup()
		{
			// An empty list never opens, so Expanded stays false and no popup appears.
			if (Items != null && Items.Count > 0)
			{
				listBox.Show(this);
				Expanded = true;
			}
		}

		#endregion Internal methods

		#region Overridden members

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Cached so Popup_Closed can post to this control without reading Handle, which could
			// create a handle at that point.
			thisHandle = Handle;
		}

		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so that the private msgID message is seen here only
			// after normal processing; any other WParam value leaves Expanded unchanged.
			base.WndProc(ref m);
			// this Windows WndProc is being invoked by listBox popup Closed event
			if (m.Msg == msgID)
			{
				// parameter value of 1 indicates Popup_Closed event
				if (m.WParam.ToInt32() == 1)
					Expanded = false;
			}
		}

		static Brush CreateBrush(Color color)
		{
			Brush br;
			// The "All highlights" entry maps to this same known colour, so it is drawn with the
			// texture image instead of a solid fill.
			if (color == System.Drawing.Color.FromKnownColor(KnownColor.ActiveBorder))
			{
				Bitmap texBmp = AddinImages.allcolors;
				br = new TextureBrush(texBmp);
			}
			else
			{
				br = new SolidBrush(color);
			}
			return br;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			// A click while the list is already open does not reopen it; Expanded stays true until
			// the posted close message arrives.
			if (!Expanded)
				DoPopup();
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Return)
				DoPopup();
		}

		protected override void UpdateDPI()
		{
			base.UpdateDPI();
			// The cached arrow image is reset so that it is rebuilt at the new DPI.
			DpiImages.ArrowCombo.Reset();
		}

		#endregion Overridden members
	}
}
