using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
    public class StyleTipContainerPane : UserControl
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleTipContainerPane));

        #region Private fields

        private int compactHeight;
        private int normalRequiredHeight;
        private bool isVisibilityRequested;
        private bool isAutoSwitchChangeInProgress;
        private bool isHidden;
        private bool isCompact;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Controls

        internal System.Windows.Forms.CheckBox firstCheckBox;
        internal System.Windows.Forms.CheckBox secondCheckBox;
        internal System.Windows.Forms.GroupBox styleTipGroup;
        internal System.Windows.Forms.Label tipLabel;

        #endregion

        #region Constructor

        /// <summary>
        /// Construct an instance of a StyleTipContainerPane.
        /// </summary>
        public StyleTipContainerPane()
        {
            logger.TraceEnter();

            var methodStartTime = Stopwatch.GetTimestamp();

            compactHeight = 0;
            normalRequiredHeight = 0;
            isVisibilityRequested = false;
            isAutoSwitchChangeInProgress = false;
            isHidden = false;
            isCompact = false;
            components = null;

            try
            {
                this.InitialiseComponent();

                //  Remember visibility state and required height.
                isVisibilityRequested = this.Visible;
                normalRequiredHeight = this.Height;
                compactHeight = (int)Math.Round((double)(this.normalRequiredHeight * 0.8f));
            }
            catch (Exception e)
            {
                logger.TraceLeave(e, methodStartTime, Stopwatch.GetTimestamp());
                throw;
            }

            logger.TraceLeave(null, methodStartTime, Stopwatch.GetTimestamp());
        }

        #endregion

        #region Visibility routines

        /// <summary>
        /// The visibility of this control.
        /// </summary>
        public new bool Visible
        {
            get => base.Visible;
            set
            {
                // Apply the change unless the pane is hidden and the request is to show it.
                if (this.IsHidden() == false || value == false)
                    base.Visible = value;

                // Remember the affect of this request on visibility (whether or not it took).
                if (this.isAutoSwitchChangeInProgress == false)
                    this.isVisibilityRequested = value;
            }
        }

        /// <summary>
        /// Returns true if the style tips pane is hidden.
        /// </summary>
        internal bool IsHidden()
        {
            return this.isHidden;
        }

        /// <summary>
        /// Hides the style tips pane or restores its requested visibility.
        /// </summary>
        /// <param name="hide">True to hide the pane.</param>
        internal void SetHidden(bool hide)
        {
            // Determine whether or not a switch is to be performed.
            if (this.isHidden != hide)
            {
                // Prevent this visibility change from changing the visibility request state.
                this.isAutoSwitchChangeInProgress = true;
                this.isHidden = hide;
                if (hide)
                {
                    // Remember and remove visibility.
                    this.isVisibilityRequested = this.Visible;
                    this.Visible = false;
                }
                else
                {
                    // Restore visibility.
                    this.Visible = this.isVisibilityRequested;
                }

                this.isAutoSwitchChangeInProgress = false;
            }
        }

        /// <summary>
        /// Returns true if the style tips pane is shown at its compact height.
        /// </summary>
        internal bool IsCompact()
        {
            return this.isCompact;
        }

        /// <summary>
        /// Switches the style tips pane between its compact and normal height.
        /// </summary>
        /// <param name="compact">True to use the compact height.</param>
        internal void SetCompact(bool compact)
        {
            if (this.isCompact != compact)
            {
                this.isCompact = compact;
                if (this.isCompact == false)
                {
                    this.Height = this.normalRequiredHeight;
                }
                else
                {
                    this.Height = this.compactHeight;
                }
            }
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer initialisation

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitialiseComponent()
        {
            this.styleTipGroup = new GroupBox();
            this.firstCheckBox = new CheckBox();
            this.secondCheckBox = new CheckBox();
            this.tipLabel = new Label();
            this.styleTipGroup.SuspendLayout();
            this.SuspendLayout();
            //
            // styleTipGroup
            //
            this.styleTipGroup.Controls.Add(this.firstCheckBox);
            this.styleTipGroup.Controls.Add(this.secondCheckBox);
            this.styleTipGroup.Controls.Add(this.tipLabel);
            this.styleTipGroup.Dock = DockStyle.Fill;
            this.styleTipGroup.Location = new System.Drawing.Point(8, 4);
            this.styleTipGroup.Name = "grpHighestLevelTip";
            this.styleTipGroup.Size = new System.Drawing.Size(284, 70);
            this.styleTipGroup.TabIndex = 11;
            this.styleTipGroup.TabStop = false;
            this.styleTipGroup.Text = "Spike Viewer";
            //
            // firstCheckBox
            //
            this.firstCheckBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.firstCheckBox.AutoSize = true;
            this.firstCheckBox.Location = new System.Drawing.Point(261, 50);
            this.firstCheckBox.Name = "chkHighestLevelTipMade";
            this.firstCheckBox.Size = new System.Drawing.Size(15, 14);
            this.firstCheckBox.TabIndex = 6;
            this.firstCheckBox.TabStop = false;
            this.firstCheckBox.UseVisualStyleBackColor = true;
            //
            // secondCheckBox
            //
            this.secondCheckBox.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.secondCheckBox.AutoSize = true;
            this.secondCheckBox.Location = new System.Drawing.Point(263, 50);
            this.secondCheckBox.Name = "chkHighestLevelTipIgnore";
            this.secondCheckBox.Size = new System.Drawing.Size(15, 14);
            this.secondCheckBox.TabIndex = 1;
            this.secondCheckBox.TabStop = false;
            this.secondCheckBox.UseVisualStyleBackColor = true;
            //
            // tipLabel
            //
            this.tipLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tipLabel.Anchor = (((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.tipLabel.Location = new System.Drawing.Point(6, 19);
            this.tipLabel.Name = "lblHighestLevelTip";
            this.tipLabel.Size = new System.Drawing.Size(251, 43);
            this.tipLabel.TabIndex = 0;
            this.tipLabel.Text = "If Calligra Words is within a set of “ and ”, it does not need a stress mark.";
            //
            // StyleTipContainerPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.styleTipGroup);
            this.Margin = new Padding(2);
            this.Name = "StyleTipContainerPane";
            this.Padding = new Padding(8, 4, 8, 8);
            this.Size = new System.Drawing.Size(300, 82);
            this.styleTipGroup.ResumeLayout(false);
            this.styleTipGroup.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
