/*
 * A small pane with one label that fills it inside 4 pixels of padding. The label is internal, so
 * other code in the assembly sets the instruction text. The constructor builds the label and then
 * turns off the Selectable style. Entry, exit and any exception are logged with timing, and the
 * exception is rethrown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
    public class StartInstructionsPane : UserControl
    {
        #region Constructor

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StartInstructionsPane));

        public StartInstructionsPane()
        {
            Logger.TraceEnter("StartInstructionsPane", null, null, null);

            var logSw = Stopwatch.GetTimestamp();
            components = null;

            try
            {
                InitializeComponent();
                // With Selectable off, the pane cannot receive focus by selection, so keyboard
                // focus moves past it.
                SetStyle(ControlStyles.Selectable, false);
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("StartInstructionsPane", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("StartInstructionsPane", null, logSw, Stopwatch.GetTimestamp(), null, null);
        }

        #endregion

        #region dispose

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned here, so only base disposal does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.InstructionsLabel = new TorvoTor.Controls.Label();
            this.SuspendLayout();
            // 
            // _labelInstructions
            // 
            this.InstructionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InstructionsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.InstructionsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.InstructionsLabel.Location = new System.Drawing.Point(4, 4);
            this.InstructionsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.InstructionsLabel.Name = "_labelInstructions";
            this.InstructionsLabel.Size = new System.Drawing.Size(292, 38);
            this.InstructionsLabel.TabIndex = 3;
            this.InstructionsLabel.Text = "Instructions Text";
            this.InstructionsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StartInstructionsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.InstructionsLabel);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "StartInstructionsPane";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(300, 46);
            this.ResumeLayout(false);

        }

        #endregion

        #region Control Variables Declaration Area

        /// <summary>
        /// Docked to fill, so its 292x38 design size follows the pane's size minus padding.
        /// </summary>
        internal TorvoTor.Controls.Label InstructionsLabel;

        #endregion
    }
}
