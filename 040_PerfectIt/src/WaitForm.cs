using TorvoTor.PerfectIt.Core;
using PerfectIt.Helpers;
using PerfectIt.Properties;
using PerfectIt.Windows;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt
{
  /// <summary>
  /// Show wait/progress form for a long time invoke.
  /// </summary>
  public partial class WaitForm : Form
  {
    /// <summary>
    /// When set, this replaces the instruction text on every AddToProgress call; when empty, the
    /// current text is left alone.
    /// </summary>
    public string strInstructionText;
    private readonly AddinModule _module = AddinModule.CurrentInstance;

    /// <summary>
    /// Construct a progress wait form with two labes and a progress bar
    /// </summary>
    /// <param name="overRideTitle">Title - main lable content</param>
    public WaitForm(string overRideTitle="")
    {
      InitializeComponent();

      if (Settings.Default.Solriza)
      {
        var name = ProgramProperties.PerfectItName(Settings.Default.Solriza);
        headerTitle.Text = headerTitle.Text.Replace("PerfectIt", name);
      }

        if (!String.IsNullOrEmpty(overRideTitle))
        {
            headerTitle.Text = overRideTitle;
        }
    }

    /// <summary>
    /// Showing the form does not take focus from the window the user is working in.
    /// </summary>
    protected override bool ShowWithoutActivation => true;

    /// <summary>
    /// Update progress by adding a count
    /// </summary>
    /// <param name="count">Count to be added to the prgress</param>
    public void AddToProgress(int count)
    {
      // The value is clamped at Maximum, because setting ProgressBar.Value above Maximum throws. A
      // negative count that drops below Minimum is not clamped.
      if (progressBar.Value + count > progressBar.Maximum)
      {
        progressBar.Value = progressBar.Maximum;
        if (!String.IsNullOrEmpty(strInstructionText)) instruction.Text = strInstructionText;
        // Explicit repaints are needed because the UI thread is busy with the long task and does
        // not pump paint messages between calls.
        instruction.Refresh();
        progressBar.Refresh();
      }
      else
      {
        progressBar.Value += count;
        if (!String.IsNullOrEmpty(strInstructionText)) instruction.Text = strInstructionText;
        instruction.Refresh();
        progressBar.Refresh();
      }
      Refresh();
    }

    public void ResetProgress()
    {
      this.SetValue(progressBar, 0);
    }

    public new void Show()
    {
      Show(WinAPI.GetOwnerWindow());
      // Pumps pending messages so the form paints at once, before the caller blocks the UI thread.
      Application.DoEvents();
    }

    protected override void OnResize(System.EventArgs e)
    {
      base.OnResize(e);
    }

    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // Posting WM_NCACTIVATE with wParam 1 draws the title bar as active, even though the form
      // was shown without activation.
      WinAPI.PostMessage(Handle, 0x0086, new IntPtr(1), IntPtr.Zero); // WM_NCACTIVATE
    }

    /// <summary>
    /// Add instruction and header text
    /// </summary>
    /// <param name="strInstruction"></param>
    /// <param name="strHeaderTitle"></param>
    public void AddInstruction(string strInstruction = "", string strHeaderTitle = "")
    {
      if (!String.IsNullOrEmpty(strInstruction))
      {
        instruction.Text = strInstruction;
        instruction.Refresh();
      }
      if (!String.IsNullOrEmpty(strHeaderTitle))
      {
        headerTitle.Text = strHeaderTitle;
        headerTitle.Refresh();
      }
    }

    protected override void WndProc(ref Message m)
    {
      base.WndProc(ref m);

      if (m.Msg == 0x0084)
      {
        int result = m.Result.ToInt32();
        // Maps the sizing hit codes to HTBORDER so the form cannot be resized.
        if (result >= 10 && result <= 17) m.Result = (IntPtr)18;
      }
    }

    /// <summary>
    /// Center the form over the active window.
    /// </summary>
    private void WaitForm_Load(object sender, EventArgs e)
    {
      WinAPI.RECT rect;
      WinAPI.GetWindowRect(WinAPI.GetActiveWindow(), out rect);
      // Centres the form on the active window's screen rectangle. If that window is smaller than
      // the form, the offsets go negative and the form overhangs it on both sides.
      Location = new Point(rect.Left + (rect.Right - rect.Left - Width) / 2, rect.Top + (rect.Bottom - rect.Top - Height) / 2);
    }
  }
}
