/*
 * Builds a task pane with five owner-drawn list boxes stacked in one fill-docked panel, above a
 * bottom strip that holds a Fix All link, a progress bar and two "Show extra locations"
 * checkboxes. The constructor lays out the controls first and then sets the link's DPI-sized hand
 * cursor. The constructor and IsItTopListbox are wrapped in enter/leave tracing that logs
 * timestamps and rethrows any exception. IsItTopListbox reports which stacked list box sits at the
 * front of the panel.
 */
namespace PerfectIt.Word.TaskPaneUI
{
    using TorvoTor.Controls;
    using static TorvoTor.Controls.DpiCursors;
    using TorvoTor.Controls.Utilities;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using CheckBox = System.Windows.Forms.CheckBox;

    public partial class TaskListContainerPane : UserControl
    {
        #region Constructors

        public TaskListContainerPane()
        {
            cko.TraceEnter(".ctor()", null, null, null);
            long startTimestamp = Stopwatch.GetTimestamp();
            try
            {
                InitializeComponent();
                InitializeMissingComponent();
                // This runs after both initializers because FixAllButton is created inside
                // InitializeComponent.
                FixAllButton.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);
            }
            catch (Exception ex)
            {
                // A failure is traced with the exception and timestamps, then rethrown unchanged
                // so callers still see it.
                cko.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            cko.TraceLeave(".ctor()", null, startTimestamp, Stopwatch.GetTimestamp(), null, null);
        }
        
        #endregion

