/*
 * Owner-drawn list box that paints each item as a status icon, a single line of text with an
 * optional bold middle part, and a text action button at the right edge. It raises ButtonClick
 * when the mouse is pressed and released over that button. Each row is painted into an off-screen
 * GraphicsBuffer and then copied to the screen. Mouse handlers track the row under the cursor as a
 * RowItem in FocusedItem, and its RowButton state drives hover colouring and the hand cursor.
 * WndProc intercepts paint, erase, border and scroll messages; it shares the paintDC,
 * isPrintClient and isScroll flags with OnDrawItem to clear the area below the last item and draw
 * a one-pixel frame.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.UI.Winforms.Helpers;
using PerfectIt.UI.Winforms.Themes;
using Color = System.Drawing.Color;
using Padding = System.Windows.Forms.Padding;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using WinAPI = TorvoTor.Controls.Utilities.WinAPI;

namespace PerfectIt.Word.TaskPaneUI
{
	public partial class AdvancedListBox : ListBox
	{
		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AdvancedListBox));
		/// <summary>
		/// Width of the button column, DPI-scaled in the constructor; it is reserved at the right
		/// of every row whether or not the row shows a button.
		/// </summary>
		private  readonly int buttonWidth;
		private  readonly int itemHeight;
		private readonly int interval;
		/// <summary>
		/// Off-screen buffer that every item is drawn into; OnDrawItem resizes it to the current
		/// item before each use.
		/// </summary>
		private GraphicsBuffer graphics = null;
		/// <summary>
		/// Set only while WndProc handles WM_PAINT; each drawn item excludes its own bounds from
		/// it, so the final Clear paints only the uncovered area.
		/// </summary>
		private Graphics paintDC = null;
		private Font buttonFont = null;
		private bool isPrintClient;
		/// <summary>
		/// Starts true, which disables the WM_PAINT clearing path until a WM_VSCROLL arrives with a
		/// scroll code other than 5.
		/// </summary>
		private bool isScroll;
		private RowItem focusedItem = null;
		internal event Action<object, ListBoxButtonEventArgs> ButtonClick = null;
		protected override Padding DefaultMargin { get; }

		protected Font ButtonFont
		{
			get
			{
				return buttonFont;
			}
			// The setter disposes the previous font, so the property owns whatever font is
			// assigned to it; assigning null releases it.
			set
			{
				if (buttonFont != null)
					buttonFont.Dispose();
				buttonFont = value;
			}
		}

		internal RowItem FocusedItem
		{
			get
			{
				return focusedItem;
			}
			// RowItem instances are created fresh by GetRowItem, so the comparison is by
			// reference; a new RowItem for the same row still counts as a change and repaints the
			// control.
			set
			{
				if (focusedItem != value)
				{
					if (focusedItem != null)
						Invalidate();
					focusedItem = value;
					if (focusedItem != null)
						Invalidate();
				}
			}
		}
		
		public AdvancedListBox()
		{
			logger.TraceEnter(".ctor()", null, null, null);
			var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			this.buttonWidth = Utils.GetDPISize(40);
			this.itemHeight = Utils.GetDPISize(30);
			this.interval = Utils.GetDPISize(6);
			this.isScroll = true;
			this.DefaultMargin = new Padding(10, 0, 6, 0);
			try
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);

				// The buffer starts at the current control width and is resized per item in
				// OnDrawItem, so this size is only initial.
				this.graphics = new GraphicsBuffer(this.Width, itemHeight);
				this.BorderStyle = BorderStyle.None;
				this.BackColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskList.BackColor.Normal, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.BackColor);
			}
			catch (Exception err)
			{
				logger.TraceLeave(".ctor()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "$exception" }, new object[] { err });
				throw;
			}
			logger.TraceLeave(".ctor()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		protected override void Dispose(bool disposing)
		{
			graphics?.Reset();
			graphics = null;
			// Goes through the property so the current button font is disposed.
			ButtonFont = null;
			base.Dispose(disposing);
		}


		public bool IsEmpty()
		{
			logger.TraceEnter("IsEmpty()", null, null, null);
			var startTimestamp = System.Diagnostics.Stopwatch.GetTimestamp();
			bool ret;
			try
			{
				ret = this.Items.Count <= 0;
			}
			catch (Exception err)
			{
				logger.TraceLeave("IsEmpty()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { "$exception" }, new object[] { err });
				throw;
			}
			logger.TraceLeave("IsEmpty()", null, startTimestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { ret });
			return ret;
		}

		/// <summary>
		/// Returns a new RowItem for the row under pt, or null when the point lies below the last
		/// item or outside any row; the row's button is enabled only when the item is an ErrorItem
		/// whose ShowButton is true.
		/// </summary>
		private  RowItem GetRowItem(Point pt)
		{
			int index = this.IndexFromPoint(pt);
			if (index >= 0 && index < this.Items.Count)
			{
				var rect = this.GetItemRectangle(index);
				if (rect.Contains(pt)) //just the same with (rect.top <= pt.y <= rect.bottom) here
					return new RowItem(this, rect, index, (Items[index] as ErrorItem)?.ShowButton == true);
			}
			return null;
		}

		/// <summary>
		/// The button sits flush against the right margin, for example an item right edge of 300
		/// with buttonWidth 40 and right margin 6 gives x 254 and width 40, full row height.
		/// </summary>
		private Rectangle GetButtonRect(Rectangle itemRect)
		{
			return new Rectangle(itemRect.Right - this.buttonWidth - this.Margin.Right, itemRect.Top, this.buttonWidth, itemRect.Height);
		}


		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Button labels use the list font enlarged by 0.75 points; the property setter
			// disposes the previous button font.
			this.ButtonFont = new Font(this.Font.FontFamily, this.Font.Size + 0.75f);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Rendering into a buffer sized to the item and then copying it in one step avoids
			// partly painted rows.
			graphics.Resize(e.Bounds.Width, e.Bounds.Height);
			graphics.Clear(BackColor);
			Graphics dc = null;
			try {
				dc = graphics.Context;
			}catch { }
			// If the buffer context cannot be obtained the item is skipped rather than drawn
			// directly.
			if (dc == null)
				return;
			var bounds = new Rectangle(Point.Empty, e.Bounds.Size);
			var e1 = new DrawItemEventArgs(dc, e.Font, bounds, e.Index, e.State, e.ForeColor, e.BackColor);
			DoDrawItem(e1);
			// During the custom WM_PAINT path this removes the row from the clip, so only space
			// not covered by rows is cleared afterwards.
			paintDC?.ExcludeClip(e.Bounds);
			graphics.Render(e.Graphics, e.Bounds);
		}

		private void DoDrawItem(DrawItemEventArgs e)
		{
			if (e.Index == -1 || Items.Count <= 0)
				return;

			ListBox listBox = this;
			// The hard cast throws for any entry that is not an ErrorItem; only null entries are
			// skipped.
			var errorItem = (ErrorItem)Items[e.Index];
			if (errorItem == null)
				return;

			//绘制背景色
			bool isSelected = (e.State & DrawItemState.Selected) > 0;
			Color backColor = BackColor;
			if (isSelected)
				backColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Selected, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.FocusedColor);
			else if (FocusedItem != null && FocusedItem.Index == e.Index)
				backColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseMoveBackColor);
			// The background is filled only for selected or hovered rows; otherwise the buffer's
			// BackColor fill from OnDrawItem stays.
			DrawItemBackground(e);

			// Red and Amber share the same image; any other light yields no icon, leaving srcRect
			// empty so the text starts at margin plus interval.
			Image light = errorItem.Light switch 
			{
				TrafficLight.Red => AddinDPIImages.FoundMistake.GetImage(Utils.DPI),
				TrafficLight.Amber => AddinDPIImages.FoundMistake.GetImage(Utils.DPI),
				TrafficLight.Green => AddinDPIImages.FixedMistake.GetImage(Utils.DPI),
				_ => null
			};
			var srcRect = Rectangle.Empty;
			if (light != null)
			{
				srcRect = new Rectangle(0, 0, light.Width, light.Height);
				var destRect = new Rectangle(e.Bounds.Left + this.Margin.Left, e.Bounds.Top + (e.Bounds.Height - srcRect.Height) / 2, srcRect.Width, srcRect.Height);
				e.Graphics.DrawImage(light, destRect, srcRect, GraphicsUnit.Pixel);
			}

			var left = e.Bounds.Left + srcRect.Width + this.Margin.Left + this.interval;
			var top = e.Bounds.Top;
			// Text area excludes margins, icon, two intervals and the button column, e.g. width
			// 300, margins 10 and 6, icon 16, interval 6, button 40 gives 300 - 16 - 16 - 12 - 40
			// = 216, starting at x 32.
			var width = e.Bounds.Width - this.Margin.Horizontal - srcRect.Width - this.interval * 2 - this.buttonWidth;
			var height = e.Bounds.Height;
			var showBoundRect = new Rectangle(left, top, width, height);
			var showText = errorItem.ShowText;
			var boldText = errorItem.BoldText;
			var endText = errorItem.EndText;
			var boldFont = new Font(listBox.Font, FontStyle.Bold);

			// The truncation estimate lets text run into the button column width as well, and the
			// final draw then clips to showBoundRect with WordEllipsis.
			var lineWidth = width + this.buttonWidth;
			var textStringFormat = StringFormat.GenericTypographic;
			textStringFormat.LineAlignment = StringAlignment.Center;
			textStringFormat.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;

			if (string.IsNullOrEmpty(boldText))
			{
				var measSize = TextRenderer.MeasureText(e.Graphics, showText, listBox.Font);
				// Characters are cut in proportion to the overflow, e.g. 300 px measured against
				// 200 px gives factor 1.5, so a 60-character text keeps 40, minus 3 leaves 37,
				// then cuts back to the last space if it lies past index 10 and appends an
				// ellipsis.
				if (measSize.Width > lineWidth)
				{
					var measuredWidth = (double)measSize.Width;
					var factor = measuredWidth / lineWidth;
					var length = showText.Length;
					var realLength = length / factor;
					int displayLength = (int)realLength;
					showText = showText.Substring(0, Math.Max(0, displayLength - 3));
					var lastSpaceIndex = showText.LastIndexOf(' ');
					if (lastSpaceIndex > 10)
					{
						showText = showText.Substring(0, lastSpaceIndex) + "…";
					}
				}
			}
			else
			{
				var showTextSize = TextRenderer.MeasureText(e.Graphics, showText + endText, listBox.Font);
				var boldTextSize = TextRenderer.MeasureText(e.Graphics, boldText, boldFont);
				if (showTextSize.Width + boldTextSize.Width > lineWidth)
				{
					var measuredWidth = (double)(showTextSize.Width + boldTextSize.Width);
					var factor = measuredWidth / lineWidth;
					var length = showText.Length + boldText.Length + endText.Length;
					var realLength = length / factor;
					var displayLength = (int)realLength;
					// The cut falls inside endText, e.g. lengths 20, 10 and 30 with displayLength
					// 40 leave 10 end characters, minus 3 leaves 7; the text then ends at its last
					// space plus an ellipsis, or becomes a lone ellipsis if it has no space and is
					// shorter than 6.
					if (showText.Length + boldText.Length < displayLength && showText.Length + boldText.Length + endText.Length > displayLength)
					{
						var showTextLen = showText.Length + boldText.Length;
						var showEndTextLen = displayLength - showTextLen;
						if (showEndTextLen > 4)
						{
							showEndTextLen = showEndTextLen - 3;
							endText = endText.Substring(0, showEndTextLen);
							var lastSpaceIndex = endText.LastIndexOf(' ');
							if (lastSpaceIndex > -1)
							{
								endText = endText.Substring(0, lastSpaceIndex) + "…";
							}
							else if (endText.Length < 6)
								endText = "…";
						}
						else
							endText = string.Empty;
					}
					else if (showText.Length + boldText.Length > displayLength)
					{
						endText = string.Empty;
						var showTextKeepLength = displayLength - boldText.Length;
						if (showTextKeepLength > 4)
						{
							showTextKeepLength = showTextKeepLength - 3;
							showText = showText.Substring(showText.Length - showTextKeepLength, showTextKeepLength);
						}
						else
							showText = string.Empty;
					}
				}
			}
			// The text colour is re-read from the theme on every item draw, so theme changes take
			// effect on the next repaint.
			this.ForeColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskList.TextColor.Normal, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.ForeColor);
			Brush brush = new SolidBrush(this.ForeColor);
			var colorval = brush is SolidBrush ? (brush as SolidBrush).Color : SystemColors.HighlightText;
			TextRenderer.DrawText(e.Graphics, showText, listBox.Font, showBoundRect, colorval, backColor,
				TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
			if (!string.IsNullOrEmpty(boldText))
			{
				// The already drawn plain text is measured with the same flags so the bold part
				// starts right after it.
				var showTextSize = TextRenderer.MeasureText(e.Graphics, showText, listBox.Font, e.Bounds.Size,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
				var boldTextSize = TextRenderer.MeasureText(e.Graphics, boldText, boldFont, e.Bounds.Size,
					TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
				left += showTextSize.Width;
				var rect4 = new Rectangle(left, top, boldTextSize.Width, height);
				// The bold segment is trimmed so it never extends past the right edge of the text
				// area; if nothing is left, the bold and end texts are both skipped.
				if (rect4.Right > showBoundRect.Right)
					rect4.Width = rect4.Width - rect4.Right + showBoundRect.Right;
				if (rect4.Width > 0)
				{
					TextRenderer.DrawText(e.Graphics, boldText, boldFont, rect4, colorval, backColor,
						TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
					left += boldTextSize.Width;
					rect4 = new Rectangle(left, top, showBoundRect.Right - left, height);
					if (!string.IsNullOrEmpty(endText) && rect4.Width > 0)
						TextRenderer.DrawText(e.Graphics, endText, listBox.Font, rect4, colorval, backColor,
							TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis | TextFormatFlags.NoPadding);
				}
			}
			DrawButton(errorItem, e, backColor);
		}

		private void DoButtonClick(RowItem rowItem)
		{
			// The index is checked again because the item list may have changed since the RowItem
			// was created.
			if (rowItem.Index < 0 || !(rowItem.Index < Items.Count))
				return;
			var args = new ListBoxButtonEventArgs() { Index = rowItem.Index, Item = Items[rowItem.Index] as ErrorItem };
			ButtonClick?.Invoke(this, args);
		}

		private void DrawButton(ErrorItem errorItem, DrawItemEventArgs e, Color bkColor)
		{
			if (errorItem.ShowButton == false)
				return;

			var dc = e.Graphics;
			var txtColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskButton.TextColor.Normal, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.ButtonFrontColor);
			string butText;
			// Task and Report items always show Go and Run; other items pick their label from the
			// traffic light, and a Red light returns without drawing a button.
			if (errorItem.ErrorType == ErrorType.Task)
				butText = "Go";
			else if (errorItem.ErrorType == ErrorType.Report)
				butText = "Run";
			else
			{
				switch (errorItem.Light)
				{
					case TrafficLight.Amber:
						butText = "Fix";
						break;
					case TrafficLight.Green:
						butText = "Undo";
						txtColor = ColorHelper.ChooseColor(ColorResource.Grey, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseOutBackColor);
						break;
					case TrafficLight.White:
						butText = "Go";
						break;
					default:
						return;
				}
			}

			// A disabled list overrides every other colour; otherwise the button lightens only
			// while its own row is focused and the button is hovered.
			if (!this.Enabled)
				txtColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.SimpleButton.TextColor.Disabled, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseOutBackColor);
			else if (FocusedItem != null && FocusedItem.Index == e.Index && FocusedItem.ActionButton.State == ControlState.Hover)
				txtColor = ControlPaint.Light(txtColor, 0.6f);

			var font = this.ButtonFont ?? e.Font;
			if (!string.IsNullOrEmpty(butText))
			{
				var rect = this.GetButtonRect(e.Bounds);
				rect.Height -= (int)Math.Round(font.GetHeight() - this.Font.GetHeight());
				TextRenderer.DrawText(dc, butText, font, this.GetButtonRect(e.Bounds), txtColor, bkColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
			}
		}

		private void DrawBorder(Graphics dc)
		{
			var pen = new Pen(ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskList.BorderColor.Normal, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseOutBackColor));
			dc.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
			pen.Dispose();
		}

		private void DrawItemBackground(DrawItemEventArgs e)
		{
			// Each brush colour is chosen by state; a plain row gets no fill, only the left strip.
			SolidBrush brush = new SolidBrush(ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseMoveBackColor));
			bool isSelected = (e.State & DrawItemState.Selected) > 0;
			if (isSelected)
			{
				brush.Color = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Selected, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.FocusedColor);
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			else if (FocusedItem != null && FocusedItem.Index == e.Index)
			{
				brush.Color = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseMoveBackColor);
				e.Graphics.FillRectangle(brush, e.Bounds);
			}

			// The thin strip at the left of every row is deep blue when selected and light blue
			// otherwise.
			brush.Color = isSelected ? ColorHelper.ChooseColor(ColorResource.DeepBlue, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.ButtonFrontColor) : ColorHelper.ChooseColor(ColorResource.LightBlue, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.MouseMoveBackColor);
			Rectangle leftColorRect = new Rectangle(e.Bounds.Left, e.Bounds.Top, Utils.GetDPISize(3), e.Bounds.Height);
			e.Graphics.FillRectangle(brush, leftColorRect);
			brush.Dispose();
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			// MeasureItem is raised only in variable-height owner-draw mode; there every row gets
			// the same DPI-scaled height.
			e.ItemHeight = itemHeight;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (FocusedItem == null)
			{
				FocusedItem = GetRowItem(e.Location);
			}
			else if (!FocusedItem.Contains(e.Location))
			{
				SetActionButtonState(FocusedItem, e);
				FocusedItem = GetRowItem(e.Location);
			}
			if (FocusedItem != null)
			{
				// Passing the current state keeps Pressed or Hover while the cursor stays inside
				// the button and drops to Normal once it leaves; a fresh button gets Hover from
				// OnMouseHover or OnMouseUp.
				SetActionButtonState(FocusedItem, e, FocusedItem.ActionButton.State);
			}
		}

		private void SetActionButtonState(RowItem item, MouseEventArgs e, ControlState state = ControlState.Hover)
		{
			if (item == null)
				return;
			// Contains is false for disabled buttons, so rows without a button always stay Normal.
			var contains = item.ActionButton.Contains(e.Location);
			item.ActionButton.State = contains ? state : ControlState.Normal;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (FocusedItem != null && FocusedItem.ActionButton.Contains(e.Location))
				FocusedItem.ActionButton.State = ControlState.Pressed;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// A click needs both press and release inside the same focused button; releasing
			// elsewhere does nothing.
			if (FocusedItem != null
				&& FocusedItem.ActionButton.Contains(e.Location)
				&& FocusedItem.ActionButton.State == ControlState.Pressed)
			{
				DoButtonClick(FocusedItem);
				// Checked again because FocusedItem may be null once the ButtonClick handlers have
				// run.
				if (FocusedItem != null)
					FocusedItem.ActionButton.State = ControlState.Hover;
			}
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			var pt = PointToClient(Control.MousePosition);
			// A new RowItem is always created here, so its button starts at Normal before being
			// set from the real cursor position.
			FocusedItem = GetRowItem(pt);
			if (FocusedItem != null)
			{
				var contains = FocusedItem.ActionButton.Contains(pt);
				FocusedItem.ActionButton.State = contains ? ControlState.Hover : ControlState.Normal;
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			FocusedItem = null;
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 0x20) // WM_SETCURSOR = 0x20
			{
				var pt = PointToClient(Control.MousePosition);
				if (FocusedItem != null && FocusedItem.ActionButton.Contains(pt))
				{
					// Returning 1 tells Windows the cursor is set, so base handling does not
					// restore the default arrow over the button.
					WinAPI.SetCursor(FocusedItem.ActionButton.Cursor.Handle);
					m.Result = new IntPtr(1);
					return;
				}
			}
			else if (m.Msg == 0x0F) //WM_PAINT = 0x0F
			{
				// Items draw while base handles WM_PAINT, each excluding itself from paintDC, and
				// the Clear then fills only the leftover area below the rows.
				if (!isPrintClient && !isScroll)
				{
					paintDC = CreateGraphics();
					base.WndProc(ref m);
					paintDC.Clear(BackColor);
					paintDC.Dispose();
					paintDC = null;
					return;
				}
			}
			else if (m.Msg == 0x85) //WM_NCPAINT = 0x85
			{
				// Draws the one-pixel frame into the non-client strip created by the WM_NCCALCSIZE
				// branch, then continues to base handling.
				if (BorderStyle == BorderStyle.None)
				{
					IntPtr dc = WinAPI.GetWindowDC(Handle);
					using (var graphics = Graphics.FromHdc(dc))
					{
						DrawBorder(graphics);
					}
					WinAPI.ReleaseDC(Handle, dc);
				}
			}
			else if (m.Msg == 0x115) //WM_VSCROLL = 0x115
			{
				long scrollCode = m.WParam.ToInt64() & 0xFFFFL;
				// isScroll is true only for scroll code 5 and false for every other code, so only
				// that code keeps the WM_PAINT path disabled.
				isScroll = scrollCode == 5L;
			}
			else if (m.Msg == 0x317 || m.Msg == 0x318) //WM_PRINT = 0x317, WM_PRINTCLIENT = 0x318
			{
				// The flag is held only while base handles the print message, so paint and erase
				// messages raised inside it take the normal path.
				isPrintClient = true;
				base.WndProc(ref m);
				isPrintClient = false;
				return;
			}
			else if (m.Msg == 0x14) //WM_ERASEBKGND = 0x14
			{
				// With items present only the area below the last row is cleared, and returning 1
				// marks the background as erased so rows are not wiped before being drawn; an
				// empty list falls through to base erasing.
				if (!isPrintClient && Items.Count > 0)
				{
					var lastRect = GetItemRectangle(Items.Count - 1);
					if (lastRect.Bottom < Bottom)
					{
						using (Graphics graphics = Graphics.FromHdc(m.WParam))
						{
							graphics.ExcludeClip(Rectangle.FromLTRB(0, 0, Right, lastRect.Bottom));
							graphics.Clear(BackColor);
						}
					}
					m.Result = new IntPtr(1);
					return;
				}
			}
			else if (m.Msg == 0x83 && BorderStyle == BorderStyle.None //WM_NCCALCSIZE = 0x83
				&& m.WParam.ToInt32() > 0)
			{
				base.WndProc(ref m);
				// When wParam is nonzero, lParam points to NCCALCSIZE_PARAMS; shrinking the first
				// rectangle by one pixel on each side leaves the frame that WM_NCPAINT draws.
				var param = (WinAPI.NCCALCSIZE_PARAMS)System.Runtime.InteropServices.Marshal.PtrToStructure(m.LParam, typeof(WinAPI.NCCALCSIZE_PARAMS));
				int borderWidth = 1;
				param.rect0.Left += borderWidth;
				param.rect0.Top += borderWidth;
				param.rect0.Right -= borderWidth;
				param.rect0.Bottom -= borderWidth;
				System.Runtime.InteropServices.Marshal.StructureToPtr(param, m.LParam, false);
				return;
			}
			if (m.Msg == Utils.CM_OfficeThemeChanged)
			{
				this.Invalidate();
				// Re-reads the themed background after an Office theme change; the message still
				// continues to base handling.
				this.BackColor = ColorHelper.ChooseColor(TorvoTor.Controls.ThemeStyle.TaskList.BackColor.Normal, TorvoTor.PerfectIt.UI.Winforms.Enums.ColorSettingType.BackColor);
			}
			base.WndProc(ref m);
		}
		/// <summary>
		/// Snapshot of one row's index and bounds plus its button; a new instance is built on each
		/// hit test.
		/// </summary>
		internal class RowItem
		{
			public int Index { get; }
			public Rectangle Bounds { get; }
			internal RowButton ActionButton { get; }
			public RowItem(AdvancedListBox owner, Rectangle bounds, int index, bool enableButton)
			{
				this.Index = index;
				this.Bounds = bounds;
				this.ActionButton = new RowButton(owner, owner.GetButtonRect(this.Bounds), enableButton);
			}

			public bool Contains(Point pt)
			{
				return this.Bounds.Contains(pt);
			}
		}

		internal class RowButton
		{
			ControlState state = ControlState.Normal;
			private readonly AdvancedListBox owner;
			public Rectangle Bounds { get; }
			public bool Enabled { get; }
			public Cursor Cursor { get; set; }
			public ControlState State
			{
				get
				{
					return state;
				}
				set
				{
					// Disabled buttons ignore state changes, and any real change repaints the
					// whole owner list.
					if (state != value && Enabled)
					{
						state = value;
						owner.Invalidate();
					}
				}
			}

			public RowButton(AdvancedListBox owner, Rectangle bounds, bool enabled)
			{
				this.owner = owner;
				this.Bounds = bounds;
				this.Enabled = enabled;
				this.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);
			}

			public bool Contains(Point pt) => Enabled && Bounds.Contains(pt);
		}
	}
}
