using TorvoTor.Controls;
using System;
using System.Windows.Forms;

using TorvoTor.Logging.NLog;

namespace PerfectIt.TaskPaneUI
{
	public class FixContainerPane : UserControl
	{
		private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(FixContainerPane));

		internal bool isUpdating;
		private System.ComponentModel.IContainer components;
		public FixContainerPane()
		{
            logger.TraceEnter(nameof(FixContainerPane), null, null, null);

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			isUpdating = false;
			components = null;

			try
			{
				InitializeComponent();
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(FixContainerPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(FixContainerPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.titleLabel = new TorvoTor.Controls.Label();
			this.descriptionLabel = new TorvoTor.Controls.Label();
			this.alternateDescriptionLabel = new TorvoTor.Controls.Label();
			this.secondOptionRadio = new TorvoTor.Controls.RadioButton();
			this.firstOptionRadio = new TorvoTor.Controls.RadioButton();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.titleLabel.AutoEllipsis = true;
			this.titleLabel.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.titleLabel.Location = new System.Drawing.Point(8, 8);
			this.titleLabel.Name = "labelExpander";
			this.titleLabel.Size = new System.Drawing.Size(282, 22);
			this.titleLabel.TabIndex = 5;
			this.titleLabel.Text = "Affects 00 instances";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.descriptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.descriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.descriptionLabel.Name = "messageContainer";
			this.descriptionLabel.Size = new System.Drawing.Size(282, 43);
			this.descriptionLabel.TabIndex = 10;
			this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// alternateDescriptionLabel
			// 
			this.alternateDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.alternateDescriptionLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.alternateDescriptionLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.alternateDescriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.alternateDescriptionLabel.Name = "messageContainerExpanded";
			this.alternateDescriptionLabel.Size = new System.Drawing.Size(282, 43);
			this.alternateDescriptionLabel.TabIndex = 9;
			// 
			// secondOptionRadio
			// 
			this.secondOptionRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.secondOptionRadio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.secondOptionRadio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.secondOptionRadio.Location = new System.Drawing.Point(8, 64);
			this.secondOptionRadio.Name = "toggleContainerExpanded";
			this.secondOptionRadio.Size = new System.Drawing.Size(282, 21);
			this.secondOptionRadio.TabIndex = 5;
			this.secondOptionRadio.Text = "Apply to all occurrences";
			this.secondOptionRadio.UseVisualStyleBackColor = true;
			// 
			// firstOptionRadio
			// 
			this.firstOptionRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.firstOptionRadio.Checked = true;
			this.firstOptionRadio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.firstOptionRadio.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.firstOptionRadio.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
			this.firstOptionRadio.Location = new System.Drawing.Point(8, 38);
			this.firstOptionRadio.Name = "toggleContainer";
			this.firstOptionRadio.Size = new System.Drawing.Size(282, 21);
			this.firstOptionRadio.TabIndex = 4;
			this.firstOptionRadio.Text = "Apply this change to both instances";
			this.firstOptionRadio.UseVisualStyleBackColor = true;
			// 
			// FixContainerPane
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.secondOptionRadio);
			this.Controls.Add(this.firstOptionRadio);
			this.Controls.Add(this.alternateDescriptionLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FixContainerPane";
			this.Size = new System.Drawing.Size(300, 94);
			this.ResumeLayout(false);
		}

		#endregion

		internal TorvoTor.Controls.RadioButton secondOptionRadio;
		internal TorvoTor.Controls.RadioButton firstOptionRadio;
		internal TorvoTor.Controls.Label descriptionLabel;
		internal TorvoTor.Controls.Label alternateDescriptionLabel;
		internal TorvoTor.Controls.Label titleLabel;
	}
}
