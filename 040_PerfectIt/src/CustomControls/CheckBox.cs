using System.Drawing;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PerfectIt.CustomControls
{
   /// <summary>
   /// A Button that draws its own glyph and text. The check state lives in _checkState, not in the
   /// base button.
   /// </summary>
   public class CheckBox : System.Windows.Forms.Button
   {
      /// <summary>The system DPI.</summary>
      protected int dpi = WinAPI.GetSystemDpi();

      bool isClickAction = false;
      CheckState _checkState = CheckState.Unchecked;
      /// <summary>The current state of the control.</summary>
      private ControlState state = ControlState.isUp;

      /// <summary>Initializes a new instance of the CheckBox class.</summary>
      public CheckBox()
      {
         SetStyle (ControlStyles.OptimizedDoubleBuffer, true);
      }

      [DefaultValue (false)]
      [Browsable (true)]
      public bool Checked
      {
         get
         {
            return _checkState == CheckState.Checked;
         }
         set
         {
            // Only Checked compares as true, so setting false while Indeterminate changes nothing.
            // Setting true from Indeterminate gives Checked. This setter raises OnCheckedChanged
            // but not OnCheckStateChanged.
            bool curChecked = _checkState == CheckState.Checked;
            if (value != curChecked)
            {
               _checkState = value ? CheckState.Checked : CheckState.Unchecked;
               OnCheckedChanged (new EventArgs());
               Invalidate();
            }
         }
      }

      [DefaultValue (CheckState.Unchecked)]
      [Browsable (true)]
      public CheckState CheckState
      {
         get
         {
            return _checkState;
         }
         set
         {
            if (_checkState != value)
            {
               // This setter raises OnCheckStateChanged but not OnCheckedChanged.
               _checkState = value;
               OnCheckStateChanged (new EventArgs());
               Invalidate();
            }
         }
      }

      /// <summary>The font color</summary>
      public override Color ForeColor 
      {
            // A non-empty theme color always wins, and a value stored through the setter is used
            // only while the theme color is empty.
            get { Color col = AppTheme.checkBox.TextColor.Normal; return col.IsEmpty ? base.ForeColor : col; }
            set { base.ForeColor = value; }
        }

      /// <summary>Draws the control.</summary>
      /// <param name="pevent">A PaintEventArgs that contains the event data.</param>
      protected override void OnPaint (PaintEventArgs pevent)
      {
         //text drawing with DottedFrame routine
         //https://www.codeproject.com/KB/vb/DottedFrame.aspx

         CheckBoxRenderer.DrawParentBackground (pevent.Graphics, pevent.ClipRectangle, this);

         bool isRight = false;            //CheckBox in the right side of text
         Rectangle rcGlyph = Rectangle.Empty;

         Image glyph = GetImage();
         if (glyph != null)
         {
            // The glyph image is a vertical strip of square frames as wide as the image. For a
            // 16-pixel image: background at y 0, check mark at y 16, indeterminate mark at y 32.
            int glyphSize = glyph.Width;
            rcGlyph = new Rectangle (0, 0, glyphSize, glyphSize);

            //calculate glyphRect
            if (isRight)
               rcGlyph = new Rectangle (Width - Padding.Right - rcGlyph.Width - Utils.GetDPISize (1, dpi), (Height - rcGlyph.Height)/2, rcGlyph.Width, rcGlyph.Height);
            else
               rcGlyph = new Rectangle (Padding.Left, (Height - rcGlyph.Height)/2, rcGlyph.Width, rcGlyph.Height);

            //draw glyph
            DrawGlyph (pevent.Graphics, rcGlyph, glyph, isRight);
         }
         //draw text
         if (!string.IsNullOrEmpty (Text))
         {
            Rectangle rcText;        //calculate textRect
            if (isRight)
               rcText = Rectangle.FromLTRB (Padding.Left - Utils.GetDPISize (1, dpi), Padding.Top, Width - Padding.Right - rcGlyph.Width, Height - Padding.Bottom);
            else
               rcText = Rectangle.FromLTRB (Padding.Left + rcGlyph.Width + Utils.GetDPISize (1, dpi), Padding.Top, Width - Padding.Right, Height - Padding.Bottom);

            // NoPrefix draws '&' literally instead of as a mnemonic underline.
            TextFormatFlags textFlags = TextFormatFlags.NoPrefix | TextFormatFlags.LeftAndRightPadding;
            if (AutoEllipsis)
               textFlags |= TextFormatFlags.EndEllipsis;
            // Disabled text is a lightened ForeColor, not the system gray.
            Color textColor = (Enabled ? ForeColor : ControlPaint.Light (ForeColor, 0.4f));
            TextRenderer.DrawText (pevent.Graphics, Text, Font, rcText, textColor, BackColor, textFlags);

            //draw dotted focus rectangle
            if (Focused && ShowFocusCues)
            {
               // The focus rectangle is fitted to the measured text, centred vertically in the
               // text area, then narrowed on both sides by GetDPISize(2, dpi).
               Size textSize = TextRenderer.MeasureText (pevent.Graphics, Text, Font, new Size (rcText.Width, rcText.Height), textFlags);
               rcText = new Rectangle (rcText.Left, rcText.Top + (rcText.Height - textSize.Height)/2, textSize.Width, textSize.Height);
               rcText.Inflate (-Utils.GetDPISize (2, dpi), 0);
               ControlPaint.DrawFocusRectangle (pevent.Graphics, rcText);
            }
         }
      }

      /// <summary>Gets the image corresponding to the State of the control.</summary>
      protected virtual Image GetImage()
      {
         return CheckBoxImages.Default.GetImage (State, dpi);
      }

      /// <summary>Draws the glyph part of the control.</summary>
      /// <param name="dc">The graphic display context.</param>
      /// <param name="destRect">The destination area where to draw the image.</param>
      /// <param name="image">The image to use to draw the glyph.</param>
      /// <param name="isRight">Defines whether the popup handle is placed on the right side or not.</param>
      protected virtual void DrawGlyph (Graphics dc, Rectangle destRect, Image image, bool isRight)
      {
         if (image != null)
         {
            int glyphSize = image.Width;
            Rectangle srcRc = new Rectangle (0, 0, glyphSize, glyphSize);
            //draw background image, use image size = glyphRect
            dc.DrawImage (image, destRect, srcRc.Left, srcRc.Top, srcRc.Width, srcRc.Height, GraphicsUnit.Pixel);
            //draw CheckBox image, use image size = glyphSize

            srcRc = Rectangle.Empty;   //unchecked - no frame area

            // Unchecked leaves srcRc empty, so only the background frame is drawn.
            switch (CheckState)
            {
               case CheckState.Checked:
                  srcRc = new Rectangle (0, glyphSize, glyphSize, glyphSize);     //checked
                  break;
               case CheckState.Indeterminate:
                  srcRc = new Rectangle (0, 2*glyphSize, glyphSize, glyphSize);   //indeterminate
                  break;
            }
            //if unchecked, don't draw the check mark image
            if (!srcRc.IsEmpty)
               dc.DrawImage (image, destRect, srcRc.Left, srcRc.Top, srcRc.Width, srcRc.Height, GraphicsUnit.Pixel);
         }
      }

      /// <summary>Called when the value of the CheckState property changes.</summary>
      protected virtual void OnCheckStateChanged (EventArgs e)
      {
      }

      /// <summary>Called when the value of the Checked property changes.</summary>
      protected virtual void OnCheckedChanged (EventArgs e)
      {
      }

      protected override void OnHandleCreated (EventArgs e)
      {
         base.OnHandleCreated (e);
         // dpi starts as the system DPI and is replaced by the window's own DPI once a handle
         // exists.
         dpi = DPIAwareAPI.GetDpiForWindow (Handle);
      }

      /// <summary>Invoked when the control loses focus.</summary>
      protected override void OnLeave (EventArgs e)
      {
         base.OnLeave (e);
         State = ControlState.isUp;
      }

      /// <summary>Invoked when the mouse pointer leaves the control.</summary>
      /// <param name="eventargs">An EventArgs that contains the event data.</param>
      protected override void OnMouseLeave (EventArgs eventargs)
      {
         base.OnMouseLeave (eventargs);
         State = ControlState.isUp;
      }

      /// <summary>Invoked when the mouse pointer is moved over the control.</summary>
      protected override void OnMouseMove (MouseEventArgs mevent)
      {
         base.OnMouseMove (mevent);
         // Hover is shown only while no button is held, so moving during a press keeps the pressed
         // look.
         if (mevent.Button == System.Windows.Forms.MouseButtons.None)
            State = ControlState.isFocused;
      }

      /// <summary>Invoked when the mouse pointer is over the control and a mouse button is pressed.</summary>
      protected override void OnMouseDown (MouseEventArgs mevent)
      {
         base.OnMouseDown (mevent);
         isClickAction = true;
         State = ControlState.isPressed;
      }

      protected override void OnClick (EventArgs e)
      {
         base.OnClick (e);
         // Base OnClick runs first, so Click handlers still see the old state. Checked and
         // Indeterminate both go to Unchecked, and Unchecked goes to Checked, so a click never
         // produces Indeterminate.
         switch (CheckState)
         {
            case CheckState.Indeterminate:
               CheckState = CheckState.Unchecked;
               break;
            case CheckState.Checked:
               CheckState = CheckState.Unchecked;
               break;
            case CheckState.Unchecked:
               CheckState = CheckState.Checked;
               break;
         }
         isClickAction = true;
      }

      protected override void Select (bool directed, bool forward)
      {
         base.Select (directed, forward);
         isClickAction = false;
      }

      /// <summary>Invoked when the mouse pointer is over the control and a mouse button is released.</summary>
      /// <param name="mevent">A MouseEventArgs that contains the event data.</param>
      protected override void OnMouseUp (MouseEventArgs mevent)
      {
         base.OnMouseUp (mevent);
         // Releasing inside the control keeps the hover look; releasing outside returns it to the
         // up state.
         if (ClientRectangle.Contains (mevent.Location))
            State = ControlState.isFocused;
         else
            State = ControlState.isUp;
      }

        /// <summary>Gets or sets the current state and repaints the control when it changes.</summary>
        internal ControlState State
        {
            get { return state; }
            set
            {
                if (state != value)
                {
                    state = value;
                    Invalidate();
                }
            }
        }
        protected override void WndProc(ref Message m)
        {
            const int WM_DPICHANGED_AFTERPARENT = 0x02E3;
            const int WM_USER_DPICHANGED = 0x04E0;
            base.WndProc(ref m);
            // The new dpi is read before the images held by CheckBoxImages.Default are reset.
            // Every check box draws from that same object.
            if (m.Msg == WM_DPICHANGED_AFTERPARENT || m.Msg == WM_USER_DPICHANGED)
            {
                dpi = DPIAwareAPI.GetDpiForWindow(Handle);
                CheckBoxImages.Default.Reset();
            }
        }
   }
}
