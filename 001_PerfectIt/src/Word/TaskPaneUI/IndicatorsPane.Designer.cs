#pragma warning disable
using TorvoTor.Logging.NLog.Tracer.Adapters;
namespace PerfectIt.Word.TaskPaneUI
{
    public partial class IndicatorsPane : System.Windows.Forms.UserControl
    {
        #region Fields
        uint msgID;
        // What the setters last asked for; a panel's Visible reads false while the pane's parent is hidden.
        bool keyboardShown = true, changesShown = true;
        System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;
        private TorvoTor.Controls.Label labelKeyboardMain;
        private System.Windows.Forms.PictureBox pictureKeyboardMain;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureChangesOnly;
        private TorvoTor.Controls.Label labelChangesOnly;

        #endregion

        #region Constructor
        public IndicatorsPane()
        {
            logger.TraceEnter(".ctor()", (System.Tuple<string, string>[])null, (string[])null, (object[])null);
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            msgID = 1042U;
            this.components = null;
            try
            {
                this.InitializeComponent();

            }
            catch (System.Exception e)
            {
            object error;
            error = e;
            string[] names = new string[1];
            object[] values = new object[1];
            names[0] = "$exception";
            values[0] = error;
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), names, values);

                throw;
            }
            logger.TraceLeave(".ctor()", (System.Tuple<string, string>[])null, start, System.Diagnostics.Stopwatch.GetTimestamp(), (string[])null, (object[])null);

        }
        #endregion

        #region Properties

        internal bool KeyboardVisible
        {
            get { return this.panel1.Visible; }
            set
            {
                if (value)
                    this.Visible = true;
                else
                    TorvoTor.Controls.Utilities.WinAPI.PostMessage(Handle, msgID, System.IntPtr.Zero,
                        System.IntPtr.Zero);

                keyboardShown = value;
                this.panel1.Visible = value;
            }
        }

        internal bool ChangesVisible
        {
            get { return this.panel2.Visible; }
            set
            {
                if (value)
                    this.Visible = true;
                else
                    TorvoTor.Controls.Utilities.WinAPI.PostMessage(Handle, msgID, System.IntPtr.Zero, System.IntPtr.Zero);
                
                changesShown = value;
                this.panel2.Visible = value;

            }
        }
        #endregion

        #region Methods

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);

            if (m.Msg == this.msgID)
                Visible = keyboardShown || changesShown;
        }
        #endregion

        #region Disposer
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer Work
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorsPane));
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelKeyboardMain = new TorvoTor.Controls.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelChangesOnly = new TorvoTor.Controls.Label();
            this.pictureChangesOnly = new System.Windows.Forms.PictureBox();
            this.pictureKeyboardMain = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureChangesOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureKeyboardMain)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelKeyboardMain);
            this.panel1.Controls.Add(this.pictureKeyboardMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(138, 36);
            this.panel1.TabIndex = 52;
            // 
            // labelKeyboardMain
            // 
            this.labelKeyboardMain.AutoSize = true;
            this.labelKeyboardMain.BackColor = System.Drawing.Color.Transparent;
            this.labelKeyboardMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelKeyboardMain.Location = new System.Drawing.Point(47, 12);
            this.labelKeyboardMain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelKeyboardMain.Name = "labelKeyboardMain";
            this.labelKeyboardMain.Size = new System.Drawing.Size(88, 15);
            this.labelKeyboardMain.TabIndex = 51;
            this.labelKeyboardMain.Text = "Keyboard input";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pictureChangesOnly);
            this.panel2.Controls.Add(this.labelChangesOnly);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(138, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(162, 36);
            this.panel2.TabIndex = 53;
            // 
            // labelChangesOnly
            // 
            this.labelChangesOnly.AutoSize = true;
            this.labelChangesOnly.BackColor = System.Drawing.Color.Transparent;
            this.labelChangesOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.labelChangesOnly.Location = new System.Drawing.Point(46, 12);
            this.labelChangesOnly.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelChangesOnly.Name = "labelChangesOnly";
            this.labelChangesOnly.Size = new System.Drawing.Size(113, 15);
            this.labelChangesOnly.TabIndex = 52;
            this.labelChangesOnly.Text = "Check changes only";
            // 
            // pictureChangesOnly
            // 
            this.pictureChangesOnly.BackColor = System.Drawing.Color.Transparent;
            this.pictureChangesOnly.Image = global::PerfectIt.Shared.AddinImages.view_changes_32;
            this.pictureChangesOnly.Location = new System.Drawing.Point(10, 2);
            this.pictureChangesOnly.Margin = new System.Windows.Forms.Padding(2);
            this.pictureChangesOnly.Name = "pictureChangesOnly";
            this.pictureChangesOnly.Size = new System.Drawing.Size(32, 32);
            this.pictureChangesOnly.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureChangesOnly.TabIndex = 53;
            this.pictureChangesOnly.TabStop = false;
            // 
            // pictureKeyboardMain
            // 
            this.pictureKeyboardMain.BackColor = System.Drawing.Color.Transparent;
            this.pictureKeyboardMain.Image = global::PerfectIt.Shared.AddinImages.keyboard_32;
            this.pictureKeyboardMain.Location = new System.Drawing.Point(10, 2);
            this.pictureKeyboardMain.Margin = new System.Windows.Forms.Padding(2);
            this.pictureKeyboardMain.Name = "pictureKeyboardMain";
            this.pictureKeyboardMain.Size = new System.Drawing.Size(32, 32);
            this.pictureKeyboardMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureKeyboardMain.TabIndex = 50;
            this.pictureKeyboardMain.TabStop = false;
            // 
            // IndicatorsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "IndicatorsPane";
            this.Size = new System.Drawing.Size(300, 36);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureChangesOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureKeyboardMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Statics

        static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(IndicatorsPane));
        #endregion




    }

}
#pragma warning restore
