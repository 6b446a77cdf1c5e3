/*
 * Owner-drawn list box that sizes itself to sit under a given control and is shown inside a
 * PopupHostWindow, which it closes on a mouse click, Return, Space or Escape. Mouse movement
 * tracks the hovered row, and each change repaints the control so the hovered row gets the Focused
 * colours and the selected row the Pressed colours. Each item is drawn into a ComboBoxDraw buffer
 * at the origin and then copied to its bounds on screen. WndProc wraps WM_PAINT so that a Graphics
 * created before the base paint has each drawn item excluded from its clip by OnDrawItem, then
 * clears only what is left with BackColor. Printing and size-grip commands fall back to default
 * painting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;

namespace PerfectIt.CustomControls
{
    public class PopupListBox : ListBox
    {
        /// <summary>
        /// Upper limit on rows shown before the list scrolls; Show uses the smaller of this and
        /// Items.Count, and the constructor sets it to 20.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_visibleItemsCount;
        /// <summary>
        /// Set by WM_SYSCOMMAND and only changed by a later WM_SYSCOMMAND; while true, WM_PAINT
        /// skips the custom clear and goes to the base ListBox.
        /// </summary>
        private bool m_sizeGripSizing = false;
        /// <summary>
        /// True only while the base handles WM_PRINT or WM_PRINTCLIENT, so WM_PAINT and
        /// WM_ERASEBKGND arriving meanwhile take the default path.
        /// </summary>
        private bool m_printing = false;
        /// <summary>
        /// Exists only during the custom WM_PAINT handling; OnDrawItem excludes each painted item
        /// from its clip, and when it is null no exclusion is made.
        /// </summary>
        private Graphics m_invalidateGraphics = null;
        private ComboBoxDraw m_comboBoxDraw = null;
        private PopupHostWindow m_popupHostWindow = null;
        /// <summary>
        /// Index of the row under the mouse, or -1 when the mouse is over no row or has left the
        /// control.
        /// </summary>
        private int m_containsMouseIndex = -1;

        public PopupListBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Prevent flickering in Vista and Windows 7.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // Built with the size at construction time; OnDrawItem resizes it to each item's
            // bounds before drawing, so this starting size is not relied on.
            m_comboBoxDraw = new ComboBoxDraw(Width, ItemHeight);
            VisibleItemsCount = 20;
            BorderStyle = BorderStyle.None;
            DrawMode = DrawMode.OwnerDrawFixed;

            // In the OwnerDrawFixed mode set above, this single height applies to every row, and
            // Show multiplies it by the visible row count.
            ItemHeight = Utils.ScaleByDpi(24);

            this.Margin = new Padding(0);

            IntegralHeight = true;

            MouseDown += OnMouseDown;

            KeyUp += OnKeyUp;

            DrawItem += OnDrawItem;
            MeasureItem += OnMeasureItem;

            // The host window takes this list as its content; Show, the key and mouse handlers and
            // Dispose all act through this one instance.
            m_popupHostWindow = new PopupHostWindow(this);
        }

        public int VisibleItemsCount
        {
            get { return m_visibleItemsCount; }
            set { m_visibleItemsCount = value; }
        }

        public PopupHostWindow PopupWindow => m_popupHostWindow;

        internal int GetContainsMouseIndex()
        {
            return m_containsMouseIndex;
        }

        /// <summary>
        /// Repaints the whole control only when the index actually changes, so mouse moves within
        /// the same row cause no redraw.
        /// </summary>
        internal void SetContainsMouseIndex(int newValue)
        {
            if (m_containsMouseIndex != newValue)
            {
                m_containsMouseIndex = newValue;
                this.Invalidate();
            }
        }

        private void InvalidateIndex(int index)
        {
            // The range check keeps GetItemRectangle from being called with -1 or an index past
            // the end, which the ListBox rejects.
            if (index >= 0 && index < Items.Count)
            {
                Rectangle itemRectangle = GetItemRectangle(index);
                this.Invalidate(itemRectangle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Each helper is nulled after disposal, so a second Dispose call skips it.
            if (m_comboBoxDraw != null)
                m_comboBoxDraw.Dispose();
            m_comboBoxDraw = null;

            if (m_popupHostWindow != null)
                m_popupHostWindow.Dispose();
            m_popupHostWindow = null;

            base.Dispose(disposing);
        }


        // We purposely hide the opening method of the Control
        new public void Show()
        {
        }

        /// <summary>
        /// Does nothing when the list is empty or control is null. For example, with 5 items,
        /// VisibleItemsCount 20, ItemHeight 24 and zero margin, the list is 5 × 24 = 120 high, and
        /// the host window adds the vertical padding on top. The list is narrower than control by
        /// the horizontal padding, while the host window matches control's width exactly.
        /// </summary>
        public void Show(Control control)
        {
            if (Items != null && Items.Count > 0)
            {
                if (control != null)
                {
                    if (!String.IsNullOrEmpty(Text))
                        SelectedItem = Text;

                    Padding borderThickness = m_popupHostWindow.Padding;
                    int actualVisibleItemCount = Items.Count > VisibleItemsCount ? VisibleItemsCount : Items.Count;

                    Width = control.Width - borderThickness.Horizontal;
                    Height = (actualVisibleItemCount * ItemHeight) + this.Margin.Vertical;

                    m_popupHostWindow.Height = this.Height + borderThickness.Vertical;
                    m_popupHostWindow.Width = control.Width;

                    // The point is relative to control, so the popup opens just below it and
                    // overlaps its bottom edge by one DPI-scaled pixel.
                    m_popupHostWindow.Show(control,
                        new Point(
                            0,
                            control.Height - Utils.ScaleByDpi(1)));
                }
            }
        }

        /// <summary>
        /// Return and Space close with ItemClicked and Escape closes with AppClicked, so anything
        /// reading the close reason can tell a choice from a cancel.
        /// </summary>
        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Space:
                    m_popupHostWindow.Close(ToolStripDropDownCloseReason.ItemClicked);
                    break;

                case Keys.Escape:
                    m_popupHostWindow.Close(ToolStripDropDownCloseReason.AppClicked);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Any mouse button pressed anywhere in the list closes the popup with ItemClicked.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            m_popupHostWindow.Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void OnMeasureItem(object sender, MeasureItemEventArgs e)
        {
            // WinForms raises MeasureItem only in OwnerDrawVariable mode; in the fixed mode set by
            // the constructor, row height comes from ItemHeight alone.
            if (DrawMode == DrawMode.OwnerDrawVariable)
                e.ItemHeight = ItemHeight;
        }


        protected override void OnMouseLeave(EventArgs eventargs)
        {
            base.OnMouseLeave(eventargs);
            SetContainsMouseIndex(-1);
        }

        /// <summary>
        /// The item is drawn into the buffer with bounds moved to (0,0) and the same size, then
        /// copied to e.Bounds on the real surface. Its bounds are excluded from the WM_PAINT
        /// Graphics first, so the later Clear does not wipe it.
        /// </summary>
        private void OnDrawItem(object sender, DrawItemEventArgs e)
        {
            // Resize the off-screen DC to accommodate the item if necessary.
            m_comboBoxDraw.Resize(e.Bounds.Width, e.Bounds.Height);

            // Set the background of the off-screen DC.
            m_comboBoxDraw.SetBackgroundColor(BackColor);

            // Draw the item into the off-screen DC.
            Rectangle renderingBounds = new Rectangle(Point.Empty, e.Bounds.Size);
            DrawItemEventArgs drawItemEventArgs = new DrawItemEventArgs(m_comboBoxDraw.GetDC(),
                                                                            e.Font,
                                                                            renderingBounds,
                                                                            e.Index,
                                                                            e.State,
                                                                            e.ForeColor,
                                                                            e.BackColor);

            DrawComboBoxItem(drawItemEventArgs);

            // Exclude the item being drawn from the current clipping region,
            // since we'll render the item using the off-screen DC.
            if (m_invalidateGraphics != null)
                m_invalidateGraphics.ExcludeClip(e.Bounds);

            // Render the item (bit-blit) with the clipping applied.
            m_comboBoxDraw.RenderItem(e.Graphics, e.Bounds);
        }

        /// <summary>
        /// Colour choice puts hover before selection. A hovered row that is not selected uses
        /// Focused, a selected row uses Pressed, and every other row uses Normal. A hovered row
        /// that is also selected therefore stays Pressed.
        /// </summary>
        private void DrawComboBoxItem(DrawItemEventArgs e)
        {
            if (DrawMode == DrawMode.Normal)
                return;

            bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

            Color borderColour = SpecializedColours.Instance.BorderColor.Normal;
            Color backColour = SpecializedColours.Instance.BackColor.Normal;

            // For some reason the default highlighting doesn't work so we'll draw it ourself
            if (e.Index == GetContainsMouseIndex() && !isSelected)
            {
                backColour = SpecializedColours.Instance.BackColor.Focused;
                borderColour = SpecializedColours.Instance.BorderColor.Focused;
            }
            else if (isSelected)
            {
                backColour = SpecializedColours.Instance.BackColor.Pressed;
                borderColour = SpecializedColours.Instance.BorderColor.Pressed;
            }

            Rectangle itemRectangle = e.Bounds;

            using (SolidBrush backColourSolidBrush = new SolidBrush(backColour))
            {
                e.Graphics.FillRectangle(backColourSolidBrush, itemRectangle);
            }

            // The border is skipped when the chosen colour is Color.Empty. Width and height are
            // reduced by one because DrawRectangle covers one extra pixel on the right and bottom,
            // which would otherwise fall outside the item.
            if (borderColour != Color.Empty)
            {
                using (Pen borderColourPen = new Pen(borderColour))
                {
                    e.Graphics.DrawRectangle(
                        borderColourPen,
                        itemRectangle.Left,
                        itemRectangle.Top,
                        itemRectangle.Width - 1,
                        itemRectangle.Height - 1);
                }
            }

            // The row text is the item's ToString, drawn vertically centred in the control's Font
            // rather than e.Font.
            string itemText = Items[e.Index].ToString();

            Color foreColour = ForeColor;

            TextRenderer.DrawText(
                e.Graphics,
                itemText,
                this.Font,
                e.Bounds,
                foreColour,
                backColour,
                TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // IndexFromPoint returns -1 (ListBox.NoMatches) below the last row, so hovering empty
            // space clears the highlight.
            SetContainsMouseIndex(IndexFromPoint(e.Location));
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_PRINT = 0x0317;
            const int WM_PRINTCLIENT = 0x0318;

            switch (m.Msg)
            {
                // The custom path runs only when the control is neither printing nor in size-grip
                // mode. The base paint raises DrawItem for each visible row, each row removes
                // itself from m_invalidateGraphics' clip, and Clear then fills only the unpainted
                // remainder.
                case Win32WindowMessages.WM_PAINT:
                    {
                        if (m_printing == false && m_sizeGripSizing == false)
                        {
                            // Create a graphics object that we can use to call Graphics.Clear.
                            m_invalidateGraphics = CreateGraphics();

                            // This will invoke our OnDrawItem handler, which will invoke the item's paint method.
                            base.WndProc(ref m);

                            // Fill the remaining client area, which the items did not paint,
                            // with the control's background colour.
                            m_invalidateGraphics.Clear(BackColor);

                            // Graphics object is no longer required.
                            m_invalidateGraphics.Dispose();
                            m_invalidateGraphics = null;
                            return;
                        }
                        break;
                    }

                case Win32WindowMessages.WM_SYSCOMMAND:
                    {
                        const int SizeGripCommand = 5;

                        // Only the low 16 bits of WParam are compared, so every other
                        // WM_SYSCOMMAND resets the flag to false.
                        m_sizeGripSizing = (m.WParam.ToInt64() & 0xFFFF) == SizeGripCommand;
                        break;
                    }

                case WM_PRINT:
                case WM_PRINTCLIENT:
                    {
                        // Skip the custom background erasing while the control is being printed.
                        m_printing = true;
                        base.WndProc(ref m);
                        m_printing = false;
                        return;
                    }

                case Win32WindowMessages.WM_ERASEBKGND:
                    {
                        // With no items this falls through to the base ListBox's default erase.
                        if (!m_printing && Items.Count > 0)
                        {
                            // Paint the area below the last item with the background
                            // colour, otherwise this will default to the system colour - grey.
                            Rectangle itemRect = GetItemRectangle(Items.Count - 1);

                            if (itemRect.Bottom < Bottom)
                            {
                                // For WM_ERASEBKGND, WParam holds the device context to paint
                                // into. Clipping out the band from the top down to the last item's
                                // bottom leaves only the area below the items to be cleared.
                                Graphics deviceContext = Graphics.FromHdc(m.WParam);
                                deviceContext.ExcludeClip(Rectangle.FromLTRB(0, 0, Right, itemRect.Bottom));
                                deviceContext.Clear(BackColor);
                                deviceContext.Dispose();
                            }

                            // Inform Windows we have processed WM_ERASEBKGND and return that we have erased
                            // the background (value 1).
                            m.Result = new IntPtr(1);
                            return;
                        }
                        break;
                    }
            }

            // Necessary for the base ListBox.
            base.WndProc(ref m);
        }
    }
}
