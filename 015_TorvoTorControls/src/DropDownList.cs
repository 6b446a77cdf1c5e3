using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using TorvoTor.Controls.Utilities;
using TorvoTor.Controls.Helpers;
using PerfectIt.CustomControls;

namespace TorvoTor.Controls
{
    /// <summary>
    /// Drop-down list control.
    /// </summary>
    public class DropDownList : CustomControl
    {
        private PopupListBox popupListBox;

        private string _oldText;
        private EventHandler selectedIndexChanged;
        private bool isDropDown = false;

        /// <summary>
        /// Window handle copied on creation and used later as the target of the posted close
        /// message.
        /// </summary>
        IntPtr Handle_;

        /// <summary>
        /// Private message posted to this control when the popup closes; WndProc clears the
        /// drop-down state when it arrives with wParam 1.
        /// </summary>
        private uint WM_USER = 0x04C5;

        /// <summary>
        /// Initializes a new instance of the <see cref="DropDownList"/> class.
        /// </summary>
        public DropDownList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);


            popupListBox = new PopupListBox();
            popupListBox.SelectedIndexChanged += DropDownList_SelectedIndexChanged;
            popupListBox.PopupWindow.Opened += Popup_Opened;
            popupListBox.PopupWindow.Closed += Popup_Closed;
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new DropDownListAccessibleObject(this);
        }


        /// <summary>
        /// Occurs when the value of the selected index changes.
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add { selectedIndexChanged += value; }
            remove { selectedIndexChanged -= value; }
        }
        /// <summary>
        /// Gets an object representing the collection of items in a list control.
        /// </summary>
        public ListBox.ObjectCollection Items
        {
            get { return popupListBox.Items; }
        }

        /// <summary>
        /// The property of the bound items shown in the list (written new: the Word task pane binds its style list).
        /// </summary>
        public string DisplayMember
        {
            get { return popupListBox.DisplayMember; }
            set { popupListBox.DisplayMember = value; }
        }

        /// <summary>
        /// The items the list is bound to; null unbinds it (written new: the Word task pane binds its style list). The popup
        /// list sits in no form, so it gets its own binding context, without which a bound list holds no item.
        /// </summary>
        public object DataSource
        {
            get { return popupListBox.DataSource; }
            set { popupListBox.BindingContext = popupListBox.BindingContext ?? new BindingContext(); popupListBox.DataSource = value; }
        }

        /// <summary>
        /// The items in the list (written new: the Word task pane clears it after unbinding).
        /// </summary>
        public ListBox.ObjectCollection Content
        {
            get { return Items; }
        }

        /// <summary>
        /// Gets the currently selected item in a list control.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return popupListBox.SelectedItem;
            }
        }


        /// <summary>
        /// Gets or sets the text associated with the first item displayed in the control.
        /// </summary>
        public string Text
        {
            get
            {
                return popupListBox?.Text;
            }
            // Selection-changed is raised only when the new text leaves an item selected; text
            // that matches no item changes nothing for listeners.
            set
            {
                if (popupListBox != null && value != popupListBox.Text)
                {
                    popupListBox.Text = value;
                    
                    if (popupListBox.SelectedIndex >= 0)
                        selectedIndexChanged?.Invoke(this, new EventArgs());
                }
            }
        }

        private void DropDownList_SelectedIndexChanged(object sender, EventArgs e)
        {
            Invalidate(false);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // The popup gets its own copy of the font, so disposing one of them does not affect
            // the other.
            popupListBox.Font = new Font(Font, Font.Style);
        }


        private void Popup_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // The drop-down state is cleared through a posted message, not directly. The flag
            // stays set until the close has been fully processed, so the same mouse-down cannot
            // reopen the list straight away.
            WinAPI.PostMessage(Handle_, WM_USER, new IntPtr(1), IntPtr.Zero);

            // Only a click on an item commits the choice. Any other close reason restores the text
            // saved when the popup opened.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                selectedIndexChanged?.Invoke(this, new EventArgs());
            }
            else
            {
                Text = _oldText;
            }

            Focus();
        }

        private void Popup_Opened(object sender, EventArgs e)
        {
            // Saved here so a cancelled popup can be rolled back in Popup_Closed.
            _oldText = Text;
            popupListBox.Focus();
        }


        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The item list is cleared before the base dispose runs, whatever the value of
            // disposing. The popup is no child control: it goes with the list, on the list's
            // thread, not later from the finalizer's.
            Items.Clear();
            if (disposing) popupListBox.Dispose();
            base.Dispose(disposing);
        }


        internal bool getDropDown()
        {
            return this.isDropDown;
        }

        internal void setDropDown(bool v)
        {
            if (this.isDropDown != v)
            {
                this.isDropDown = v;
                Invalidate(false);
            }
        }


        public override ControlState State
        {
            get
            {                
                // While the list is open the control always reports Pressed, so colours and glyph
                // follow the open state.
                if (getDropDown()) return ControlState.isPressed;
                else return base.State;
            }
            set
            {
                base.State = value;
            }
        }


        private void OnDropDown()
        {
            // An empty list never opens a popup.
            if (Items != null && Items.Count > 0)
            {
                popupListBox.Show(this);
                setDropDown(true);
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            Handle_ = Handle;
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first; the private message is then checked in addition to
            // normal processing.
            base.WndProc(ref m);

            if (m.Msg == WM_USER)
            {
                if (m.WParam.ToInt32() == 1)
                    setDropDown(false);
            }
        }


        protected override void OnDraw(PaintEventArgs e, DrawControlArgs ca)
        {
            base.OnDraw(e, ca);

            if (ca.Cancel)
                return;

            Color back = ThemeStyle.SimpleButton.BackColor.Get(State);
            Color BackColor = (back.IsEmpty) ? this.BackColor : back;


            e.Graphics.Clear(BackColor);


            Rectangle IImageBounds = Rectangle.Empty;

            int imageMargin = Utils.GetDPISize(4, dpi);

            Image glyph = ca.Glyph;
            if (glyph == null)
                glyph = DpiImages.ArrowCombo.GetImage(dpi);

            if (glyph != null)
            {
                int glyphSize = glyph.Width;

                IImageBounds = new Rectangle(
                    Width - Padding.Right - glyphSize - imageMargin,
                    (Height - glyphSize) / 2,
                    glyphSize, glyphSize);

                ColorMatrix cm = new ColorMatrix();
                cm.Matrix33 = State == ControlState.isFocused ? 1f : 0.65f;

                ImageAttributes attributes = new ImageAttributes();
                attributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                e.Graphics.DrawImage(glyph,
                                     IImageBounds, 0, 0, glyph.Width, glyph.Height,
                                     GraphicsUnit.Pixel, attributes);

                attributes.Dispose();
            }


            // --------------------------- рисуем текст -------------------------


            if (!string.IsNullOrEmpty(Text))
            {
                
                float descent = Utils.GetDescent(Font, dpi);

                TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix |
                    TextFormatFlags.VerticalCenter | TextFormatFlags.LeftAndRightPadding;

                Rectangle textRectangle = new Rectangle(
                    Padding.Left,
                    Padding.Top,
                    Width - Padding.Horizontal - IImageBounds.Width,
                    Height - Padding.Vertical);

                switch (TextAlign)
                {
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                        flags |= TextFormatFlags.HorizontalCenter;
                        break;
                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:
                        flags |= TextFormatFlags.Right;
                        break;
                    default:
                        flags |= TextFormatFlags.Default;
                        break;
                }

                Color foreColor = ca.TextColor;
                if (foreColor.IsEmpty)
                    foreColor = (State == ControlState.isPressed) ? ControlPaint.Light(ForeColor, 0.3f) : ForeColor;


                // A disabled list item keeps its text but is drawn in grey, overriding any colour
                // from the draw args.
                if (ControlHelpers.IsListItemDisabled(SelectedItem))
                {
                    foreColor = Color.DarkGray;
                }


                Font TextFont = ca.TextFont ?? this.Font;

                TextRenderer.DrawText(e.Graphics, Text, TextFont, textRectangle, foreColor, BackColor, flags);

                if (Focused && !IsMouseFocus)
                {
                    Rectangle rect = ClientRectangle;
                    rect.Inflate(-Utils.GetDPISize(2, dpi), -Utils.GetDPISize(2, dpi));
                    ControlPaint.DrawFocusRectangle(e.Graphics, rect);
                }

            }

            Rectangle imageBounds = ClientRectangle;
            if (Border == BorderStyle.FixedSingle)
            {
                Color borderColor = ca.BorderColor;
                if (borderColor.IsEmpty)
                    borderColor = ThemeStyle.SimpleButton.BorderColor.Get(State);

                // The border is drawn as nested 1-pixel rectangles, one per scaled pixel; at 200%
                // DPI that gives two rings.
                int borderWidth = Utils.GetDPISize(1, dpi);

                Pen borderPen = new Pen(borderColor);

                for (int i = 0; i < borderWidth; i++)
                {
                    e.Graphics.DrawRectangle(borderPen, new Rectangle(imageBounds.Left, imageBounds.Top, imageBounds.Width - 1, imageBounds.Height - 1));
                    imageBounds.Inflate(-1, -1);
                }

                borderPen.Dispose();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }

        /// <summary>
        /// The list opens on mouse-down, not click. A press while it is already open does nothing
        /// here, and the popup's own close handling deals with it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            base.OnMouseDown(mevent);

            if (!getDropDown())
            {
                OnDropDown();
            }
        }


        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
            {
                OnDropDown();
            }
        }

        protected override void UpdateDPI()
        {
            base.UpdateDPI();

            DpiImages.ArrowCombo.Reset();
        }
    }
}
