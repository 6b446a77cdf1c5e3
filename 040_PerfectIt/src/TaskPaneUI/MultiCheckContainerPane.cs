/*
 * Shows a group box holding a label with the test-type text of a MultiDocSettingsModel and two
 * buttons labelled Refresh and Change. The constructor stores the model, builds the controls and
 * then calls RefreshData, so the label shows the model's text straight away. After that, callers
 * run RefreshData again whenever the model changes. No click handlers are attached here; the
 * buttons are internal so other code in the assembly can wire them. The constructor and
 * RefreshData log entry and exit timing, and they log and rethrow any exception.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.MultiDoc;

namespace PerfectIt.TaskPaneUI
{
    /// <summary>
    /// We'll need a second settings instance for multidoc tests so let's isolate this to a usercontrol.
    /// </summary>
    public class MultiCheckContainerPane : UserControl
    {
        #region Instance data

        /// <summary>
        /// Source of the label text; assigned once in the constructor and never null after
        /// construction succeeds.
        /// </summary>
        private readonly MultiDocSettingsModel _multiDocSettingsModel;

        #endregion

        #region Constructor

        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof (MultiCheckContainerPane));

        public MultiCheckContainerPane(MultiDocSettingsModel model)
        {
            // The model is logged before it is checked, so a null argument still appears in the
            // trace.
            Logger.TraceEnter("MultiCheckContainerPane", null, new[] { nameof(model) }, new object[] { model });
            // Raw tick count; TraceLeave receives it with a second timestamp to report the elapsed
            // time.
            var logSw = Stopwatch.GetTimestamp();
            components = null;
            try
            {
                // Checked before InitializeComponent, so no controls are created for a null model.
                if (model == null)
                {
                    throw new ArgumentNullException("model");
                }
                // Order matters: RefreshData reads both this field and TestTypeLabel, which
                // InitializeComponent creates, so either one missing would raise a
                // NullReferenceException.
                _multiDocSettingsModel = model;
                InitializeComponent();
                RefreshData();
            }
            catch (Exception ex)
            {
                // The failure is logged with its timing, then rethrown with throw; so the original
                // stack trace is kept.
                Logger.TraceLeave("MultiCheckContainerPane", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("MultiCheckContainerPane", null, logSw, Stopwatch.GetTimestamp(), null, null);

        }
        #endregion

        /// <summary>
        /// To be called whenever the _multiDocSettingsObject is updated.
        /// </summary>
        public void RefreshData()
        {
            Logger.TraceEnter("RefreshData", null, null, null);
            var logSw = Stopwatch.GetTimestamp();
            try
            {
                // The label has AutoEllipsis set, so text longer than its width is cut off with an
                // ellipsis.
                TestTypeLabel.Text = _multiDocSettingsModel.TestTypeString;
            }
            catch (Exception ex)
            {
                Logger.TraceLeave("RefreshData", null, logSw, Stopwatch.GetTimestamp(), new[] { "Exception" }, new object[] { ex });
                throw;
            }
            Logger.TraceLeave("RefreshData", null, logSw, Stopwatch.GetTimestamp(), null, null);

        }

        #region dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so here it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// The IContainer requided by designer.
        /// </summary> 
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            this.groupBoxResultsDescription = new System.Windows.Forms.GroupBox();
            this.TestTypeLabel = new System.Windows.Forms.Label();
            this.RightButton = new System.Windows.Forms.Button();
            this.LeftButton = new System.Windows.Forms.Button();
            this.groupBoxResultsDescription.SuspendLayout();
            this.SuspendLayout();

            #region set up the groupbox that contains the panel

            this.groupBoxResultsDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBoxResultsDescription.Controls.Add(this.TestTypeLabel);
            this.groupBoxResultsDescription.Controls.Add(this.RightButton);
            this.groupBoxResultsDescription.Controls.Add(this.LeftButton);
            this.groupBoxResultsDescription.Location = new System.Drawing.Point(8, 4);
            this.groupBoxResultsDescription.Name = "groupBoxResultsDescription";
            this.groupBoxResultsDescription.Size = new System.Drawing.Size(284, 45);
            this.groupBoxResultsDescription.TabIndex = 38;
            this.groupBoxResultsDescription.TabStop = false;
            this.groupBoxResultsDescription.Text = "SettingRestults";

            #endregion

            #region set hup the label
            this.TestTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestTypeLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TestTypeLabel.AutoEllipsis = true;
            this.TestTypeLabel.Location = new System.Drawing.Point(6, 21);
            this.TestTypeLabel.Name = "labelResultsDescription";
            this.TestTypeLabel.Size = new System.Drawing.Size(144, 13);
            this.TestTypeLabel.TabIndex = 2;
            this.TestTypeLabel.Text = "ResultsDescription";
            #endregion

            #region Set up te buttons.
            this.RightButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RightButton.Location = new System.Drawing.Point(218, 14);
            this.RightButton.Name = "buttonChange";
            this.RightButton.Size = new System.Drawing.Size(55, 24);
            this.RightButton.TabIndex = 1;
            this.RightButton.Text = "Change";
            this.RightButton.UseVisualStyleBackColor = true;
            //
            // buttonRefresh
            //
            this.LeftButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.LeftButton.Location = new System.Drawing.Point(156, 14);
            this.LeftButton.Name = "buttonRefresh";
            this.LeftButton.Size = new System.Drawing.Size(57, 24);
            this.LeftButton.TabIndex = 0;
            this.LeftButton.Text = "Refresh";
            this.LeftButton.UseVisualStyleBackColor = true;
            #endregion
            //
            // ResultsPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBoxResultsDescription);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ResultsPane";
            this.Size = new System.Drawing.Size(300, 53);
            this.groupBoxResultsDescription.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Component Designer Generated
        #region Controls

        /// <summary>
        /// Internal so the owning pane can read or set the label and hook up the buttons.
        /// </summary>
        internal System.Windows.Forms.Label TestTypeLabel;
        internal System.Windows.Forms.Button RightButton;
        internal System.Windows.Forms.Button LeftButton;
        private GroupBox groupBoxResultsDescription;

        #endregion
    }
}
