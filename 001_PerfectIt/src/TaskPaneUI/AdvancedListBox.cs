/*
 * Draws an owner-drawn list of error rows, each with a traffic-light icon, text that may contain a
 * bold middle segment, and a clickable caption button in a right-hand column. Each row is rendered
 * into an off-screen buffer and then copied to the screen. WndProc changes the paint, erase and
 * non-client messages so that only the gaps around rows are cleared and a one-pixel border is
 * drawn. Mouse handlers keep a HotTrackInfo for the row under the pointer, and its ButtonInfo
 * moves between Normal, Hover and Click. Releasing the mouse on a pressed button raises
 * ButtonClick with the row index and item.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.DataTypes;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
	/// <summary>
	/// Items are expected to be ErrorItem instances: DrawItem_ casts each item directly, while hot
	/// tracking tolerates other types by giving them no button.
	/// </summary>
	public class AdvancedListBox : ListBox
	{
		public AdvancedListBox()
		{
			logger.TraceEnter(ParseErrorsTest.xx(-14838362), null, null, null);
			long timestamp = Stopwatch.GetTimestamp();
			// Sizes are scaled once for the current DPI: numSizeNormal is the button column width,
			// numSizeFocused the height of every row, and numImageMargin the gap after the icon.
			this.numSizeNormal = TorvoTor.Controls.Utilities.Utils.GetDPISize(40);
			this.numSizeFocused = TorvoTor.Controls.Utilities.Utils.GetDPISize(30);
			this.numImageMargin = TorvoTor.Controls.Utilities.Utils.GetDPISize(6);
			// wmPaint starts true, so WM_PAINT goes to default handling until a WM_VSCROLL message
			// sets it.
			this.wmPaint = true;
			try
			{
				this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				// The buffer starts at the control width and one row's height; OnDrawItem resizes
				// it to each row's bounds before drawing.
				this.frameBuffer = new TorvoTor.Controls.Utilities.GraphicsBuffer(base.Width, this.numSizeFocused);
				base.BorderStyle = BorderStyle.None;
			}
			catch (Exception ex)
			{
				// On failure the exception is traced and rethrown, so construction still fails for
				// the caller.
				logger.TraceLeave(ParseErrorsTest.xx(-14838362), null, timestamp, Stopwatch.GetTimestamp(), new string[] { ParseErrorsTest.xx(-14842235) }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(ParseErrorsTest.xx(-14838362), null, timestamp, Stopwatch.GetTimestamp(), null, null);
		}

		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AdvancedListBox));

		/// <summary>
		/// Subscribes without a lock: Delegate.Combine builds a new invocation list, and
		/// CompareExchange stores it only if ButtonClick still holds the list that was read;
		/// otherwise the loop retries with the value another thread stored.
		/// </summary>
		internal void add_ButtonClick(Action<object, ListBoxButtonEventArgs> value)
		{
			Action<object, ListBoxButtonEventArgs> action = this.ButtonClick;
			while (true)
			{
				Action<object, ListBoxButtonEventArgs> action2 = action;
				Action<object, ListBoxButtonEventArgs> value2 = (Action<object, ListBoxButtonEventArgs>)Delegate.Combine(action2, value);
				action = Interlocked.CompareExchange<Action<object, ListBoxButtonEventArgs>>(ref this.ButtonClick, value2, action2);
				if (action == action2)
				{
					break;
				}
			}
		}

		/// <summary>
		/// Uses the same retry loop with Delegate.Remove; removing a handler that is not subscribed
		/// leaves the list as it was and exits after one exchange.
		/// </summary>
		internal void remove_ButtonClick(Action<object, ListBoxButtonEventArgs> value)
		{
			Action<object, ListBoxButtonEventArgs> action = this.ButtonClick;
			while (true)
			{
				Action<object, ListBoxButtonEventArgs> action2 = action;
				Action<object, ListBoxButtonEventArgs> value2 = (Action<object, ListBoxButtonEventArgs>)Delegate.Remove(action2, value);
				action = Interlocked.CompareExchange<Action<object, ListBoxButtonEventArgs>>(ref this.ButtonClick, value2, action2);
				if (action == action2)
				{
					break;
				}
			}
		}

		internal AdvancedListBox.HotTrackInfo get_hotTrackInfo()
		{
			return this.hotTrackInfo;
		}

		/// <summary>
		/// Invalidates the control when the old or new value is non-null, so both the row losing
		/// hover and the row gaining it repaint; assigning the same instance, or null over null,
		/// repaints nothing.
		/// </summary>
		internal void set_hotTrackInfo(AdvancedListBox.HotTrackInfo value)
		{
			if (this.hotTrackInfo != value)
			{
				if (this.hotTrackInfo != null)
				{
					base.Invalidate();
				}
				this.hotTrackInfo = value;
				if (this.hotTrackInfo != null)
				{
					base.Invalidate();
				}
			}
		}

		/// <summary>
		/// The buffer is reset, and assigning null through ButtonFont disposes the current button
		/// font, before the base control is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			TorvoTor.Controls.Utilities.GraphicsBuffer graphicsBuffer = this.frameBuffer;
			if (graphicsBuffer != null)
			{
				graphicsBuffer.Reset();
			}
			this.frameBuffer = null;
			this.ButtonFont = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Margin falls back to this value, so Margin.Left 10 and Margin.Right 6 drive the icon
		/// offset, text width and button position unless Margin is set explicitly.
		/// </summary>
		protected override Padding DefaultMargin
		{
			get
			{
				return this.margin;
			}
		}

		protected Font ButtonFont
		{
			get
			{
				return this._ButtonFont;
			}
			// The previous font is disposed before the new one is stored, so a font passed in
			// becomes owned by this control and must not be used elsewhere.
			set
			{
				Font buttonFont = this._ButtonFont;
				if (buttonFont != null)
				{
					buttonFont.Dispose();
				}
				this._ButtonFont = value;
			}
		}

		public bool IsEmpty()
		{
			logger.TraceEnter(ParseErrorsTest.xx(-14937123), null, null, null);
			long timestamp = Stopwatch.GetTimestamp();
			bool result;
			try
			{
				result = base.Items.Count <= 0;
			}
			catch (Exception ex)
			{
				logger.TraceLeave(ParseErrorsTest.xx(-14937123), null, timestamp, Stopwatch.GetTimestamp(), new string[] { ParseErrorsTest.xx(-14842235) }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(ParseErrorsTest.xx(-14937123), null, timestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
			return result;
		}

		/// <summary>
		/// Returns null when the point is over no item or falls outside the matched item's
		/// rectangle; a row that is not an ErrorItem gets an entry with no button.
		/// </summary>
		private AdvancedListBox.HotTrackInfo GetHotTrackInfo(Point point)
		{
			int num = base.IndexFromPoint(point);
			if (num >= 0 && num < base.Items.Count)
			{
				Rectangle itemRectangle = base.GetItemRectangle(num);
				if (itemRectangle.Contains(point))
				{
					return new AdvancedListBox.HotTrackInfo(this, itemRectangle, num, (base.Items[num] as ErrorItem)?.ShowButton ?? false);
				}
			}
			return null;
		}

		/// <summary>
		/// The button fills a numSizeNormal-wide, full-height column at the row's right edge, inset
		/// by Margin.Right; with numSizeNormal 40 and Margin.Right 6, a row ending at x=300 has its
		/// button from x=254 to 294.
		/// </summary>
		private Rectangle GetButtonRectangle(Rectangle bounds)
		{
			return new Rectangle(bounds.Right - this.numSizeNormal - this.Margin.Right, bounds.Top, this.numSizeNormal, bounds.Height);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			// Button captions use the list font's family at 0.75 points larger; the setter
			// disposes the previous button font.
			this.ButtonFont = new Font(this.Font.FontFamily, this.Font.Size + 0.75f);
		}

		/// <summary>
		/// Each row is drawn into frameBuffer at (0,0) and then copied to its real bounds in one
		/// step, so a partly drawn row is never shown.
		/// </summary>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			this.frameBuffer.Resize(e.Bounds.Width, e.Bounds.Height);
			this.frameBuffer.Clear(this.BackColor);
			Graphics graphics = null;
			try
			{
				graphics = this.frameBuffer.Context;
			}
			catch
			{
			}
			// If the buffer yields no drawing context, the row is skipped and nothing is painted
			// for it.
			if (graphics == null)
			{
				return;
			}
			DrawItemEventArgs drawItemEventArgs = new DrawItemEventArgs(graphics, e.Font, new Rectangle(Point.Empty, e.Bounds.Size), e.Index, e.State, e.ForeColor, e.BackColor);
			this.DrawItem_(drawItemEventArgs);
			// dcHandle is non-null only inside the custom WM_PAINT path in WndProc; excluding each
			// drawn row there leaves only the area outside the rows to be cleared to BackColor
			// afterward.
			Graphics graphics2 = this.dcHandle;
			if (graphics2 != null)
			{
				graphics2.ExcludeClip(e.Bounds);
			}
			this.frameBuffer.Render(e.Graphics, e.Bounds);
		}

		private void DrawItem_(DrawItemEventArgs e)
		{
			// Index -1 means there is no item; nothing is drawn for it or for an empty list.
			if (e.Index == -1 || base.Items.Count <= 0)
			{
				return;
			}
			ListBox listBox = this;
			ErrorItem errorItem = (ErrorItem)base.Items[e.Index];
			if (errorItem == null)
			{
				return;
			}
			// color becomes the text background: the Selected theme color, the Focused theme color
			// for the hover row, or else BackColor, matching what DrawFrame1 fills.
			bool selected = (e.State & DrawItemState.Selected) > DrawItemState.None;
			Color color = this.BackColor;
			if (selected)
			{
				color = TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Selected;
			}
			else if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetIndex() == e.Index)
			{
				color = TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused;
			}
			this.DrawFrame1(e);
			Image image;
			Image image2;
			// Only Amber, Green and Red rows get an icon; any other light leaves rectangle Empty,
			// so the text starts right after the margins.
			if (errorItem.Light == TrafficLight.Amber)
			{
				image2 = global::Resources.EditorImages.Image_ErrorNavigatorAmberTrafficLight_24x24.GetImage(TorvoTor.Controls.Utilities.Utils.DPI);
			}
			else if (errorItem.Light == TrafficLight.Green)
			{
				image2 = global::Resources.EditorImages.Image_ErrorNavigatorGreenTrafficLight_24x24.GetImage(TorvoTor.Controls.Utilities.Utils.DPI);
			}
			else if (errorItem.Light == TrafficLight.Red)
			{
				image2 = global::Resources.EditorImages.Image_ErrorNavigatorRedTrafficLight_24x24.GetImage(TorvoTor.Controls.Utilities.Utils.DPI);
			}
			else
			{
				image2 = null;
			}
			image = image2;
			Rectangle rectangle = Rectangle.Empty;
			if (image != null)
			{
				rectangle = new Rectangle(0, 0, image.Width, image.Height);
				// The icon sits Margin.Left in from the row's left edge and is centered
				// vertically; a 30 px row with a 24 px image gets a top offset of 3.
				Rectangle rectangle2 = new Rectangle(e.Bounds.Left + this.Margin.Left, e.Bounds.Top + (e.Bounds.Height - rectangle.Height) / 2, rectangle.Width, rectangle.Height);
				e.Graphics.DrawImage(image, rectangle2, rectangle, GraphicsUnit.Pixel);
			}
			// The text column starts after the margin, the icon and one numImageMargin, and its
			// width also subtracts a second numImageMargin and the button column; a 300 px row
			// with no icon, numImageMargin 6 and numSizeNormal 40 gives x=16 and width
			// 300-16-12-40=232.
			int num = e.Bounds.Left + rectangle.Width + this.Margin.Left + this.numImageMargin;
			int top = e.Bounds.Top;
			int num2 = e.Bounds.Width - this.Margin.Horizontal - rectangle.Width - this.numImageMargin * 2 - this.numSizeNormal;
			int height = e.Bounds.Height;
			Rectangle bounds = new Rectangle(num, top, num2, height);
			string showText = errorItem.ShowText;
			string boldText = errorItem.BoldText;
			string endText = errorItem.EndText;
			Font font = new Font(listBox.Font, FontStyle.Bold);
			// num3, the budget used for trimming, adds the button column back, so the estimates
			// let text reach into that area before WordEllipsis clips at the column edge.
			int num3 = num2 + this.numSizeNormal;
			StringFormat genericTypographic = StringFormat.GenericTypographic;
			genericTypographic.LineAlignment = StringAlignment.Center;
			genericTypographic.FormatFlags = StringFormatFlags.MeasureTrailingSpaces;
			if (string.IsNullOrEmpty(boldText))
			{
				Size size = TextRenderer.MeasureText(e.Graphics, showText, listBox.Font);
				if (size.Width > num3)
				{
					// Estimates how many characters fit by dividing the length by the overflow
					// ratio: 60 characters measuring 200 px against a 100 px budget give a ratio
					// of 2 and an estimate of 30, which is cut to 27 before the space check.
					double num4 = (double)size.Width / (double)num3;
					int length = showText.Length;
					double num5 = (double)length / num4;
					int num6 = (int)num5;
					// An estimate below 3 leaves no text; the cut then moves back to the last
					// space only if one lies beyond position 10.
					showText = showText.Substring(0, Math.Max(0, num6 - 3));
					int num7 = showText.LastIndexOf(' ');
					if (num7 > 10)
					{
						showText = showText.Substring(0, num7) + ParseErrorsTest.xx(-14867883);
					}
				}
			}
			else
			{
				Size size = TextRenderer.MeasureText(e.Graphics, showText + endText, listBox.Font);
				Size size2 = TextRenderer.MeasureText(e.Graphics, boldText, font);
				if (size.Width + size2.Width > num3)
				{
					// Applies the same ratio estimate to all three parts together; where num11
					// falls decides which part is trimmed, and if it lands exactly at the end of
					// the bold text nothing is trimmed.
					double num8 = (double)(size.Width + size2.Width) / (double)num3;
					int num9 = showText.Length + boldText.Length + endText.Length;
					double num10 = (double)num9 / num8;
					int num11 = (int)num10;
					// The budget ends inside endText: with show 20, bold 10, end 30 and num11 45,
					// 15 characters are left, so 12 of endText are kept and then cut back to the
					// last space with the suffix; with 4 or fewer to spare, endText is dropped.
					if (showText.Length + boldText.Length < num11 && showText.Length + boldText.Length + endText.Length > num11)
					{
						int num12 = showText.Length + boldText.Length;
						int num13 = num11 - num12;
						if (num13 > 4)
						{
							num13 -= 3;
							endText = endText.Substring(0, num13);
							int num14 = endText.LastIndexOf(' ');
							if (num14 > -1)
							{
								endText = endText.Substring(0, num14) + ParseErrorsTest.xx(-14867883);
							}
							else if (endText.Length < 6)
							{
								endText = ParseErrorsTest.xx(-14867883);
							}
						}
						else
						{
							endText = string.Empty;
						}
					}
					else if (showText.Length + boldText.Length > num11)
					{
						endText = string.Empty;
						int num15 = num11 - boldText.Length;
						if (num15 > 4)
						{
							num15 -= 3;
							showText = showText.Substring(showText.Length - num15, num15);
						}
						else
						{
							showText = string.Empty;
						}
					}
				}
			}
			Brush brush = new SolidBrush(this.ForeColor);
			SolidBrush solidBrush = brush as SolidBrush;
			Color color2 = solidBrush != null ? solidBrush.Color : SystemColors.HighlightText;
			// Plain text is drawn single-line with WordEllipsis inside the text column, so
			// anything the estimates leave too long is still clipped with an ellipsis.
			TextRenderer.DrawText(e.Graphics, showText, listBox.Font, bounds, color2, color, TextFormatFlags.NoPadding | TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			if (!string.IsNullOrEmpty(boldText))
			{
				// The bold part starts where the measured plain text ends and is narrowed so it
				// stops at the column's right edge; endText is drawn only if some bold text fit,
				// and only in the width that remains.
				Size size3 = TextRenderer.MeasureText(e.Graphics, showText, listBox.Font, e.Bounds.Size, TextFormatFlags.NoPadding | TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
				Size size4 = TextRenderer.MeasureText(e.Graphics, boldText, font, e.Bounds.Size, TextFormatFlags.NoPadding | TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
				num += size3.Width;
				Rectangle rectangle3 = new Rectangle(num, top, size4.Width, height);
				if (rectangle3.Right > bounds.Right)
				{
					rectangle3.Width -= rectangle3.Right - bounds.Right;
				}
				if (rectangle3.Width > 0)
				{
					TextRenderer.DrawText(e.Graphics, boldText, font, rectangle3, color2, color, TextFormatFlags.NoPadding | TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
					num += size4.Width;
					rectangle3 = new Rectangle(num, top, bounds.Right - num, height);
					if (!string.IsNullOrEmpty(endText) && rectangle3.Width > 0)
					{
						TextRenderer.DrawText(e.Graphics, endText, listBox.Font, rectangle3, color2, color, TextFormatFlags.NoPadding | TextFormatFlags.WordEllipsis | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
					}
				}
			}
			// The button is drawn last, in the right-hand column, on the same background color as
			// the text.
			this.DrawButton(errorItem, e, color);
		}

		/// <summary>
		/// Raises ButtonClick for the hot row with its index and item, which is null if the item is
		/// not an ErrorItem; an index outside Items is ignored. Reading the delegate into a local
		/// first means a concurrent unsubscribe cannot null it between the check and the call.
		/// </summary>
		private void DrawNavigator(AdvancedListBox.HotTrackInfo hotTrackInfo)
		{
			if (hotTrackInfo.GetIndex() < 0 || hotTrackInfo.GetIndex() >= base.Items.Count)
			{
				return;
			}
			ListBoxButtonEventArgs value = new ListBoxButtonEventArgs();
			value.SetIndex(hotTrackInfo.GetIndex());
			value.SetErrorItem(base.Items[hotTrackInfo.GetIndex()] as ErrorItem);
			Action<object, ListBoxButtonEventArgs> action = this.ButtonClick;
			Action<object, ListBoxButtonEventArgs> action2 = action;
			if (action2 == null)
			{
				return;
			}
			action2(this, value);
		}

		/// <summary>
		/// The caption is chosen by ErrorType first (Task, Report), then by Light: Green uses a
		/// grey text color, White shares the Task caption, and any other light on a row of another
		/// type draws no button.
		/// </summary>
		private void DrawButton(ErrorItem errorItem, DrawItemEventArgs e, Color backColor)
		{
			if (!errorItem.ShowButton)
			{
				return;
			}
			Color color = TorvoTor.Controls.ThemeStyle.TaskButton.TextColor.Normal;
			string text;
			if (errorItem.ErrorType == ErrorType.Task)
			{
				text = ParseErrorsTest.xx(-14937555);
			}
			else if (errorItem.ErrorType == ErrorType.Report)
			{
				text = ParseErrorsTest.xx(-14937564);
			}
			else if (errorItem.Light == TrafficLight.Amber)
			{
				text = ParseErrorsTest.xx(-14937538);
			}
			else if (errorItem.Light == TrafficLight.Green)
			{
				text = ParseErrorsTest.xx(-14937552);
				color = Color.FromArgb(116, 116, 116);
			}
			else
			{
				if (errorItem.Light != TrafficLight.White)
				{
					return;
				}
				text = ParseErrorsTest.xx(-14937555);
			}
			// Disabled overrides every other color; otherwise the caption is lightened by 0.6 only
			// while this row's button is in the Hover state.
			if (!base.Enabled)
			{
				color = TorvoTor.Controls.ThemeStyle.SimpleButton.TextColor.Disabled;
			}
			else if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetIndex() == e.Index && this.get_hotTrackInfo().GetButtonInfo().GetState() == TorvoTor.Controls.ControlState.Hover)
			{
				color = ControlPaint.Light(color, 0.6f);
			}
			// ButtonFont stays null until the first font change, so until then the row font is
			// used.
			Font font = this.ButtonFont ?? e.Font;
			if (!string.IsNullOrEmpty(text))
			{
				Rectangle buttonRectangle = this.GetButtonRectangle(e.Bounds);
				buttonRectangle.Height -= (int)Math.Round((double)(font.GetHeight() - this.Font.GetHeight()));
				TextRenderer.DrawText(e.Graphics, text, font, this.GetButtonRectangle(e.Bounds), color, backColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}

		/// <summary>
		/// Outlines the whole window with a one-pixel border; Width-1 and Height-1 keep the right
		/// and bottom edges inside, because DrawRectangle covers one pixel past its width and
		/// height.
		/// </summary>
		private void DrawMask(Graphics g)
		{
			Pen pen = new Pen(TorvoTor.Controls.ThemeStyle.TaskList.BorderColor.Normal);
			g.DrawRectangle(pen, new Rectangle(0, 0, base.Width - 1, base.Height - 1));
			pen.Dispose();
		}

		/// <summary>
		/// Fills the row background only when the row is selected or hovered, then draws a
		/// DPI-scaled 3 px accent strip at the left edge, darker for selected rows and lighter
		/// otherwise.
		/// </summary>
		private void DrawFrame1(DrawItemEventArgs e)
		{
			SolidBrush solidBrush = new SolidBrush(TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused);
			bool flag = (e.State & DrawItemState.Selected) > DrawItemState.None;
			if (flag)
			{
				solidBrush.Color = TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Selected;
				e.Graphics.FillRectangle(solidBrush, e.Bounds);
			}
			else if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetIndex() == e.Index)
			{
				solidBrush.Color = TorvoTor.Controls.ThemeStyle.TaskListItem.BackColor.Focused;
				e.Graphics.FillRectangle(solidBrush, e.Bounds);
			}
			solidBrush.Color = (flag ? Color.FromArgb(43, 87, 154) : Color.FromArgb(213, 225, 242));
			Rectangle rect = new Rectangle(e.Bounds.Left, e.Bounds.Top, TorvoTor.Controls.Utilities.Utils.GetDPISize(3), e.Bounds.Height);
			e.Graphics.FillRectangle(solidBrush, rect);
			solidBrush.Dispose();
		}

		/// <summary>
		/// Every row gets the same height, numSizeFocused, which also set the height of the initial
		/// frame buffer.
		/// </summary>
		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			e.ItemHeight = this.numSizeFocused;
		}

		/// <summary>
		/// When the pointer leaves the hot row, the old row's button is reset (the point is outside
		/// it, so it becomes Normal) and a new hot row is picked.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (this.get_hotTrackInfo() == null)
			{
				this.set_hotTrackInfo(this.GetHotTrackInfo(e.Location));
			}
			else if (!this.get_hotTrackInfo().Contains(e.Location))
			{
				this.ChangeButtonState(this.get_hotTrackInfo(), e, TorvoTor.Controls.ControlState.Hover);
				this.set_hotTrackInfo(this.GetHotTrackInfo(e.Location));
			}
			// Passing the current state keeps Hover or Click while the pointer stays on the button
			// and drops it to Normal when the pointer leaves; this path never raises Normal to
			// Hover, which only OnMouseHover and OnMouseUp do.
			if (this.get_hotTrackInfo() != null)
			{
				this.ChangeButtonState(this.get_hotTrackInfo(), e, this.get_hotTrackInfo().GetButtonInfo().GetState());
			}
		}

		/// <summary>
		/// Sets the given state when the point hits the button and Normal otherwise; SetState
		/// ignores hidden buttons and repaints on any change.
		/// </summary>
		private void ChangeButtonState(AdvancedListBox.HotTrackInfo hotTrackInfo, MouseEventArgs e, TorvoTor.Controls.ControlState state)
		{
			if (hotTrackInfo == null)
			{
				return;
			}
			bool flag = hotTrackInfo.GetButtonInfo().Hit(e.Location);
			hotTrackInfo.GetButtonInfo().SetState(flag ? state : TorvoTor.Controls.ControlState.Normal);
		}

		/// <summary>
		/// The Click state records that the press began on the button; OnMouseUp requires it before
		/// raising ButtonClick.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetButtonInfo().Hit(e.Location))
			{
				this.get_hotTrackInfo().GetButtonInfo().SetState(TorvoTor.Controls.ControlState.Click);
			}
		}

		/// <summary>
		/// A click fires only when the mouse is released on the hot row's button after a press
		/// there; the button then returns to Hover, and the hot row is checked again because the
		/// handlers have run in between.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetButtonInfo().Hit(e.Location) && this.get_hotTrackInfo().GetButtonInfo().GetState() == TorvoTor.Controls.ControlState.Click)
			{
				this.DrawNavigator(this.get_hotTrackInfo());
				if (this.get_hotTrackInfo() != null)
				{
					this.get_hotTrackInfo().GetButtonInfo().SetState(TorvoTor.Controls.ControlState.Hover);
				}
			}
		}

		/// <summary>
		/// Hover recomputes the hot row from the cursor position, replacing any existing one, and
		/// sets its button to Hover or Normal.
		/// </summary>
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			Point point = base.PointToClient(Cursor.Position);
			this.set_hotTrackInfo(this.GetHotTrackInfo(point));
			if (this.get_hotTrackInfo() != null)
			{
				bool flag = this.get_hotTrackInfo().GetButtonInfo().Hit(point);
				this.get_hotTrackInfo().GetButtonInfo().SetState(flag ? TorvoTor.Controls.ControlState.Hover : TorvoTor.Controls.ControlState.Normal);
			}
		}

		/// <summary>
		/// Clearing the hot row repaints the control, so the hover highlight and the button hover
		/// color disappear.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			this.set_hotTrackInfo(null);
		}

		/// <summary>
		/// Message numbers are standard Win32 ids: 32 WM_SETCURSOR, 15 WM_PAINT, 133 WM_NCPAINT,
		/// 277 WM_VSCROLL, 791 and 792 WM_PRINT and WM_PRINTCLIENT, 20 WM_ERASEBKGND, 131
		/// WM_NCCALCSIZE. Branches that return skip default processing; all others fall through to
		/// base.WndProc at the end.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 32)
			{
				Point point = base.PointToClient(Cursor.Position);
				// Over a visible button the hand cursor is set, and a Result of 1 tells Windows
				// the cursor was handled, so the default cursor is not restored.
				if (this.get_hotTrackInfo() != null && this.get_hotTrackInfo().GetButtonInfo().Hit(point))
				{
					TorvoTor.Controls.Utilities.WinAPI.SetCursor(this.get_hotTrackInfo().GetButtonInfo().GetCursor().Handle);
					m.Result = new IntPtr(1);
					return;
				}
			}
			else
			{
				if (m.Msg == 15)
				{
					// Unless printing or thumb-tracking is under way, painting goes through a
					// temporary Graphics: default painting draws the rows, each OnDrawItem
					// excludes its bounds, and Clear then fills only the uncovered area with
					// BackColor.
					if (!this.allowInvalidate && !this.wmPaint)
					{
						this.dcHandle = base.CreateGraphics();
						base.WndProc(ref m);
						this.dcHandle.Clear(this.BackColor);
						this.dcHandle.Dispose();
						this.dcHandle = null;
						return;
					}
				}
				else
				{
					if (m.Msg == 133)
					{
						// With no border style, a one-pixel frame is drawn into the window DC, and
						// default non-client painting continues afterward.
						if (base.BorderStyle == BorderStyle.None)
						{
							IntPtr windowDC = TorvoTor.Controls.Utilities.WinAPI.GetWindowDC(base.Handle);
							Graphics graphics = Graphics.FromHdc(windowDC);
							this.DrawMask(graphics);
							graphics.Dispose();
							TorvoTor.Controls.Utilities.WinAPI.ReleaseDC(base.Handle, windowDC);
						}
					}
					else if (m.Msg == 277)
					{
						// The low word of wParam is the scroll request, and 5 is SB_THUMBTRACK, so
						// wmPaint is true only while the thumb is being dragged and the custom
						// paint path is skipped then.
						long num = m.WParam.ToInt64() & 65535L;
						this.wmPaint = (num == 5L);
					}
					else
					{
						if (m.Msg == 791 || m.Msg == 792)
						{
							// allowInvalidate is raised only while printing is processed, so the
							// custom WM_PAINT and WM_ERASEBKGND handling stand aside.
							this.allowInvalidate = true;
							base.WndProc(ref m);
							this.allowInvalidate = false;
							return;
						}
						if (m.Msg == 20)
						{
							// Erasing is limited to the area below the last row, so rows are not
							// cleared before being redrawn, and a Result of 1 reports the erase as
							// done; with no items the default erase runs.
							if (!this.allowInvalidate && base.Items.Count > 0)
							{
								Rectangle itemRectangle = base.GetItemRectangle(base.Items.Count - 1);
								if (itemRectangle.Bottom < base.Bottom)
								{
									Graphics graphics2 = Graphics.FromHdc(m.WParam);
									graphics2.ExcludeClip(Rectangle.FromLTRB(0, 0, base.Right, itemRectangle.Bottom));
									graphics2.Clear(this.BackColor);
									graphics2.Dispose();
								}
								m.Result = new IntPtr(1);
								return;
							}
						}
						else if (m.Msg == 131 && this.BorderStyle == BorderStyle.None && m.WParam.ToInt32() > 0)
						{
							// A non-zero wParam means LParam points to NCCALCSIZE_PARAMS; after
							// default sizing, the client rectangle is shrunk by one pixel on each
							// side, leaving room for the frame that WM_NCPAINT draws.
							base.WndProc(ref m);
							TorvoTor.Controls.Utilities.WinAPI.NCCALCSIZE_PARAMS nCCALCSIZE_PARAMS = (TorvoTor.Controls.Utilities.WinAPI.NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(TorvoTor.Controls.Utilities.WinAPI.NCCALCSIZE_PARAMS));
							int num2 = 1;
							nCCALCSIZE_PARAMS.rect0.Left += num2;
							nCCALCSIZE_PARAMS.rect0.Top += num2;
							nCCALCSIZE_PARAMS.rect0.Right -= num2;
							nCCALCSIZE_PARAMS.rect0.Bottom -= num2;
							Marshal.StructureToPtr(nCCALCSIZE_PARAMS, m.LParam, false);
							return;
						}
					}
				}
			}
			base.WndProc(ref m);
		}

		private readonly int numSizeNormal;

		private readonly int numSizeFocused;

		private readonly int numImageMargin;

		/// <summary>
		/// A single buffer is reused for every row and is reset in Dispose.
		/// </summary>
		private TorvoTor.Controls.Utilities.GraphicsBuffer frameBuffer;

		/// <summary>
		/// Set only during the custom WM_PAINT path and disposed right after it.
		/// </summary>
		private Graphics dcHandle;

		private Font _ButtonFont;

		/// <summary>
		/// True only while WM_PRINT or WM_PRINTCLIENT is being processed.
		/// </summary>
		private bool allowInvalidate;

		private bool wmPaint;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Action<object, ListBoxButtonEventArgs> ButtonClick;

		/// <summary>
		/// The row under the pointer, or null; it changes only through set_hotTrackInfo, so
		/// repaints follow each change.
		/// </summary>
		private AdvancedListBox.HotTrackInfo hotTrackInfo;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Padding margin = new Padding(10, 0, 6, 0);

		/// <summary>
		/// Holds the button state for one hot row; its rectangle and visibility are fixed at
		/// creation, and a hidden button never hits and never changes state.
		/// </summary>
		internal sealed class ButtonInfo
		{
			public ButtonInfo(AdvancedListBox listBox, Rectangle rect, bool show)
			{
				this.listBox = listBox;
				this.rect = rect;
				this.show = show;
				// The DPI-scaled hand cursor is applied by WM_SETCURSOR while the pointer is over
				// the button.
				this.SetCursor(((TorvoTor.Controls.DpiCursors.DpiCursor)TorvoTor.Controls.DpiCursors.Hand).GetCursor(TorvoTor.Controls.Utilities.Utils.DPI));
			}

			public Rectangle GetRectangle()
			{
				return this.rect;
			}

			public bool GetShow()
			{
				return this.show;
			}

			public Cursor GetCursor()
			{
				return this.cursor;
			}

			public void SetCursor(Cursor value)
			{
				this.cursor = value;
			}

			public TorvoTor.Controls.ControlState GetState()
			{
				return this.state;
			}

			public void SetState(TorvoTor.Controls.ControlState value)
			{
				if (this.state != value && this.GetShow())
				{
					this.state = value;
					this.listBox.Invalidate();
				}
			}

			public bool Hit(Point point)
			{
				return this.GetShow() && this.GetRectangle().Contains(point);
			}

			private readonly AdvancedListBox listBox;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly Rectangle rect;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly bool show;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private Cursor cursor;

			private TorvoTor.Controls.ControlState state = TorvoTor.Controls.ControlState.Normal;
		}

		/// <summary>
		/// Snapshot of the row under the pointer: its index and bounds are captured once, so after
		/// scrolling or item changes it stays in place until the pointer leaves those bounds or
		/// hover recomputes it.
		/// </summary>
		internal sealed class HotTrackInfo
		{
			public HotTrackInfo(AdvancedListBox listBox, Rectangle bounds, int index, bool showButton)
			{
				this.index = index;
				this.bounds = bounds;
				this.buttonInfo = new AdvancedListBox.ButtonInfo(listBox, listBox.GetButtonRectangle(this.GetBounds()), showButton);
			}

			public int GetIndex()
			{
				return this.index;
			}

			public Rectangle GetBounds()
			{
				return this.bounds;
			}

			internal AdvancedListBox.ButtonInfo GetButtonInfo()
			{
				return this.buttonInfo;
			}

			public bool Contains(Point point)
			{
				return this.GetBounds().Contains(point);
			}

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly int index;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly Rectangle bounds;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private readonly AdvancedListBox.ButtonInfo buttonInfo;
		}
	}
}
