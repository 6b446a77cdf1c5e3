using System;
using System.Windows.Forms;
using System.ComponentModel;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls
{
	/// <summary>
	/// CustomControl class is the base button control with custom drawing and DPI handling
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class CustomControl : Button
	{
		/// <summary>
		/// Show control state
		/// </summary>
		protected ControlState state;

		/// <summary>
		/// Event drawing
		/// </summary>
		public event DrawEventHandler Draw;
		/// <summary>
		/// Fixed3D is never stored here; the Border setter folds it into FixedSingle.
		/// </summary>
		private BorderStyle border = BorderStyle.FixedSingle;
		/// <summary>
		/// Dpi Read Only
		/// </summary>
		protected int dpi = WinAPI.GetSystemDpi();
		/// <summary>
		/// True while focus came from the mouse; keyboard selection clears it so a focus rectangle
		/// can be drawn.
		/// </summary>
		private bool mouseFocus = true;		

		/// <summary>
		/// Constructor CustomControl
		/// </summary>
		public CustomControl()
		{			
			// Double buffering keeps the frequent Invalidate calls from state changes from
			// flickering.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
		}

		/// <summary>
		/// Control state
		/// </summary>
		public virtual ControlState State
		{
			get { return state; }
			set
			{
				// Repaints only on a real change, so repeated mouse-move events setting the same
				// state cost nothing.
				if (state != value)
				{
					state = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Frame control
		/// </summary>
		[DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle Border
		{
			get { return border; }
			set
			{
				if (border != value)
				{
					// Assigning Fixed3D always results in FixedSingle; the equality check above
					// compares the raw value, so setting Fixed3D still triggers a repaint.
					border = value == BorderStyle.Fixed3D ? BorderStyle.FixedSingle : value;
					this.Invalidate(false);
				}
			}
		}

		/// <summary>
		/// Dpi of Monitor
		/// </summary>
		[Browsable(false)]
		public int DPI
		{
			get { return dpi; }
		}

		/// <summary>
		/// Mouse handler enable.
		/// </summary>
		protected bool IsMouseFocus
		{
			get { return mouseFocus; }
		}

		/// <summary>
		/// WndProc handler
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			// The base handler runs first so the window has processed the message before the DPI
			// is read back from its handle.
			base.WndProc(ref m);

			#region [DPI Control handler]
			// The two DPI-change notifications; either one re-reads the per-window DPI and lets
			// subclasses drop size-specific resources.
			if (m.Msg == 0x02E3 || m.Msg == 0x04E0)
			{
				dpi = DPIAwareAPI.GetDpiForWindow(this.Handle);
				UpdateDPI();
			}
			#endregion
		}

		/// <summary>
		/// UpdateDPI handler
		/// </summary>
		protected virtual void UpdateDPI()
		{
		}

		/// <summary>
		/// Select handler
		/// </summary>
		/// <param name="directed"></param>
		/// <param name="forward"></param>
		protected override void Select(bool directed, bool forward)
		{
			base.Select(directed, forward);
			// Select is reached through keyboard navigation, so focus is marked as not from the
			// mouse; OnMouseDown and OnMouseClick set it back to true.
			mouseFocus = false;
		}

		/// <summary>
		/// OnLeave handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
			State = ControlState.isUp;
			this.Invalidate();
		}

		/// <summary>
		/// OnMouseLeave handler
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnMouseLeave(EventArgs eventargs)
		{
			base.OnMouseLeave(eventargs);
			State = ControlState.isUp;
		}

		/// <summary>
		/// OnMouseMove handler
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);
			// Hover is only shown while no button is held, so dragging with a pressed button keeps
			// the pressed state.
			if (mevent.Button == MouseButtons.None)
			{
				State = ControlState.isFocused;
			}
		}

		/// <summary>
		/// OnMouseDown handler
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);
			mouseFocus = true;
			State = ControlState.isPressed;
		}

		/// <summary>
		/// OnMouseClick handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			mouseFocus = true;
		}

		/// <summary>
		/// OnPaint handler
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			DrawControlArgs ca = new DrawControlArgs();
			ca.State = State;

			// Each paint gets a fresh argument object so values set by a Draw handler never carry
			// over to the next paint.
			this.OnDraw(e, ca);
			ca = null;
		}

		/// <summary>
		/// OnDraw handler
		/// </summary>
		/// <param name="e"></param>
		/// <param name="ca"></param>
		protected virtual void OnDraw(PaintEventArgs e, DrawControlArgs ca)
		{
			// Handlers may fill the DrawControlArgs to override colours, glyph or font, or set
			// Cancel to skip the subclass drawing.
			Draw?.Invoke(e, ca);
		}
	}
}
