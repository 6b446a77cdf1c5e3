namespace PerfectIt
{
    // Designer part of the Word task pane, written anew: the first commit has no
    // InitializeComponent. It creates the components the other parts use (components,
    // adxWordControlAdapter1, timer1) and wires the pane's own events to their handlers.
    // The pages and panes are built in code (PerfectItTaskPane.Component.cs).
    public partial class PerfectItTaskPane
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adxWordControlAdapter1 = new AddinExpress.ToolbarControls.ADXWordControlAdapter(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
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
            this.ResumeLayout(false);
        }
    }
}
