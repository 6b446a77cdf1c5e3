namespace PerfectIt.Word.TaskPaneUI.Pages
{
    partial class LoadingPage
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
            this.components = new System.ComponentModel.Container();
            this.picturePerfectIt = new System.Windows.Forms.PictureBox();
            this.picturePerfectItText = new System.Windows.Forms.PictureBox();
            this.labelEdition = new System.Windows.Forms.Label();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.animationTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picturePerfectIt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePerfectItText)).BeginInit();
            this.SuspendLayout();
            // 
            // picturePerfectIt
            // 
            this.picturePerfectIt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picturePerfectIt.Image = PerfectIt.Shared.AddinImages.Icon_64;
            this.picturePerfectIt.Location = new System.Drawing.Point(16, 62);
            this.picturePerfectIt.Name = "picturePerfectIt";
            this.picturePerfectIt.Size = new System.Drawing.Size(211, 64);
            this.picturePerfectIt.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picturePerfectIt.TabIndex = 10;
            this.picturePerfectIt.TabStop = false;
            // 
            // picturePerfectItText
            // 
            this.picturePerfectItText.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picturePerfectItText.Image = PerfectIt.Shared.AddinImages.PerfectItWhiteText_150;
            this.picturePerfectItText.Location = new System.Drawing.Point(16, 139);
            this.picturePerfectItText.Name = "picturePerfectItText";
            this.picturePerfectItText.Size = new System.Drawing.Size(211, 45);
            this.picturePerfectItText.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picturePerfectItText.TabIndex = 13;
            this.picturePerfectItText.TabStop = false;
            // 
            // labelEdition
            // 
            this.labelEdition.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelEdition.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelEdition.ForeColor = System.Drawing.Color.White;
            this.labelEdition.Location = new System.Drawing.Point(16, 184);
            this.labelEdition.Name = "labelEdition";
            this.labelEdition.Size = new System.Drawing.Size(211, 19);
            this.labelEdition.TabIndex = 12;
            this.labelEdition.Text = "Windows Edition";
            this.labelEdition.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // loadingLabel
            // 
            this.loadingLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loadingLabel.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.loadingLabel.ForeColor = System.Drawing.Color.White;
            this.loadingLabel.Location = new System.Drawing.Point(12, 284);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(216, 19);
            this.loadingLabel.TabIndex = 14;
            this.loadingLabel.Text = "Loading...";
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // animationTimer
            // 
            this.animationTimer.Enabled = true;
            this.animationTimer.Interval = 500;
            this.animationTimer.Tick += new System.EventHandler(this.animationTimer_Tick);
            // 
            // LoadingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(36, 54, 123);
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.picturePerfectItText);
            this.Controls.Add(this.labelEdition);
            this.Controls.Add(this.picturePerfectIt);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(240, 400);
            this.Name = "LoadingPage";
            this.Size = new System.Drawing.Size(240, 400);
            this.VisibleChanged += new System.EventHandler(this.LoadingPane_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.picturePerfectIt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePerfectItText)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picturePerfectIt;
        private System.Windows.Forms.PictureBox picturePerfectItText;
        private System.Windows.Forms.Label labelEdition;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.Timer animationTimer;
    }
}
