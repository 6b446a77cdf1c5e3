using TorvoTor.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;

using TorvoTor.Logging.NLog;


namespace PerfectIt.TaskPaneUI
{
	public class ErrorNavigationPane : UserControl
	{
		private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(ErrorNavigationPane));

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Create and initialise a instance of the ErrorNavigationPane
		/// </summary>
		public ErrorNavigationPane()
		{
            logger.TraceEnter(nameof(ErrorNavigationPane), null, null, null);

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			components = null;

			try
			{
				InitializeComponent();
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(ErrorNavigationPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(ErrorNavigationPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		/// <summary>
		/// Enable the back button unless the current error is the first one
		/// </summary>
		internal void SetBackEnabled(int indexOfCurrentError, int totalErrorCount)
		{
			backButton.Enabled = (indexOfCurrentError != 0);
		}
		internal void FocusActionButton()
		{
			actionButton.Focus();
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
		private void InitializeComponent()
		{
			this.wideButton = new SimpleButton();
			this.backButton = new SimpleButton();
			this.actionButton = new BlueButton();
			this.SuspendLayout();
			//
			// wideButton
			//
			this.wideButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.wideButton.Location = new System.Drawing.Point(94, 8);
			this.wideButton.Name = "acceptAllButton";
			this.wideButton.Size = new System.Drawing.Size(112, 27);
			this.wideButton.State = TorvoTor.Controls.ControlState.Normal;
			this.wideButton.TabIndex = 25;
			this.wideButton.Text = "Do All in 0s";
			this.wideButton.UseVisualStyleBackColor = true;
			//
			// backButton
			//
			this.backButton.Location = new System.Drawing.Point(8, 8);
			this.backButton.Name = "nextButton";
			this.backButton.Size = new System.Drawing.Size(80, 27);
			this.backButton.State = TorvoTor.Controls.ControlState.Normal;
			this.backButton.TabIndex = 22;
			this.backButton.Text = "Next";
			this.backButton.UseVisualStyleBackColor = true;
			//
			// actionButton
			//
			this.actionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.actionButton.Location = new System.Drawing.Point(212, 8);
			this.actionButton.Name = "acceptThisButton";
			this.actionButton.Size = new System.Drawing.Size(80, 27);
			this.actionButton.State = TorvoTor.Controls.ControlState.Normal;
			this.actionButton.TabIndex = 21;
			this.actionButton.Text = "Fix";
			this.actionButton.UseVisualStyleBackColor = true;
			//
			// NavPane
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.wideButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.actionButton);
			this.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "NavPane";
			this.Size = new System.Drawing.Size(300, 44);
			this.ResumeLayout(false);

		}
		#endregion


		internal SimpleButton backButton;
		internal BlueButton actionButton;
		internal SimpleButton wideButton;
	}
}
