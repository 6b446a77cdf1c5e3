using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using System;
using System.Windows.Forms;

using TorvoTor.Logging.NLog;


namespace PerfectIt.TaskPaneUI
{
	public class CurrentCheckInfoPane : UserControl
	{
		private static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(CurrentCheckInfoPane));

		private int backupHeight;
		private int visibleHeight;
		private AddinModule mod;
		private int topPopupHeight;
		private PopupTreeView inspectorPopup;
		private bool topPopupVisible;
		private bool backupPopupVisible;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Create new instance of the CurrentCheckInfo pane
		/// </summary>
		public CurrentCheckInfoPane()
		{
            logger.TraceEnter(nameof(CurrentCheckInfoPane), null, null, null);

			long __id = System.Diagnostics.Stopwatch.GetTimestamp();
			backupHeight = 0;
			visibleHeight = 0;
			mod = AddinModule.CurrentInstance;
			topPopupHeight = Utils.GetDPISize(20);
			inspectorPopup = null;
			topPopupVisible = false;
			backupPopupVisible = false;
			components = null;
			try
			{
				InitializeComponent();

				visibleHeight = this.Height;

				backupHeight = this.MinimumSize.Height;
				inspectorPopup = new PopupTreeView();

				// Popup open -> focus on treeview
				inspectorPopup.PopupWindow.Opened += (s, e) => { inspectorPopup.Focus(); };

				// Popup close -> focus back on this pane
				inspectorPopup.PopupWindow.Closed += ResetFocus;

				dropDownItem.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);
				refreshItem.Cursor = DpiCursors.Hand.GetCursor(Utils.DPI);

				UpdateImageSizes();

				dropDownItem.Click += ShowErrorsAtThisLevel;
			}
			catch (System.Exception __ex)
			{
                logger.TraceLeave(nameof(CurrentCheckInfoPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { __ex });
				throw;
			}
            logger.TraceLeave(nameof(CurrentCheckInfoPane), null, __id, System.Diagnostics.Stopwatch.GetTimestamp(), null, null);
		}

		internal TorvoTor.Controls.NavigationPanel.NavigationItem titleItem;
		internal TorvoTor.Controls.NavigationPanel.NavigationItem refreshItem;
		internal TorvoTor.Controls.NavigationPanel.NavigationItem dropDownItem;
		internal TorvoTor.Controls.NavigationPanel navigationPanel;

		private Splitter splitter2;

		internal MultiLineText messageText;

		private TorvoTor.Controls.NavigationPanel.NavigationItem spacer;

		internal PopupTreeView GetPopupTree()
		{
			return inspectorPopup;
		}

		internal bool IsHidden()
		{
			return topPopupVisible;
		}

		internal void SetHidden(bool switchPane)
		{
			if ((topPopupVisible != switchPane))
			{
				topPopupVisible = switchPane;

				// + or -, depending on whether we are going to restore, or hide the proposal bar.
				this.Height = this.Height + (topPopupHeight * (topPopupVisible ? -1 : 1));
			}
		}

