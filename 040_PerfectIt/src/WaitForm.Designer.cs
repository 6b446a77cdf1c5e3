namespace PerfectIt
{
  partial class WaitForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitForm));
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.headerTitle = new System.Windows.Forms.Label();
      this.instruction = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // progressBar
      // 
      this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.progressBar.Location = new System.Drawing.Point(26, 126);
      this.progressBar.Margin = new System.Windows.Forms.Padding(2);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(341, 16);
      this.progressBar.TabIndex = 0;
      // 
      // headerTitle
      // 
      this.headerTitle.AutoSize = true;
      this.headerTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerTitle.Location = new System.Drawing.Point(26, 20);
      this.headerTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.headerTitle.Name = "headerTitle";
      this.headerTitle.Size = new System.Drawing.Size(253, 20);
      this.headerTitle.TabIndex = 1;
      this.headerTitle.Text = "PerfectIt is working...";
      // 
      // instruction
      // 
      this.instruction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.instruction.Location = new System.Drawing.Point(26, 55);
      this.instruction.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.instruction.Name = "instruction";
      this.instruction.Size = new System.Drawing.Size(341, 64);
      this.instruction.TabIndex = 2;
      this.instruction.Text = "Please wait.";
      // 
      // WaitForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(395, 171);
      this.ControlBox = false;
      this.Controls.Add(this.instruction);
      this.Controls.Add(this.headerTitle);
      this.Controls.Add(this.progressBar);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(2);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "WaitForm";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "PerfectIt";
      this.Load += new System.EventHandler(this.WaitForm_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Label headerTitle;
    private System.Windows.Forms.Label instruction;
  }
}
