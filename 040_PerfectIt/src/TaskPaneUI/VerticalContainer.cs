/*
 * Hosts a header panel above a single-column table layout and keeps that layout filling the
 * remaining height, with scrolling switched on when the height drops below the layout's minimum.
 * Resizes of the inner layout are passed on to LayoutResize subscribers. ShowAsync can defer
 * showing the control: a worker thread sleeps, then posts a private window message to this
 * control's handle. WndProc handles that message on the UI thread by calling Show. The handle must
 * exist before the post, so it is stored in OnHandleCreated and created on demand.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
	public partial class VerticalContainer : UserControl
	{
		private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(VerticalContainer));
		/// <summary>
		/// Message id shared by the post in ShowAsync and the check in WndProc; both sides must use
		/// the same value.
		/// </summary>
		private uint _showMessage;
		/// <summary>
		/// Stored in OnHandleCreated so the worker thread can post without reading the control's
		/// Handle property off the UI thread.
		/// </summary>
		private IntPtr _windowHandle;
		private EventHandler _layoutResize;

		public event EventHandler LayoutResize
		{
			add { _layoutResize += value; }
			remove { _layoutResize -= value; }
		}

		public VerticalContainer()
		{
			Logger.TraceEnter();
			var startTime = Stopwatch.GetTimestamp();
			_showMessage = 1221;
			_windowHandle = IntPtr.Zero;
			_layoutResize = null;
			try {
				InitializeComponent();
				Dock = DockStyle.Fill;
				// The inner layout's resize is forwarded with ContentLayout, not this control, as
				// the sender.
				ContentLayout.Resize += (sender, args) => {
					if (_layoutResize != null)
						_layoutResize.Invoke(ContentLayout, args);
				};
			}
			catch (Exception ex)
			{
				Logger.TraceLeave(startTime,
				                  null,
				                  new string[] { "exception", },
				                  new object[] { ex, });
				throw;
			}
			Logger.TraceLeave(startTime);
		}
		
		private void OnLayoutResize(object sender, EventArgs e)
		{
			if (_layoutResize != null)
				_layoutResize.Invoke(ContentLayout, e);
		}

		public void Clear()
		{
			Logger.TraceEnter();
			var startTime = Stopwatch.GetTimestamp();
			try
			{
				HeaderPanel.Controls.Clear();
				ContentLayout.Controls.Clear();
			}
			catch(Exception ex)
			{
				Logger.TraceLeave(startTime, null,
				                  new string[] { "exception", },
				                  new object[] { ex, });
				throw;
			}
			Logger.TraceLeave(startTime);
		}
		
		private void VerticalContainer_Resize(object sender, EventArgs e)
		{
			if (ContentLayout != null)
			{
				// Example: control height 560 and header 36 leave 524. If the layout's minimum
				// height is 600, AutoScroll turns on and the layout stays at 600; otherwise it
				// stretches to 524.
				var available = this.Height - HeaderPanel.Height;
				var minimum = ContentLayout.MinimumSize.Height;
				if (available < minimum)
				{
					AutoScroll = true;
					ContentLayout.Height = minimum;
				}
				else
				{
					AutoScroll = false;
					ContentLayout.Height = available;
				}
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			_windowHandle = Handle;
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// Base processing runs first for every message; only this control's own message with
			// wParam 1, as posted by ShowAsync's thread, triggers the show.
			if (m.Msg == _showMessage && m.WParam.ToInt32() == 1)
			{
				ShowAsync(0, false);
			}
		}

		public void ShowAsync(int delay, bool async = true)
		{
			Logger.TraceEnter(new string[] { "delay", "async", },
			                  new object[] { delay, async, });
			var startTime = Stopwatch.GetTimestamp();
			try
			{
				if (async)
				{
					// _windowHandle is set only in OnHandleCreated, and CreateHandle triggers that
					// before the thread posts.
					if (!IsHandleCreated)
						CreateHandle();
					// The delay in milliseconds is the thread's start state. The thread posts
					// rather than calling Show, so the control is shown on its own UI thread.
					var t = new Thread(state =>
					                   {
					                   	Thread.Sleep((int)state);
					                   	WinAPI.PostMessage(_windowHandle, _showMessage, new IntPtr(1), IntPtr.Zero);
					                   });
					t.Start(delay);
				}
				else
					this.Show();
			}
			catch (Exception ex)
			{
				Logger.TraceLeave(startTime,
					              null,
					              new string[] { "exception", },
					              new object[] { ex, });
				throw;
			}
			Logger.TraceLeave(startTime);
		}

		internal void UpdateLayout()
		{
			// Applies the same height rule as a resize, on demand; the handler never reads its
			// EventArgs, so null is fine.
			VerticalContainer_Resize(this,null);
		}
	}
}