        private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter cko = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(TaskListContainerPane));

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // The style is reset only when the pane is attached to a parent, not when it is
            // removed from one.
            if (Parent != null)
            {
                FixAllButton.ResetStyle();
            }
        }

        /// <summary>
        /// All five list boxes fill mainPanel at the same spot, so only the front visible one
        /// shows, and at start only ReverseMatchListbox is visible.
        /// </summary>
        internal AdvancedListBox AdditionalTasksListbox;
        internal AdvancedListBox ExtraReverseMatchListbox;
        internal AdvancedListBox ExtraMainMatchListbox;
        internal AdvancedListBox MainMatchListbox;
        internal AdvancedListBox ReverseMatchListbox;

        /// <summary>
        /// Always returns 0, whatever the pane's state.
        /// </summary>
        internal int GetAddvancedHeightOffset()
        {
            return 0;
        }


        #region Implementation

        public bool IsItTopListbox(ListBox listToCheck)
        {
            cko.TraceEnter("IsItTopListbox(ListBox)", null, new[] { "listToCheck" }, new object[] { listToCheck });
            long startTimestamp = Stopwatch.GetTimestamp();
            bool result;
            try
            {
                // Index 0 in the panel's collection is the front of the z-order, and in the order
                // InitializeComponent adds them AdditionalTasksListbox starts there. A list box
                // that is not a child of mainPanel makes GetChildIndex throw, which is traced and
                // rethrown.
                result = mainPanel.Controls.GetChildIndex(listToCheck) == 0;
            }
            catch (Exception ex)
            {
                cko.TraceLeave("IsItTopListbox(ListBox)", null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { ex });
                throw;
            }
            cko.TraceLeave("IsItTopListbox(ListBox)", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        #endregion

        /// <summary>
        /// Both checkboxes are placed at the same point in BottomPanel, so they overlap.
        /// </summary>
        internal CheckBox ReverseShowExtraMatchesCheckbox;
        internal CheckBox MainShowExtraMatchesCheckbox;
        internal TorvoTor.Controls.ProgressBar TotalProgressBar;
        internal TorvoTor.Controls.LinkLabel FixAllButton;
        internal Panel BottomPanel;
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose and only if it exists.
            if (disposing && components != null) { components.Dispose(); }
            base.Dispose(disposing);
        }
        /// <summary>
        /// mainPanel is added before BottomPanel, so BottomPanel docks to the bottom first and
        /// mainPanel fills the space left above it.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            AdditionalTasksListbox = new AdvancedListBox();
            ExtraReverseMatchListbox = new AdvancedListBox();
            ExtraMainMatchListbox = new AdvancedListBox();
            MainMatchListbox = new AdvancedListBox();
            ReverseMatchListbox = new AdvancedListBox();
            BottomPanel = new Panel();
            FixAllButton = new TorvoTor.Controls.LinkLabel();
            TotalProgressBar = new TorvoTor.Controls.ProgressBar();
            ReverseShowExtraMatchesCheckbox = new CheckBox();
            MainShowExtraMatchesCheckbox = new CheckBox();
            mainPanel.SuspendLayout();
            BottomPanel.SuspendLayout();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.Controls.Add(AdditionalTasksListbox);
            mainPanel.Controls.Add(ExtraReverseMatchListbox);
            mainPanel.Controls.Add(ExtraMainMatchListbox);
            mainPanel.Controls.Add(MainMatchListbox);
            mainPanel.Controls.Add(ReverseMatchListbox);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Margin = new Padding(4);
            mainPanel.Name = "mainPanel";
            mainPanel.Padding = new Padding(10);
            mainPanel.Size = new Size(375, 316);
            mainPanel.TabIndex = 2;
            // 
            // AdditionalTasksListbox
            // 
            AdditionalTasksListbox.BorderStyle = BorderStyle.None;
            AdditionalTasksListbox.Dock = DockStyle.Fill;
            AdditionalTasksListbox.DrawMode = DrawMode.OwnerDrawVariable;
            AdditionalTasksListbox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            AdditionalTasksListbox.ForeColor = Color.FromArgb(50, 50, 50);
            AdditionalTasksListbox.FormattingEnabled = true;
            AdditionalTasksListbox.IntegralHeight = false;
            AdditionalTasksListbox.ItemHeight = 32;
            AdditionalTasksListbox.Location = new Point(8, 8);
            AdditionalTasksListbox.Margin = new Padding(10, 0, 4, 0);
            AdditionalTasksListbox.Name = "AdditionalTasksListbox";
            AdditionalTasksListbox.Size = new Size(284, 224);
            AdditionalTasksListbox.TabIndex = 30;
            AdditionalTasksListbox.TabStop = false;
            AdditionalTasksListbox.Visible = false;
            // 
            // ExtraReverseMatchListbox
            // 
            ExtraReverseMatchListbox.BorderStyle = BorderStyle.None;
            ExtraReverseMatchListbox.Dock = DockStyle.Fill;
            ExtraReverseMatchListbox.DrawMode = DrawMode.OwnerDrawVariable;
            ExtraReverseMatchListbox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ExtraReverseMatchListbox.ForeColor = Color.FromArgb(50, 50, 50);
            ExtraReverseMatchListbox.FormattingEnabled = true;
            ExtraReverseMatchListbox.IntegralHeight = false;
            ExtraReverseMatchListbox.ItemHeight = 32;
            ExtraReverseMatchListbox.Location = new Point(8, 8);
            ExtraReverseMatchListbox.Margin = new Padding(10, 0, 4, 0);
            ExtraReverseMatchListbox.Name = "ExtraReverseMatchListbox";
            ExtraReverseMatchListbox.Size = new Size(284, 224);
            ExtraReverseMatchListbox.TabIndex = 29;
            ExtraReverseMatchListbox.TabStop = false;
            ExtraReverseMatchListbox.Visible = false;
            // 
            // ExtraMainMatchListbox
            // 
            ExtraMainMatchListbox.BorderStyle = BorderStyle.None;
            ExtraMainMatchListbox.Dock = DockStyle.Fill;
            ExtraMainMatchListbox.DrawMode = DrawMode.OwnerDrawVariable;
            ExtraMainMatchListbox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ExtraMainMatchListbox.ForeColor = Color.FromArgb(50, 50, 50);
            ExtraMainMatchListbox.FormattingEnabled = true;
            ExtraMainMatchListbox.IntegralHeight = false;
            ExtraMainMatchListbox.ItemHeight = 32;
            ExtraMainMatchListbox.Location = new Point(8, 8);
            ExtraMainMatchListbox.Margin = new Padding(10, 0, 4, 0);
            ExtraMainMatchListbox.Name = "ExtraMainMatchListbox";
            ExtraMainMatchListbox.Size = new Size(284, 224);
            ExtraMainMatchListbox.TabIndex = 33;
            ExtraMainMatchListbox.TabStop = false;
            ExtraMainMatchListbox.Visible = false;
            // 
            // MainMatchListbox
            // 
            MainMatchListbox.BorderStyle = BorderStyle.None;
            MainMatchListbox.Dock = DockStyle.Fill;
            MainMatchListbox.DrawMode = DrawMode.OwnerDrawVariable;
            MainMatchListbox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            MainMatchListbox.ForeColor = Color.FromArgb(50, 50, 50);
            MainMatchListbox.FormattingEnabled = true;
            MainMatchListbox.IntegralHeight = false;
            MainMatchListbox.ItemHeight = 32;
            MainMatchListbox.Location = new Point(8, 8);
            MainMatchListbox.Margin = new Padding(10, 0, 4, 0);
            MainMatchListbox.Name = "MainMatchListbox";
            MainMatchListbox.Size = new Size(284, 224);
            MainMatchListbox.TabIndex = 32;
            MainMatchListbox.TabStop = false;
            MainMatchListbox.Visible = false;
            // 
            // ReverseMatchListbox
            // 
            ReverseMatchListbox.BorderStyle = BorderStyle.None;
            ReverseMatchListbox.Dock = DockStyle.Fill;
            ReverseMatchListbox.DrawMode = DrawMode.OwnerDrawVariable;
            ReverseMatchListbox.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ReverseMatchListbox.ForeColor = Color.FromArgb(50, 50, 50);
            ReverseMatchListbox.FormattingEnabled = true;
            ReverseMatchListbox.IntegralHeight = false;
            ReverseMatchListbox.ItemHeight = 32;
            ReverseMatchListbox.Location = new Point(8, 8);
            ReverseMatchListbox.Margin = new Padding(10, 0, 4, 0);
            ReverseMatchListbox.Name = "ReverseMatchListbox";
            ReverseMatchListbox.Size = new Size(284, 224);
            ReverseMatchListbox.TabIndex = 28;
            ReverseMatchListbox.TabStop = false;
            ReverseMatchListbox.Visible = true;
            // 
            // BottomPanel
            // 
            BottomPanel.Controls.Add(FixAllButton);
            BottomPanel.Controls.Add(TotalProgressBar);
            BottomPanel.Controls.Add(ReverseShowExtraMatchesCheckbox);
            BottomPanel.Controls.Add(MainShowExtraMatchesCheckbox);
            BottomPanel.Dock = DockStyle.Bottom;
            BottomPanel.Location = new Point(0, 316);
            BottomPanel.Margin = new Padding(4);
            BottomPanel.Name = "BottomPanel";
            BottomPanel.Size = new Size(375, 56);
            BottomPanel.TabIndex = 34;
            // 
            // FixAllButton
            // 
            FixAllButton.ActiveLinkColor = Color.FromArgb(56, 114, 202);
            FixAllButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            FixAllButton.AutoSize = true;
            FixAllButton.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 204);
            FixAllButton.LinkBehavior = LinkBehavior.NeverUnderline;
            FixAllButton.LinkColor = Color.FromArgb(43, 87, 154);
            FixAllButton.Location = new Point(312, 2);
            FixAllButton.Margin = new Padding(4, 0, 4, 0);
            FixAllButton.Name = "FixAllButton";
            FixAllButton.Size = new Size(44, 19);
            FixAllButton.TabIndex = 57;
            FixAllButton.TabStop = true;
            FixAllButton.Text = "Fix &All";
            // 
            // TotalProgressBar
            // 
            TotalProgressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            TotalProgressBar.Depth = 4;
            TotalProgressBar.Location = new Point(12, 38);
            TotalProgressBar.Margin = new Padding(4);
            TotalProgressBar.Name = "TotalProgressBar";
            TotalProgressBar.Size = new Size(352, 12);
            TotalProgressBar.TabIndex = 54;
            TotalProgressBar.Text = "progressBar1";
            // 
            // ReverseShowExtraMatchesCheckbox
            // 
            ReverseShowExtraMatchesCheckbox.AutoSize = true;
            ReverseShowExtraMatchesCheckbox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ReverseShowExtraMatchesCheckbox.ForeColor = Color.FromArgb(50, 50, 50);
            ReverseShowExtraMatchesCheckbox.Location = new Point(11, 2);
            ReverseShowExtraMatchesCheckbox.Margin = new Padding(4);
            ReverseShowExtraMatchesCheckbox.Name = "ReverseShowExtraMatchesCheckbox";
            ReverseShowExtraMatchesCheckbox.Size = new Size(148, 20);
            ReverseShowExtraMatchesCheckbox.TabIndex = 56;
            ReverseShowExtraMatchesCheckbox.TabStop = false;
            ReverseShowExtraMatchesCheckbox.Text = "Show extra locations";
            ReverseShowExtraMatchesCheckbox.UseVisualStyleBackColor = true;
            // 
            // MainShowExtraMatchesCheckbox
            // 
            MainShowExtraMatchesCheckbox.AutoSize = true;
            MainShowExtraMatchesCheckbox.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 204);
            MainShowExtraMatchesCheckbox.ForeColor = Color.FromArgb(50, 50, 50);
            MainShowExtraMatchesCheckbox.Location = new Point(11, 2);
            MainShowExtraMatchesCheckbox.Margin = new Padding(4);
            MainShowExtraMatchesCheckbox.Name = "MainShowExtraMatchesCheckbox";
            MainShowExtraMatchesCheckbox.Size = new Size(148, 20);
            MainShowExtraMatchesCheckbox.TabIndex = 55;
            MainShowExtraMatchesCheckbox.TabStop = false;
            MainShowExtraMatchesCheckbox.Text = "Show extra locations";
            MainShowExtraMatchesCheckbox.UseVisualStyleBackColor = true;
            // 
            // TaskListContainerPane
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(mainPanel);
            Controls.Add(BottomPanel);
            Margin = new Padding(2);
            Name = "TaskListContainerPane";
            Size = new Size(375, 372);
            mainPanel.ResumeLayout(false);
            BottomPanel.ResumeLayout(false);
            BottomPanel.PerformLayout();
            ResumeLayout(false);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel mainPanel;
    }
}
