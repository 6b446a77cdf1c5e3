/*
 * Base for owner-drawn buttons: mouse and focus events move a ControlState, each change repaints,
 * and OnPaint hands that state to Draw subscribers through DrawControlArgs instead of painting
 * itself. It also keeps a DPI value that starts at the system DPI and is reread from the window
 * when either of two window messages arrives, after which subclasses react through UpdateDPI.
 * IsMouseFocus tells subclasses whether focus last came from the mouse or through Select.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using WinAPI = TorvoTor.Controls.Utilities.WinAPI;

namespace TorvoTor.Controls
{
	/// <summary>
	/// Represents inheritable custom control interface.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public abstract class CustomControl : Button
	{
		/// <summary>
		/// Subclasses may assign this field directly, which skips the repaint that the State setter
		/// performs.
		/// </summary>
		protected ControlState state;
		private DrawEventHandler drawHandler;
		private BorderStyle border = BorderStyle.FixedSingle;
		protected int dpi = WinAPI.GetSystemDpi();
		/// <summary>
		/// True after a mouse press or click, and false once Select moves focus here, for example
		/// by keyboard.
		/// </summary>
		private bool _MouseFocus = true;

		public CustomControl()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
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

		[DefaultValue(BorderStyle.FixedSingle)]
		public BorderStyle Border
		{
			get
			{
				return border;
			}
			set
			{
				if (border != value)
				{
					// Fixed3D is not drawn separately; it is stored as FixedSingle.
					border = value == BorderStyle.Fixed3D ? BorderStyle.FixedSingle : value;
					Invalidate(false);
				}
			}
		}

		[Browsable(false)]
		public int DPI
		{
			get
			{
				return dpi;
			}
		}

		protected bool IsMouseFocus
		{
			get
			{
				return _MouseFocus;
			}
		}

		public event DrawEventHandler Draw
		{
			add
			{
				DrawEventHandler oldHandler, prevHandler;
				// Lock-free add: if another thread replaced drawHandler between the read and the
				// CompareExchange, the exchange returns a different delegate and the combine is
				// retried.
				do
				{
					oldHandler = drawHandler;
					prevHandler = (DrawEventHandler)Delegate.Combine(oldHandler, value);
				} while (System.Threading.Interlocked.CompareExchange(ref drawHandler, prevHandler, oldHandler) != oldHandler);
			}
			remove
			{
				DrawEventHandler oldHandler, prevHandler;
				do
				{
					oldHandler = drawHandler;
					prevHandler = (DrawEventHandler)Delegate.Remove(oldHandler, value);
				} while (System.Threading.Interlocked.CompareExchange(ref drawHandler, prevHandler, oldHandler) != oldHandler);
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// On these messages the DPI is reread for this window's handle, then UpdateDPI lets
			// subclasses rescale.
			if (m.Msg == 0x2E3 || m.Msg == 0x4E0)
			{
				dpi = TorvoTor.Controls.Utilities.DPIAwareAPI.GetDpiForWindow(Handle);
				UpdateDPI();
			}
		}

		protected virtual void UpdateDPI()
		{
		}

		protected override void Select(bool directed, bool forward)
		{
			base.Select(directed, forward);

			_MouseFocus = false;
		}

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			State = ControlState.isUp;

			Invalidate();
		}

		protected override void OnMouseLeave(EventArgs eventargs)
		{
			base.OnMouseLeave(eventargs);

			State = ControlState.isUp;
		}

		protected override void OnMouseMove(MouseEventArgs mevent)
		{
			base.OnMouseMove(mevent);

			// Hovering with no button held shows the focused look; while a button is held, the
			// pressed state set in OnMouseDown stays.
			if (mevent.Button == MouseButtons.None)
			{
				State = ControlState.isFocused;
			}
		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);

			_MouseFocus = true;

			State = ControlState.isPressed;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);

			_MouseFocus = true;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// base.OnPaint is not called, so Button's own drawing and the Paint event are skipped;
			// a fresh args object carries only State, and Draw handlers fill in the rest.
			DrawControlArgs drawArgs = new()
			{
				State = State
			};

			OnDraw(e, drawArgs);
		}

		protected virtual void OnDraw(PaintEventArgs e, DrawControlArgs ca)
		{
			drawHandler?.Invoke(e, ca);
		}
	}

}
