using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PerfectIt.CustomControls
{
   /// <summary>Base class of the custom-drawn buttons.</summary>
    [ComVisible(false)]
    public abstract class CustomControl : System.Windows.Forms.Button
   {
      /// <summary>The current state of the control.</summary>
      protected ControlState state = ControlState.isUp;
      System.Windows.Forms.BorderStyle border = BorderStyle.FixedSingle;

      /// <summary>The DPI</summary>
      protected int dpi = WinAPI.GetSystemDpi();
      /// <summary>
      /// True when focus last came from the mouse, false after Select. Subclasses read it through
      /// IsMouseFocus.
      /// </summary>
      bool isMouseFocus = true;

      /// <summary>Initializes a new instance of the CustomControl class.</summary>
      public CustomControl() : base()
      {
         this.SetStyle (ControlStyles.OptimizedDoubleBuffer, true);
      }

      public virtual ControlState State
      {
         get
         {
            return state;
         }
         set
         {
            if (state != value)
            {
               state = value;
               Invalidate();
            }
         }
      }

      /// <summary>Gets or sets the border style of the control.</summary>
      [DefaultValue (BorderStyle.FixedSingle)]
      public System.Windows.Forms.BorderStyle Border
      {
         get
         {
            return border;
         }
         set
         {
            if (border != value)
            {
               // Fixed3D is stored as FixedSingle, so Border never returns Fixed3D.
               border = (value == BorderStyle.Fixed3D) ? BorderStyle.FixedSingle : value;
               Invalidate (false);
            }
         }
      }

      /// <summary>Gets the DPI of the control.</summary>
      [Browsable (false)]
      public int DPI { get { return dpi; } }

      public event DrawEventHandler Draw;
      protected bool IsMouseFocus { get { return isMouseFocus; } }

      protected override void WndProc(ref Message m)
      {
         const int WM_DPICHANGED_AFTERPARENT = 0x02E3;
         const int WM_USER_DPICHANGED = 0x04E0;
         base.WndProc (ref m);
         // dpi is updated before UpdateDPI, so overrides see the new value.
         if (m.Msg == WM_DPICHANGED_AFTERPARENT || m.Msg == WM_USER_DPICHANGED)
         {
            dpi = DPIAwareAPI.GetDpiForWindow (Handle);
            UpdateDPI();
         }
      }

      /// <summary>Update a picture in the case of DPI change.</summary>
      protected virtual void UpdateDPI() {}

      protected override void Select (bool directed, bool forward)
      {
         base.Select (directed, forward);
         isMouseFocus = false;
      }

      /// <summary>Invoked when the control loses focus.</summary>
      protected override void OnLeave (EventArgs e)
      {
         // Invalidates even when State was already isUp, so the control repaints when it loses
         // focus.
         base.OnLeave (e);
         State = ControlState.isUp;
         Invalidate();
      }

      /// <summary>Invoked when the mouse leaves the area of the control.</summary>
      /// <param name="eventargs">An EventArgs that contains the event data.</param>
      protected override void OnMouseLeave (EventArgs eventargs)
      {
         base.OnMouseLeave (eventargs);
         State = ControlState.isUp;
      }

      /// <summary>Invoked when the mouse pointer is moved over the control.</summary>
      /// <param name="mevent">A MouseEventArgs that contains the event data.</param>
      protected override void OnMouseMove (MouseEventArgs mevent)
      {
         base.OnMouseMove (mevent);
         // Hover is set only with no button held, so a drag keeps the pressed state.
         if (mevent.Button == System.Windows.Forms.MouseButtons.None)
            State = ControlState.isFocused;
      }

      /// <summary>Invoked when the mouse pointer is over the control and a mouse button is pressed.</summary>
      /// <param name="mevent">A MouseEventArgs that contains the event data.</param>
      protected override void OnMouseDown (MouseEventArgs mevent)
      {
         base.OnMouseDown (mevent);
         isMouseFocus = true;
         State = ControlState.isPressed;
      }

      protected override void OnMouseClick (MouseEventArgs e)
      {
         base.OnMouseClick (e);
         isMouseFocus = true;
      }

      /// <summary>Draws the control.</summary>
      protected override void OnPaint (PaintEventArgs e)
      {
         // The base Button painting is not called, so nothing is drawn unless OnDraw is overridden
         // or Draw has a handler.
         DrawControlArgs dc = new DrawControlArgs();
         dc.State = State;
         OnDraw (e, dc);
         dc = null;
      }

      /// <summary>Draws the control's surface.</summary>
      /// <param name="ca">The state of the control.</param>
      protected virtual void OnDraw (PaintEventArgs e, DrawControlArgs ca)
      {
         if (Draw != null)
            Draw (e, ca);
      }
   }
}
