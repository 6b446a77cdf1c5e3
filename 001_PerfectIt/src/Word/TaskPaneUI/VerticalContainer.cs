/*
 * Hosts a header panel above a vertical table layout and keeps the layout filling the remaining
 * height, turning on scrolling when that height drops below the layout's minimum. LayoutResize
 * passes the layout's size changes on to subscribers. ShowAsync can delay showing the control. A
 * background thread waits, then posts a private window message back to this control, and WndProc
 * turns that message into a Show call on the thread that owns the handle.
 */
using TorvoTor.Controls.Utilities;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace PerfectIt.Word.TaskPaneUI
{
  public partial class VerticalContainer : UserControl
  {
    private static readonly LoggerAdapter Tracer
      = LogManagerAdapter.GetLogger(typeof(VerticalContainer));

    public VerticalContainer()
    {
      Tracer.TraceEnter(".ctor()", null, null, null);
      var startTicks = Stopwatch.GetTimestamp();
      {
        // Message id for the delayed-show message. WndProc acts on it only when it arrives with
        // wParam 1.
        msgId = 0x04C5;
        thisHandle = IntPtr.Zero;
        LayoutResize = null;
        components = null;
        try
        {
          InitializeComponent();
          Dock = DockStyle.Fill;
          // Passes on the inner panel's resizes, so owners can react to layout size changes
          // without subscribing to LayoutPanel themselves.
          LayoutPanel.Resize += LayoutPanel_Resize;
        }
        catch (Exception ex)
        {
          Tracer.TraceLeave(
            ".ctor()", null, startTicks, Stopwatch.GetTimestamp(),
            new[] { "$exception" }, new object[] { ex }
          );
          throw;
        }
      }
      Tracer.TraceLeave(".ctor()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
    }

    private void LayoutPanel_Resize(object sender, EventArgs e)
    {
      // Raised with LayoutPanel as the sender, not this container.
      LayoutResize?.Invoke(LayoutPanel, e);
    }

    public event EventHandler LayoutResize;

    public void Clear()
    {
      Tracer.TraceEnter("Clear()", null, null, null);
      var startTicks = Stopwatch.GetTimestamp();
      {
        try
        {
          HeaderPanel.Controls.Clear();
          LayoutPanel.Controls.Clear();
        }
        catch (Exception ex)
        {
          Tracer.TraceLeave(
            "Clear()", null, startTicks, Stopwatch.GetTimestamp(),
            new[] { "$exception" }, new object[] { ex }
          );
          throw;
        }
      }
      Tracer.TraceLeave("Clear()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
    }

    private void OnResize(object sender, EventArgs e)
    {
      if (LayoutPanel != null)
      {
        // Example: a control height of 560 with a 36-pixel header leaves 524. If the layout
        // minimum is 600, scrolling turns on and the layout is held at 600. Otherwise it takes all
        // 524.
        var availHeight
          = Height - HeaderPanel.Height;
        var minHeight
          = LayoutPanel.MinimumSize.Height;
        if (availHeight < minHeight)
        {
          AutoScroll = true;
          LayoutPanel.Height = minHeight;
        }
        else
        {
          AutoScroll = false;
          LayoutPanel.Height = availHeight;
        }
      }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      // Cached here so the background thread in ShowAsync can post to the window without reading
      // Control.Handle off the UI thread.
      thisHandle = Handle;
    }

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);
      if (
        (m.Msg == msgId)
        && (m.WParam.ToInt32() == 1)
      )
      {
        ShowAsync(delay: 0, async: false);
      }
    }

    public void ShowAsync(int delay, bool async = true)
    {
      Tracer.TraceEnter(
        "ShowAsync(Int32, Boolean)", null,
        new[] { "delay", "async" }, new object[] { delay, async }
      );
      var startTicks = Stopwatch.GetTimestamp();
      {
        try
        {
          if (async)
          {
            // Forces the handle, and so thisHandle, to exist before the thread posts. Otherwise
            // thisHandle would still be IntPtr.Zero.
            if (!IsHandleCreated) CreateHandle();
            new Thread((param) =>
            {
              Thread.Sleep((int)param);
              WinAPI.PostMessage(
                thisHandle, msgId, new IntPtr(1), IntPtr.Zero
              );
            }).Start(delay);
          }
          else
          {
            Show();
          }
        }
        catch (Exception ex)
        {
          Tracer.TraceLeave(
            "ShowAsync(Int32, Boolean)", null, startTicks, Stopwatch.GetTimestamp(),
            new[] { "$exception" }, new object[] { ex }
          );
          throw;
        }
      }
      Tracer.TraceLeave("ShowAsync(Int32, Boolean)", null, startTicks, Stopwatch.GetTimestamp(), null, null);
    }

    private uint msgId;
    private IntPtr thisHandle;

    internal void UpdateSize()
    {
      // Reapplies the height rules on demand. OnResize ignores its EventArgs, so passing null is
      // fine.
      OnResize(this, null);
    }

    /// <summary> 
    /// 使用されているリソースをすべてクリーンアップします。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
