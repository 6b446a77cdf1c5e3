/*
 * Shows a small progress window that does not take focus, with a heading, an instruction line and
 * a progress bar, and centers it over the active window when it loads. Callers show it with Show
 * and push progress with AddToProgress, which works from any thread and stops at the bar's
 * maximum. AddInstruction replaces the texts, and the instruction text it stores is written back
 * to the label on each progress step. WndProc keeps the window from being resized by its borders.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;

namespace TorvoTor.Controls.Forms
{
    public class WaitForm : Form
    {
        private string mInstructionText;
        private IContainer components;

        protected ProgressBar CheckProgress;

        protected System.Windows.Forms.Label HeadingLabel;

        protected System.Windows.Forms.Label InstructionsLabel;

        /// <summary>
        /// The controls are built first because AddInstruction writes to the labels; empty
        /// arguments keep the designer texts.
        /// </summary>
        public WaitForm(string instruction = "", string title = "")
        {
            InitializeComponent();
            AddInstruction(instruction, title);
        }

        public string InstructionText { get { return mInstructionText; } set { mInstructionText = value; } }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// Empty or null arguments leave that label as it is. Refresh repaints at once instead of
        /// waiting for a queued paint message. Call this on the thread that owns the form.
        /// </summary>
        public void AddInstruction(string instruction = "", string title = "")
        {
            if (!string.IsNullOrEmpty(instruction))
            {
                InstructionText = instruction;
                InstructionsLabel.Text = instruction;
                InstructionsLabel.Refresh();
            }

            if (!string.IsNullOrEmpty(title))
            {
                HeadingLabel.Text = title;
                HeadingLabel.Refresh();
            }
        }

        /// <summary>
        /// From another thread the call is queued with BeginInvoke and returns without waiting. The
        /// value is clamped: at 90 of 100, adding 15 gives 105, so the value is set to 100.
        /// </summary>
        public void AddToProgress(int count)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(() => AddToProgress(count)));
                return;

            }

            if (CheckProgress.Value + count <= CheckProgress.Maximum)
            {
                CheckProgress.Value += count;
                if (!String.IsNullOrEmpty(InstructionText))
                {
                    InstructionsLabel.Text = InstructionText;
                }
            }
            else
            {
                CheckProgress.Value = CheckProgress.Maximum;
                if (!String.IsNullOrEmpty(InstructionText))
                {
                    InstructionsLabel.Text = InstructionText;
                }
            }

            InstructionsLabel.Refresh();
            CheckProgress.Refresh();
            Refresh();
        }

        public void ResetProgress()
        {
            this.SetValue(CheckProgress, 0);
        }

        /// <summary>
        /// Only a hidden form is shown, owned by the window WinAPI.GetOwnerWindow returns; DoEvents
        /// then processes pending messages so the form gets painted.
        /// </summary>
        public new void Show()
        {
            if (!Visible)
                Show(WinAPI.GetOwnerWindow());
            Application.DoEvents();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // WM_NCACTIVATE with a nonzero wParam draws the title bar as active, even though the
            // form is shown without activation.
            WinAPI.PostMessage(this.Handle, 0x86u /* WM_NCACTIVATE */, new IntPtr(1), IntPtr.Zero);
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Prevent resizing WaitForm from its sizing borders
            if (m.Msg == 0x84 /* WM_NCHITTEST*/)
            {
                // Base processing must run first so the hit-test result exists; codes 10 to 17 are
                // the eight edge and corner sizing zones, and each is answered as a plain border.
                int result = m.Result.ToInt32();
                if (result >= 10 /* HTLEFT */ && result <= 17 /* HTBOTTOMRIGHT */)
                {
                    m.Result = (IntPtr)18 /* HTBORDER */;
                }
            }
        }

        private void WaitForm_Load(object sender, System.EventArgs e)
        {
            var owner = WinAPI.GetActiveWindow();
            WinAPI.RECT rect;
            WinAPI.GetWindowRect(owner, out rect);
            // StartPosition is Manual, so this placement is kept: with the active window spanning
            // x 100 to 900 and a form 400 wide, Left is 100 + (800 - 400) / 2 = 300.
            this.Location = new Point(rect.Left + (rect.Right - rect.Left - Width) / 2, rect.Top + (rect.Bottom - rect.Top - Height) / 2);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitForm));
            this.CheckProgress = new ProgressBar();
            this.HeadingLabel = new System.Windows.Forms.Label();
            this.InstructionsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.CheckProgress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.CheckProgress.Location = new Point(26, 126);
            this.CheckProgress.Margin = new Padding(2);
            this.CheckProgress.Name = "CheckProgress";
            this.CheckProgress.Size = new Size(341, 16);
            this.CheckProgress.TabIndex = 0;

            this.HeadingLabel.AutoSize = true;
            this.HeadingLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.HeadingLabel.Location = new Point(26, 20);
            this.HeadingLabel.Margin = new Padding(2, 0, 2, 0);
            this.HeadingLabel.Name = "HeadingLabel";
            this.HeadingLabel.Size = new Size(253, 20);
            this.HeadingLabel.TabIndex = 1;
            this.HeadingLabel.Text = "Checking configuration data...";

            this.InstructionsLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.InstructionsLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.InstructionsLabel.Location = new Point(26, 55);
            this.InstructionsLabel.Margin = new Padding(2, 0, 2, 0);
            this.InstructionsLabel.Name = "InstructionsLabel";
            this.InstructionsLabel.Size = new Size(341, 64);
            this.InstructionsLabel.TabIndex = 2;
            this.InstructionsLabel.Text = "Please wait";

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(395, 171);
            this.ControlBox = false;
            this.Controls.Add(this.InstructionsLabel);
            this.Controls.Add(this.HeadingLabel);
            this.Controls.Add(this.CheckProgress);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckingSystem";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Checking System";
            this.Load += this.WaitForm_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
