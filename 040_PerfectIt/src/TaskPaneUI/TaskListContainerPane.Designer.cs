using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.TaskPaneUI
{
    public class TaskListContainerPane : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel vocabListsContainer;
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(TaskListContainerPane));

        /// <summary>
        /// Construct an instance of a TaskListContainerPane.
        /// </summary>
        public TaskListContainerPane()
        {
            logger.TraceEnter();
            long methodStartTime = Stopwatch.GetTimestamp();

            components = null;

            try
            {
                this.InitializeComponent();
                this.linkLabel.Cursor = TorvoTor.Controls.DpiCursors.Hand.GetCursor(Utils.DPI);
            }
            catch (Exception e)
            {
                logger.TraceLeave(e, methodStartTime, Stopwatch.GetTimestamp());
                throw;
            }

            logger.TraceLeave(null, methodStartTime, Stopwatch.GetTimestamp());
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (this.Parent != null)
                this.linkLabel.ResetStyle();
        }

        internal int GetScrollOffset()
        {
            return 0;
        }

        /// <summary>
        /// Return whether the given listbox is the top listbox in the task list container.
        /// </summary>
        /// <param name="listToCheck"></param>
        /// <returns></returns>
        public bool IsItTopListbox(ListBox listToCheck)
        {
            logger.TraceEnter(new KeyValuePair<string, object>("listToCheck", listToCheck));
            long methodStartTime = Stopwatch.GetTimestamp();

            try
            {
                var retVal = vocabListsContainer.Controls.GetChildIndex(listToCheck) == 0;
                logger.TraceLeave(retVal, methodStartTime, Stopwatch.GetTimestamp());
                return retVal;
            }
            catch (Exception e)
            {
                logger.TraceLeave(e, methodStartTime, Stopwatch.GetTimestamp());
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vocabListsContainer = new System.Windows.Forms.Panel();
            this.listBoxOne = new PerfectIt.DataTypes.Task.AdvancedListBox();
            this.listBoxTwo = new PerfectIt.DataTypes.Task.AdvancedListBox();
            this.listBoxThree = new PerfectIt.DataTypes.Task.AdvancedListBox();
            this.listBoxFour = new PerfectIt.DataTypes.Task.AdvancedListBox();
            this.visibleListBox = new PerfectIt.DataTypes.Task.AdvancedListBox();
            this.bottomPanel = new Panel();
            this.linkLabel = new TorvoTor.Controls.LinkLabel();
            this.progressBar = new TorvoTor.Controls.ProgressBar();
            this.firstCheckBox = new CheckBox();
            this.secondCheckBox = new CheckBox();
            this.vocabListsContainer.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // vocabListsContainer
            //
            this.vocabListsContainer.Controls.Add(this.listBoxOne);
            this.vocabListsContainer.Controls.Add(this.listBoxTwo);
            this.vocabListsContainer.Controls.Add(this.listBoxThree);
            this.vocabListsContainer.Controls.Add(this.listBoxFour);
            this.vocabListsContainer.Controls.Add(this.visibleListBox);
            this.vocabListsContainer.Dock = DockStyle.Fill;
            this.vocabListsContainer.Location = new System.Drawing.Point(0, 0);
            this.vocabListsContainer.Name = "vocabListsContainer";
            this.vocabListsContainer.Padding = new Padding(8);
            this.vocabListsContainer.Size = new System.Drawing.Size(300, 240);
            this.vocabListsContainer.TabIndex = 2;
            //
            // listBoxOne
            //
            this.listBoxOne.BorderStyle = BorderStyle.None;
            this.listBoxOne.Dock = DockStyle.Fill;
            this.listBoxOne.DrawMode = DrawMode.OwnerDrawVariable;
            this.listBoxOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.listBoxOne.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listBoxOne.FormattingEnabled = true;
            this.listBoxOne.IntegralHeight = false;
            this.listBoxOne.ItemHeight = 32;
            this.listBoxOne.Location = new System.Drawing.Point(8, 8);
            this.listBoxOne.Margin = new Padding(10, 0, 4, 0);
            this.listBoxOne.Name = "OlMlistbox1";
            this.listBoxOne.Size = new System.Drawing.Size(284, 224);
            this.listBoxOne.TabIndex = 30;
            this.listBoxOne.TabStop = false;
            this.listBoxOne.Visible = false;
            //
            // listBoxTwo
            //
            this.listBoxTwo.BorderStyle = BorderStyle.None;
            this.listBoxTwo.Dock = DockStyle.Fill;
            this.listBoxTwo.DrawMode = DrawMode.OwnerDrawVariable;
            this.listBoxTwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.listBoxTwo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listBoxTwo.FormattingEnabled = true;
            this.listBoxTwo.IntegralHeight = false;
            this.listBoxTwo.ItemHeight = 32;
            this.listBoxTwo.Location = new System.Drawing.Point(8, 8);
            this.listBoxTwo.Margin = new Padding(10, 0, 4, 0);
            this.listBoxTwo.Name = "OlMlistbox2";
            this.listBoxTwo.Size = new System.Drawing.Size(284, 224);
            this.listBoxTwo.TabIndex = 29;
            this.listBoxTwo.TabStop = false;
            this.listBoxTwo.Visible = false;
            //
            // listBoxThree
            //
            this.listBoxThree.BorderStyle = BorderStyle.None;
            this.listBoxThree.Dock = DockStyle.Fill;
            this.listBoxThree.DrawMode = DrawMode.OwnerDrawVariable;
            this.listBoxThree.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.listBoxThree.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listBoxThree.FormattingEnabled = true;
            this.listBoxThree.IntegralHeight = false;
            this.listBoxThree.ItemHeight = 32;
            this.listBoxThree.Location = new System.Drawing.Point(8, 8);
            this.listBoxThree.Margin = new Padding(10, 0, 4, 0);
            this.listBoxThree.Name = "OlMlistbox4";
            this.listBoxThree.Size = new System.Drawing.Size(284, 224);
            this.listBoxThree.TabIndex = 33;
            this.listBoxThree.TabStop = false;
            this.listBoxThree.Visible = false;
            //
            // listBoxFour
            //
            this.listBoxFour.BorderStyle = BorderStyle.None;
            this.listBoxFour.Dock = DockStyle.Fill;
            this.listBoxFour.DrawMode = DrawMode.OwnerDrawVariable;
            this.listBoxFour.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.listBoxFour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.listBoxFour.FormattingEnabled = true;
            this.listBoxFour.IntegralHeight = false;
            this.listBoxFour.ItemHeight = 32;
            this.listBoxFour.Location = new System.Drawing.Point(8, 8);
            this.listBoxFour.Margin = new Padding(10, 0, 4, 0);
            this.listBoxFour.Name = "OlMlistbox3";
            this.listBoxFour.Size = new System.Drawing.Size(284, 224);
            this.listBoxFour.TabIndex = 32;
            this.listBoxFour.TabStop = false;
            this.listBoxFour.Visible = false;
            //
            // visibleListBox
            //
            this.visibleListBox.BorderStyle = BorderStyle.None;
            this.visibleListBox.Dock = DockStyle.Fill;
            this.visibleListBox.DrawMode = DrawMode.OwnerDrawVariable;
            this.visibleListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.visibleListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.visibleListBox.FormattingEnabled = true;
            this.visibleListBox.IntegralHeight = false;
            this.visibleListBox.ItemHeight = 32;
            this.visibleListBox.Location = new System.Drawing.Point(8, 8);
            this.visibleListBox.Margin = new Padding(10, 0, 4, 0);
            this.visibleListBox.Name = "OlMlistbox5";
            this.visibleListBox.Size = new System.Drawing.Size(284, 224);
            this.visibleListBox.TabIndex = 28;
            this.visibleListBox.TabStop = false;
            this.visibleListBox.Visible = true;
            //
            // bottomPanel
            //
            this.bottomPanel.Controls.Add(this.linkLabel);
            this.bottomPanel.Controls.Add(this.progressBar);
            this.bottomPanel.Controls.Add(this.firstCheckBox);
            this.bottomPanel.Controls.Add(this.secondCheckBox);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 240);
            this.bottomPanel.Name = "htmlbottomBar";
            this.bottomPanel.Size = new System.Drawing.Size(300, 58);
            this.bottomPanel.TabIndex = 34;
            //
            // linkLabel
            //
            this.linkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.linkLabel.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.linkLabel.AutoSize = true;
            this.linkLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(87)))), ((int)(((byte)(154)))));
            this.linkLabel.Location = new System.Drawing.Point(250, 5);
            this.linkLabel.Name = "OlMlinkLabel4";
            this.linkLabel.Size = new System.Drawing.Size(44, 19);
            this.linkLabel.TabIndex = 57;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Replace";
            //
            // progressBar
            //
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(10, 40);
            this.progressBar.Name = "pboxMinMax";
            this.progressBar.Size = new System.Drawing.Size(282, 10);
            this.progressBar.TabIndex = 54;
            this.progressBar.Text = "PBox1";
            //
            // firstCheckBox
            //
            this.firstCheckBox.AutoSize = true;
            this.firstCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.firstCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.firstCheckBox.Location = new System.Drawing.Point(9, 9);
            this.firstCheckBox.Name = "chkMade";
            this.firstCheckBox.Size = new System.Drawing.Size(149, 20);
            this.firstCheckBox.TabIndex = 56;
            this.firstCheckBox.TabStop = false;
            this.firstCheckBox.Text = "Made in Liverpool";
            this.firstCheckBox.UseVisualStyleBackColor = true;
            //
            // secondCheckBox
            //
            this.secondCheckBox.AutoSize = true;
            this.secondCheckBox.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.secondCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.secondCheckBox.Location = new System.Drawing.Point(9, 9);
            this.secondCheckBox.Name = "chkIgnore";
            this.secondCheckBox.Size = new System.Drawing.Size(149, 20);
            this.secondCheckBox.TabIndex = 55;
            this.secondCheckBox.TabStop = false;
            this.secondCheckBox.Text = "Made in Liverpool";
            this.secondCheckBox.UseVisualStyleBackColor = true;
            //
            // TaskListContainerPane
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.vocabListsContainer);
            this.Controls.Add(this.bottomPanel);
            this.Margin = new Padding(2);
            this.Name = "TaskListContainerPane";
            this.Size = new System.Drawing.Size(300, 298);
            this.vocabListsContainer.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal PerfectIt.DataTypes.Task.AdvancedListBox listBoxOne;
        internal PerfectIt.DataTypes.Task.AdvancedListBox listBoxTwo;
        internal PerfectIt.DataTypes.Task.AdvancedListBox listBoxThree;
        internal PerfectIt.DataTypes.Task.AdvancedListBox listBoxFour;
        internal System.Windows.Forms.CheckBox firstCheckBox;
        internal System.Windows.Forms.CheckBox secondCheckBox;
        internal TorvoTor.Controls.ProgressBar progressBar;
        internal TorvoTor.Controls.LinkLabel linkLabel;
        internal System.Windows.Forms.Panel bottomPanel;
        internal PerfectIt.DataTypes.Task.AdvancedListBox visibleListBox;
    }
}
