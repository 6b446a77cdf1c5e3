namespace PerfectIt.Word.TaskPaneUI.Components
{
    partial class PoweredByPane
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
            this.picturePoweredBy = new System.Windows.Forms.PictureBox();
            this.labelPoweredBy = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picturePoweredBy)).BeginInit();
            this.SuspendLayout();
            // 
            // picturePoweredBy
            // 
            this.picturePoweredBy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picturePoweredBy.Location = new System.Drawing.Point(74, 28);
            this.picturePoweredBy.Name = "picturePoweredBy";
            this.picturePoweredBy.Size = new System.Drawing.Size(150, 40);
            this.picturePoweredBy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picturePoweredBy.TabIndex = 15;
            this.picturePoweredBy.TabStop = false;
            // 
            // labelPoweredBy
            // 
            this.labelPoweredBy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelPoweredBy.Location = new System.Drawing.Point(74, 10);
            this.labelPoweredBy.Name = "labelPoweredBy";
            this.labelPoweredBy.Size = new System.Drawing.Size(150, 15);
            this.labelPoweredBy.TabIndex = 16;
            this.labelPoweredBy.Text = "Powered by";
            this.labelPoweredBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PoweredByPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(36, 54, 123);
            this.Controls.Add(this.picturePoweredBy);
            this.Controls.Add(this.labelPoweredBy);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "PoweredByPane";
            this.Size = new System.Drawing.Size(300, 90);
            this.Resize += new System.EventHandler(this.PoweredByPane_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picturePoweredBy)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picturePoweredBy;
        private System.Windows.Forms.Label labelPoweredBy;
    }
}