		/// <summary>
		/// Update the images when the Office theme changes
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			if (m.Msg == Utils.CM_OfficeThemeChanged)
			{
				UpdateImageSizes();
			}
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (this.Parent != null)
				UpdateImageSizes();
		}

		/// <summary>
		/// Update the sizes of diplayed images when the theme is changed or the dpi is changed
		/// </summary>
		private void UpdateImageSizes()
		{
			dropDownItem.Picture = DpiImages.ArrowDown.GetImage(Utils.DPI);
			refreshItem.Picture = DpiImages.Repeat.GetImage(Utils.DPI);
			messageText.ResetToolTip();
		}

		internal int GetHiddenOffset()
		{
			return IsHidden() ? topPopupHeight : 0;
		}
		private void ShowErrorsAtThisLevel(object sender, EventArgs e)
		{
			inspectorPopup.Show(navigationPanel);

		}

		private void ResetFocus(object sender, ToolStripDropDownClosedEventArgs e)
		{
			this.Focus();
		}
		private void FocusList(object sender, EventArgs e)
		{
			inspectorPopup.Focus();
		}

		internal string GetText() => ThreadSafeHelpers.GetText(this, messageText);

		internal void SetText(string text) => ThreadSafeHelpers.SetText(this, messageText, text);

		internal string GetToolTipText()
		{
			return messageText != null ? messageText.ToolTipText : string.Empty;
		}
		internal void SetToolTipText(string text)
		{
			if (messageText != null)
				messageText.ToolTipText = text;
		}
		internal void SetTitle(string text)
		{
			inspectorPopup.Text = text;
			titleItem.Text = text;
		}
		internal bool IsCollapsed()
		{
			return backupPopupVisible;
		}
		internal void SetCollapsed(bool showBackup)
		{


			if ((backupPopupVisible != showBackup))
			{
				backupPopupVisible = showBackup;
				this.Height = backupPopupVisible ? backupHeight : visibleHeight;
			}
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
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.messageText = new TorvoTor.Controls.MultiLineText();
			this.navigationPanel = new TorvoTor.Controls.NavigationPanel();
			this.titleItem = new TorvoTor.Controls.NavigationPanel.NavigationItem();
			this.spacer = new TorvoTor.Controls.NavigationPanel.NavigationItem();
			this.refreshItem = new TorvoTor.Controls.NavigationPanel.NavigationItem();
			this.dropDownItem = new TorvoTor.Controls.NavigationPanel.NavigationItem();

			this.SuspendLayout();

			// splitter2
			this.splitter2.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter2.Enabled = false;
			this.splitter2.Location = new System.Drawing.Point(8, 35);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(290, 6);
			this.splitter2.TabIndex = 2;
			this.splitter2.TabStop = false;

			// messageText
			this.messageText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.messageText.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.messageText.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.messageText.LineInterval = 0;
			this.messageText.Location = new System.Drawing.Point(8, 41);
			this.messageText.Name = "mlPhaseDetail";
			this.messageText.Size = new System.Drawing.Size(290, 59);
			this.messageText.TabIndex = 3;
			this.messageText.Text = "What should you do here?";
			this.messageText.ToolTipText = null;

			//
			// navigationPanel
			//
			this.navigationPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.navigationPanel.FocusedItem = null;
			this.navigationPanel.Font = new System.Drawing.Font("Segoe UI", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.navigationPanel.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
			this.navigationPanel.Items.Add(this.titleItem);
			this.navigationPanel.Items.Add(this.spacer);
			this.navigationPanel.Items.Add(this.refreshItem);
			this.navigationPanel.Items.Add(this.dropDownItem);
			this.navigationPanel.LineInterval = 0;
			this.navigationPanel.Location = new System.Drawing.Point(8, 6);
			this.navigationPanel.Name = "CTopPane";
			this.navigationPanel.Size = new System.Drawing.Size(290, 29);
			this.navigationPanel.TabIndex = 0;

			//
			// titleItem
			//
			this.titleItem.ItemType = TorvoTor.Controls.NavigationPanel.NavigationItemType.Text;
			this.titleItem.Size = new System.Drawing.Size(24, 24);
			this.titleItem.Stretch = true;
			this.titleItem.Text = "Backup description";

			//
			// spacer
			//
			this.spacer.Size = new System.Drawing.Size(4, 24);

			//
			// refreshItem
			//
			this.refreshItem.Size = new System.Drawing.Size(22, 20);
			this.refreshItem.ToolTip = "Reset this correction";

			//
			// dropDownItem
			//
			this.dropDownItem.Size = new System.Drawing.Size(22, 20);
			this.dropDownItem.ToolTip = "Show a list of errors at this level";


			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.messageText);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.navigationPanel);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.MinimumSize = new System.Drawing.Size(0, 32);
			this.Name = "CurrentCheckInfoPane";
			this.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
			this.Size = new System.Drawing.Size(306, 106);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
