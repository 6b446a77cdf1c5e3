namespace PerfectIt
{
    // Designer part of the Word task pane, written anew: the first commit has no
    // InitializeComponent. It creates the components the other parts use (components,
    // adxWordControlAdapter1, timer1, and the control fields declared below) and wires the
    // pane's own events to their handlers. The pages and panes are built in code
    // (PerfectItTaskPane.Component.cs).
    public partial class PerfectItTaskPane
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adxWordControlAdapter1 = new AddinExpress.ToolbarControls.ADXWordControlAdapter(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStripRepeatCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripJumpToNextCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.radioAlternativesPunct = new System.Windows.Forms.RadioButton();
            this.radioAlternativesCapStyle = new System.Windows.Forms.RadioButton();
            this.radioAlternativesHyph = new System.Windows.Forms.RadioButton();
            this.radioAlternativesNumBullets = new System.Windows.Forms.RadioButton();
            this.radioAlternativesLists = new System.Windows.Forms.RadioButton();
            this.radioAlternativesSpacing = new System.Windows.Forms.RadioButton();
            this.StartButton = new System.Windows.Forms.Button();
            this.PictureBoxGreen = new System.Windows.Forms.PictureBox();
            this.LabelBritishCheck = new System.Windows.Forms.Label();
            this.LabelAmericanCheck = new System.Windows.Forms.Label();
            this.PanelTitle = new System.Windows.Forms.Label();
            this.ProgressBarPanel = new System.Windows.Forms.Panel();
            this.FinalCheckView = new PerfectIt.Word.TaskPaneUI.FinalCheckTree();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGreen)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripRepeatCheck
            // 
            this.toolStripRepeatCheck.Name = "toolStripRepeatCheck";
            // 
            // toolStripJumpToNextCheck
            // 
            this.toolStripJumpToNextCheck.Name = "toolStripJumpToNextCheck";
            // 
            // radioAlternativesPunct
            // 
            this.radioAlternativesPunct.Name = "radioAlternativesPunct";
            this.radioAlternativesPunct.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // radioAlternativesCapStyle
            // 
            this.radioAlternativesCapStyle.Name = "radioAlternativesCapStyle";
            this.radioAlternativesCapStyle.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // radioAlternativesHyph
            // 
            this.radioAlternativesHyph.Name = "radioAlternativesHyph";
            this.radioAlternativesHyph.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // radioAlternativesNumBullets
            // 
            this.radioAlternativesNumBullets.Name = "radioAlternativesNumBullets";
            this.radioAlternativesNumBullets.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // radioAlternativesLists
            // 
            this.radioAlternativesLists.Name = "radioAlternativesLists";
            this.radioAlternativesLists.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // radioAlternativesSpacing
            // 
            this.radioAlternativesSpacing.Name = "radioAlternativesSpacing";
            this.radioAlternativesSpacing.CheckedChanged += new System.EventHandler(this.RadioAlternatives_CheckedChanged);
            // 
            // StartButton
            // 
            this.StartButton.Name = "StartButton";
            // 
            // PictureBoxGreen
            // 
            this.PictureBoxGreen.Name = "PictureBoxGreen";
            this.PictureBoxGreen.TabStop = false;
            // 
            // LabelBritishCheck
            // 
            this.LabelBritishCheck.Name = "LabelBritishCheck";
            this.LabelBritishCheck.Visible = false;
            // 
            // LabelAmericanCheck
            // 
            this.LabelAmericanCheck.Name = "LabelAmericanCheck";
            this.LabelAmericanCheck.Visible = false;
            // 
            // PanelTitle
            // 
            this.PanelTitle.Name = "PanelTitle";
            // 
            // ProgressBarPanel
            // 
            this.ProgressBarPanel.Name = "ProgressBarPanel";
            // 
            // FinalCheckView
            // 
            this.FinalCheckView.Name = "FinalCheckView";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PerfectItTaskPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 600);
            this.Name = "PerfectItTaskPane";
            this.Text = "PerfectIt";
            this.ADXBeforeTaskPaneShow += new AddinExpress.WD.ADXBeforeTaskPaneShowEventHandler(this.PerfectItTaskPane_ADXBeforeTaskPaneShow);
            this.ADXAfterTaskPaneShow += new AddinExpress.WD.ADXAfterTaskPaneShowEventHandler(this.PerfectItTaskPane_ADXAfterTaskPaneShow);
            this.ADXSplitterMove += new AddinExpress.WD.ADXWordTaskPane.ADXSplitterMoveEventHandler(this.PerfectItTaskPane_ADXSplitterMove);
            this.Deactivate += new System.EventHandler(this.PerfectItTaskPane_Deactivate);
            this.LocationChanged += new System.EventHandler(this.PerfectItTaskPane_LocationChanged);
            this.Resize += new System.EventHandler(this.PerfectItTaskPane_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxGreen)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripMenuItem toolStripRepeatCheck;
        private System.Windows.Forms.ToolStripMenuItem toolStripJumpToNextCheck;
        private System.Windows.Forms.RadioButton radioAlternativesPunct;
        private System.Windows.Forms.RadioButton radioAlternativesCapStyle;
        private System.Windows.Forms.RadioButton radioAlternativesHyph;
        private System.Windows.Forms.RadioButton radioAlternativesNumBullets;
        private System.Windows.Forms.RadioButton radioAlternativesLists;
        private System.Windows.Forms.RadioButton radioAlternativesSpacing;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.PictureBox PictureBoxGreen;
        private System.Windows.Forms.Label LabelBritishCheck;
        private System.Windows.Forms.Label LabelAmericanCheck;
        private System.Windows.Forms.Label PanelTitle;
        private System.Windows.Forms.Panel ProgressBarPanel;
        private PerfectIt.Word.TaskPaneUI.FinalCheckTree FinalCheckView;
    }
}
