/*
 * Lays out a 300×44 bar with a previous-error button, a clear-filter button that stretches between
 * the others, and a dismiss button pinned to the right. evHighlightCheckError disables the
 * previous button only when the collection index is 0. evErrorsInvalidated moves focus to the
 * dismiss button.
 */
using TorvoTor.Controls;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
	public class ErrorNavigationPane : UserControl
	{
		public ErrorNavigationPane()
		{
			logger.TraceEnter(ParseErrorsTest.xx(-14838362), null, null, null);
			long timestamp = Stopwatch.GetTimestamp();
			this.components = null;
			try
			{
				this.InitializeComponent();
			}
			catch (Exception ex)
			{
				logger.TraceLeave(ParseErrorsTest.xx(-14838362), null, timestamp, Stopwatch.GetTimestamp(), new string[] { ParseErrorsTest.xx(-14842235) }, new object[] { ex });
				throw;
			}
			logger.TraceLeave(ParseErrorsTest.xx(-14838362), null, timestamp, Stopwatch.GetTimestamp(), null, null);
		}

		private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ErrorNavigationPane));

		internal void evHighlightCheckError(int indexChecksCollection, int idxError)
		{
			this.btPrevError.Enabled = (indexChecksCollection != 0);
		}

		internal void evErrorsInvalidated()
		{
			this.btDismiss.Focus();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The anchors make the clear-filter button stretch and the dismiss button follow the right
		/// edge when the pane resizes; layout scales by DPI from a 96 DPI design.
		/// </summary>
		private void InitializeComponent()
		{
			this.btClearFilter = new SimpleButton();
			this.btPrevError = new SimpleButton();
			this.btDismiss = new BlueButton();
			base.SuspendLayout();
			this.btClearFilter.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.btClearFilter.Location = new Point(94, 8);
			this.btClearFilter.Name = ParseErrorsTest.xx(-14937595);
			this.btClearFilter.Size = new Size(112, 27);
			this.btClearFilter.State = ControlState.Normal;
			this.btClearFilter.TabIndex = 25;
			this.btClearFilter.Text = ParseErrorsTest.xx(-14872866);
			this.btClearFilter.UseVisualStyleBackColor = true;
			this.btPrevError.Location = new Point(8, 8);
			this.btPrevError.Name = ParseErrorsTest.xx(-14937578);
			this.btPrevError.Size = new Size(80, 27);
			this.btPrevError.State = ControlState.Normal;
			this.btPrevError.TabIndex = 22;
			this.btPrevError.Text = ParseErrorsTest.xx(-14937503);
			this.btPrevError.UseVisualStyleBackColor = true;
			this.btDismiss.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btDismiss.Location = new Point(212, 8);
			this.btDismiss.Name = ParseErrorsTest.xx(-14937483);
			this.btDismiss.Size = new Size(80, 27);
			this.btDismiss.State = ControlState.Normal;
			this.btDismiss.TabIndex = 21;
			this.btDismiss.Text = ParseErrorsTest.xx(-14937532);
			this.btDismiss.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(96f, 96f);
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this.btClearFilter);
			base.Controls.Add(this.btPrevError);
			base.Controls.Add(this.btDismiss);
			this.Font = new Font(ParseErrorsTest.xx(-14843844), 10.125f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Margin = new Padding(2);
			base.Name = ParseErrorsTest.xx(-14937512);
			base.Size = new Size(300, 44);
			base.ResumeLayout(false);
		}

		private IContainer components;

		internal SimpleButton btClearFilter;

		internal BlueButton btDismiss;

		internal SimpleButton btPrevError;
	}
}
