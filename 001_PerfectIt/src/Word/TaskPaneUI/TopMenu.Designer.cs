namespace PerfectIt.Word.TaskPaneUI
{
  partial class TopMenu
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private MainStripEx toolStrip;
    private MainStripDropDownButtonEx fileMenuItem;
    private MainStripDropDownButtonEx checksMenuItem;
    internal MainStripMenuItemEx optionsMenuItem;
    internal MainStripMenuItemEx exitMenuItem;
    internal MainStripMenuItemEx startMenuItem;
    internal MainStripMenuItemEx repeatCheckMenuItem;
    internal MainStripMenuItemEx jumpToNextCheckMenuItem;
    internal MainStripMenuItemEx selectMenuItem;
    internal MainStripMenuItemEx neverFindMenuItem;
    internal MainStripMenuItemEx alwaysPreferMenuItem;
    internal MainStripMenuItemEx alwaysPreferReverseMenuItem;
    internal MainStripMenuItemEx manageStylesMenuItem;
    internal MainStripDropDownButtonEx customizeMenuItem;
    internal MainStripDropDownButtonEx helpMenuItem;
    internal MainStripMenuItemEx usingPerfectItMenuItem;
    internal MainStripMenuItemEx understandingTheChecksMenuItem;
    internal MainStripMenuItemEx activatePerfectItMenuItem;
    internal MainStripMenuItemEx aboutMenuItem;

    /// <summary> 
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopMenu));
      this.toolStrip = new MainStripEx();
      this.fileMenuItem = new MainStripDropDownButtonEx();
      this.optionsMenuItem = new MainStripMenuItemEx();
      this.exitMenuItem = new MainStripMenuItemEx();
      this.checksMenuItem = new MainStripDropDownButtonEx();
      this.startMenuItem = new MainStripMenuItemEx();
      this.repeatCheckMenuItem = new MainStripMenuItemEx();
      this.jumpToNextCheckMenuItem = new MainStripMenuItemEx();
      this.selectMenuItem = new MainStripMenuItemEx();
      this.customizeMenuItem = new MainStripDropDownButtonEx();
      this.neverFindMenuItem = new MainStripMenuItemEx();
      this.alwaysPreferMenuItem = new MainStripMenuItemEx();
      this.alwaysPreferReverseMenuItem = new MainStripMenuItemEx();
      this.manageStylesMenuItem = new MainStripMenuItemEx();
      this.helpMenuItem = new MainStripDropDownButtonEx();
      this.usingPerfectItMenuItem = new MainStripMenuItemEx();
      this.understandingTheChecksMenuItem = new MainStripMenuItemEx();
      this.aboutMenuItem = new MainStripMenuItemEx();
      this.activatePerfectItMenuItem = new MainStripMenuItemEx();
      this.toolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip
      // 
      this.toolStrip.AutoSize = false;
      this.toolStrip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
      this.toolStrip.CanOverflow = false;
      this.toolStrip.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.checksMenuItem,
            this.customizeMenuItem,
            this.helpMenuItem});
      this.toolStrip.ItemSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
      this.toolStrip.Location = new System.Drawing.Point(0, 0);
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Padding = new System.Windows.Forms.Padding(0);
      this.toolStrip.ShowItemToolTips = false;
      this.toolStrip.Size = new System.Drawing.Size(374, 32);
      this.toolStrip.TabIndex = 13;
      this.toolStrip.TabStop = true;
      this.toolStrip.Text = "toolStrip1";
      // 
      // fileMenuItem
      // 
      this.fileMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionsMenuItem,
            this.exitMenuItem});
      this.fileMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.fileMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fileMenuItem.Image")));
      this.fileMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.fileMenuItem.Name = "fileMenuItem";
      this.fileMenuItem.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
      this.fileMenuItem.ShowDropDownArrow = false;
      this.fileMenuItem.Size = new System.Drawing.Size(41, 29);
      this.fileMenuItem.Text = "File";
      // 
      // optionsMenuItem
      // 
      this.optionsMenuItem.Name = "optionsMenuItem";
      this.optionsMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.optionsMenuItem.Size = new System.Drawing.Size(127, 26);
      this.optionsMenuItem.Text = "Options";
      // 
      // exitMenuItem
      // 
      this.exitMenuItem.Name = "exitMenuItem";
      this.exitMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.exitMenuItem.Size = new System.Drawing.Size(127, 26);
      this.exitMenuItem.Text = "Exit";
      // 
      // checksMenuItem
      // 
      this.checksMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.checksMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startMenuItem,
            this.repeatCheckMenuItem,
            this.jumpToNextCheckMenuItem,
            this.selectMenuItem});
      this.checksMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.checksMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checksMenuItem.Image")));
      this.checksMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.checksMenuItem.Name = "checksMenuItem";
      this.checksMenuItem.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
      this.checksMenuItem.ShowDropDownArrow = false;
      this.checksMenuItem.Size = new System.Drawing.Size(64, 29);
      this.checksMenuItem.Text = "Checks";
      // 
      // startMenuItem
      // 
      this.startMenuItem.Name = "startMenuItem";
      this.startMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.startMenuItem.Size = new System.Drawing.Size(201, 26);
      this.startMenuItem.Text = "Start";
      // 
      // repeatCheckMenuItem
      // 
      this.repeatCheckMenuItem.Name = "repeatCheckMenuItem";
      this.repeatCheckMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.repeatCheckMenuItem.Size = new System.Drawing.Size(201, 26);
      this.repeatCheckMenuItem.Text = "Repeat Check";
      // 
      // jumpToNextCheckMenuItem
      // 
      this.jumpToNextCheckMenuItem.Name = "jumpToNextCheckMenuItem";
      this.jumpToNextCheckMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.jumpToNextCheckMenuItem.Size = new System.Drawing.Size(201, 26);
      this.jumpToNextCheckMenuItem.Text = "Jump to Next Check";
      // 
      // selectMenuItem
      // 
      this.selectMenuItem.Name = "selectMenuItem";
      this.selectMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.selectMenuItem.Size = new System.Drawing.Size(201, 26);
      this.selectMenuItem.Text = "Select Check";
      // 
      // customizeMenuItem
      // 
      this.customizeMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.customizeMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neverFindMenuItem,
            this.alwaysPreferMenuItem,
            this.alwaysPreferReverseMenuItem,
            this.manageStylesMenuItem});
      this.customizeMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.customizeMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("customizeMenuItem.Image")));
      this.customizeMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.customizeMenuItem.Name = "customizeMenuItem";
      this.customizeMenuItem.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
      this.customizeMenuItem.ShowDropDownArrow = false;
      this.customizeMenuItem.Size = new System.Drawing.Size(85, 29);
      this.customizeMenuItem.Text = "Customize";
      // 
      // neverFindMenuItem
      // 
      this.neverFindMenuItem.Name = "neverFindMenuItem";
      this.neverFindMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.neverFindMenuItem.Size = new System.Drawing.Size(176, 26);
      this.neverFindMenuItem.Text = "Never Find";
      // 
      // alwaysPreferMenuItem
      // 
      this.alwaysPreferMenuItem.Name = "alwaysPreferMenuItem";
      this.alwaysPreferMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.alwaysPreferMenuItem.Size = new System.Drawing.Size(176, 26);
      this.alwaysPreferMenuItem.Text = "Always Prefer...";
      // 
      // alwaysPreferReverseMenuItem
      // 
      this.alwaysPreferReverseMenuItem.Name = "alwaysPreferReverseMenuItem";
      this.alwaysPreferReverseMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.alwaysPreferReverseMenuItem.Size = new System.Drawing.Size(176, 26);
      this.alwaysPreferReverseMenuItem.Text = "Always Prefer...";
      // 
      // manageStylesMenuItem
      // 
      this.manageStylesMenuItem.Name = "manageStylesMenuItem";
      this.manageStylesMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.manageStylesMenuItem.Size = new System.Drawing.Size(176, 26);
      this.manageStylesMenuItem.Text = "Manage Styles...";
      // 
      // helpMenuItem
      // 
      this.helpMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.usingPerfectItMenuItem,
            this.understandingTheChecksMenuItem,
            this.activatePerfectItMenuItem,
            this.aboutMenuItem});
      this.helpMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
      this.helpMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpMenuItem.Image")));
      this.helpMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.helpMenuItem.Name = "helpMenuItem";
      this.helpMenuItem.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
      this.helpMenuItem.ShowDropDownArrow = false;
      this.helpMenuItem.Size = new System.Drawing.Size(49, 29);
      this.helpMenuItem.Text = "Help";
      // 
      // usingPerfectItMenuItem
      // 
      this.usingPerfectItMenuItem.Name = "usingPerfectItMenuItem";
      this.usingPerfectItMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.usingPerfectItMenuItem.Size = new System.Drawing.Size(240, 26);
      this.usingPerfectItMenuItem.Text = "Using PerfectIt";
      // 
      // understandingTheChecksMenuItem
      // 
      this.understandingTheChecksMenuItem.Name = "understandingTheChecksMenuItem";
      this.understandingTheChecksMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.understandingTheChecksMenuItem.Size = new System.Drawing.Size(240, 26);
      this.understandingTheChecksMenuItem.Text = "Understanding the Checks";
      // 
      // aboutMenuItem
      // 
      this.aboutMenuItem.Name = "aboutMenuItem";
      this.aboutMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.aboutMenuItem.Size = new System.Drawing.Size(240, 26);
      this.aboutMenuItem.Text = "About";
      // 
      // activatePerfectItMenuItem
      // 
      this.activatePerfectItMenuItem.Name = "activatePerfectItMenuItem";
      this.activatePerfectItMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.activatePerfectItMenuItem.Size = new System.Drawing.Size(240, 26);
      this.activatePerfectItMenuItem.Text = "Activate PerfectIt";
      // 
      // TopMenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.toolStrip);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "TopMenu";
      this.Size = new System.Drawing.Size(374, 38);
      this.toolStrip.ResumeLayout(false);
      this.toolStrip.PerformLayout();
      this.ResumeLayout(false);

    }
  }
}
