namespace PerfectIt.TaskPaneUI
{
	partial class TopMenu
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopMenu));
			this.mainMenuStrip = new global::PerfectIt.TaskPaneUI.MainStripEx();
			this.mainSetup = new global::PerfectIt.TaskPaneUI.MainStripDropDownButtonEx();
			this.FirstDropDownFirstItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.FirstDropDownSecondItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.mainChecks = new global::PerfectIt.TaskPaneUI.MainStripDropDownButtonEx();
			this.SecondDropDownFirstItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.SecondDropDownSecondItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.SecondDropDownThirdItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.SecondDropDownFourthItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.SecondDropDownFifthItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.ThirdDropDown = new global::PerfectIt.TaskPaneUI.MainStripDropDownButtonEx();
			this.ThirdDropDownFirstItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.ThirdDropDownSecondItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.ThirdDropDownThirdItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.ThirdDropDownFourthItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.FourthDropDown = new global::PerfectIt.TaskPaneUI.MainStripDropDownButtonEx();
			this.FourthDropDownFirstItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.FourthDropDownFourthItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.FourthDropDownSecondItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.FourthDropDownThirdItem = new global::PerfectIt.TaskPaneUI.MainStripMenuItemEx();
			this.mainMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenuStrip
			// 
			this.mainMenuStrip.AutoSize = false;
			this.mainMenuStrip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
			this.mainMenuStrip.CanOverflow = false;
			this.mainMenuStrip.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.mainMenuStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.mainMenuStrip.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainSetup,
            this.mainChecks,
            this.ThirdDropDown,
            this.FourthDropDown});
			this.mainMenuStrip.ItemSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
			this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
			this.mainMenuStrip.Name = "mainMenuStrip";
			this.mainMenuStrip.Padding = new System.Windows.Forms.Padding(0);
			this.mainMenuStrip.ShowItemToolTips = false;
			this.mainMenuStrip.Size = new System.Drawing.Size(374, 32);
			this.mainMenuStrip.TabIndex = 13;
			this.mainMenuStrip.TabStop = true;
			this.mainMenuStrip.Text = "mainMenuStrip";
			// 
			// mainSetup
			// 
			this.mainSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mainSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FirstDropDownFirstItem,
            this.FirstDropDownSecondItem});
			this.mainSetup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.mainSetup.Image = ((System.Drawing.Image)(resources.GetObject("mainSetup.Image")));
			this.mainSetup.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainSetup.Name = "mainSetup";
			this.mainSetup.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
			this.mainSetup.ShowDropDownArrow = false;
			this.mainSetup.Size = new System.Drawing.Size(41, 29);
			this.mainSetup.Text = "Setup";
			// 
			// setupStyle
			// 
			this.FirstDropDownFirstItem.Name = "setupStyle";
			this.FirstDropDownFirstItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FirstDropDownFirstItem.Size = new System.Drawing.Size(188, 26);
			this.FirstDropDownFirstItem.Text = "Open PerfectIt Style";
			// 
			// setupTerminology
			// 
			this.FirstDropDownSecondItem.Name = "setupTerminology";
			this.FirstDropDownSecondItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FirstDropDownSecondItem.Size = new System.Drawing.Size(99, 26);
			this.FirstDropDownSecondItem.Text = "Terminology";
			// 
			// mainChecks
			// 
			this.mainChecks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.mainChecks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SecondDropDownFirstItem,
            this.SecondDropDownSecondItem,
            this.SecondDropDownThirdItem,
            this.SecondDropDownFourthItem,
            this.SecondDropDownFifthItem});
			this.mainChecks.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.mainChecks.Image = ((System.Drawing.Image)(resources.GetObject("mainChecks.Image")));
			this.mainChecks.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.mainChecks.Name = "mainChecks";
			this.mainChecks.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
			this.mainChecks.ShowDropDownArrow = false;
			this.mainChecks.Size = new System.Drawing.Size(51, 29);
			this.mainChecks.Text = "Check";
			// 
			// checksInsideFormat
			// 
			this.SecondDropDownFirstItem.Name = "checksInsideFormat";
			this.SecondDropDownFirstItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.SecondDropDownFirstItem.Size = new System.Drawing.Size(188, 26);
			this.SecondDropDownFirstItem.Text = "Inside Format";
			// 
			// checkInconsistency
			// 
			this.SecondDropDownSecondItem.Name = "checkInconsistency";
			this.SecondDropDownSecondItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.SecondDropDownSecondItem.Size = new System.Drawing.Size(188, 26);
			this.SecondDropDownSecondItem.Text = "Inconsistency";
			// 
			// checksInconsistencyGlossary
			// 
			this.SecondDropDownThirdItem.Name = "checksInconsistencyGlossary";
			this.SecondDropDownThirdItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.SecondDropDownThirdItem.Size = new System.Drawing.Size(188, 26);
			this.SecondDropDownThirdItem.Text = "Glossary Inconsistency";
			// 
			// checkTerminology
			// 
			this.SecondDropDownFourthItem.Name = "checkTerminology";
			this.SecondDropDownFourthItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.SecondDropDownFourthItem.Size = new System.Drawing.Size(188, 26);
			this.SecondDropDownFourthItem.Text = "Terminology";
			// 
			// checkOpenExceptions
			// 
			this.SecondDropDownFifthItem.Name = "checkOpenExceptions";
			this.SecondDropDownFifthItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.SecondDropDownFifthItem.Size = new System.Drawing.Size(188, 26);
			this.SecondDropDownFifthItem.Text = "Open Exceptions";
			// 
			// mainEditing
			// 
			this.ThirdDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.ThirdDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ThirdDropDownFirstItem,
            this.ThirdDropDownSecondItem,
            this.ThirdDropDownThirdItem,
            this.ThirdDropDownFourthItem});
			this.ThirdDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.ThirdDropDown.Image = ((System.Drawing.Image)(resources.GetObject("mainEditing.Image")));
			this.ThirdDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.ThirdDropDown.Name = "mainEditing";
			this.ThirdDropDown.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
			this.ThirdDropDown.ShowDropDownArrow = false;
			this.ThirdDropDown.Size = new System.Drawing.Size(85, 29);
			this.ThirdDropDown.Text = "Manage";
			// 
			// editReports
			// 
			this.ThirdDropDownFirstItem.Name = "editReports";
			this.ThirdDropDownFirstItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.ThirdDropDownFirstItem.Size = new System.Drawing.Size(176, 26);
			this.ThirdDropDownFirstItem.Text = "Reports";
			// 
			// editFind
			// 
			this.ThirdDropDownSecondItem.Name = "editFind";
			this.ThirdDropDownSecondItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.ThirdDropDownSecondItem.Size = new System.Drawing.Size(176, 26);
			this.ThirdDropDownSecondItem.Text = "Find results";
			// 
			// editChangeHistory
			// 
			this.ThirdDropDownThirdItem.Name = "editChangeHistory";
			this.ThirdDropDownThirdItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.ThirdDropDownThirdItem.Size = new System.Drawing.Size(176, 26);
			this.ThirdDropDownThirdItem.Text = "Change history";
			// 
			// editFileTools
			// 
			this.ThirdDropDownFourthItem.Name = "editFileTools";
			this.ThirdDropDownFourthItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.ThirdDropDownFourthItem.Size = new System.Drawing.Size(176, 26);
			this.ThirdDropDownFourthItem.Text = "Document tools";
			// 
			// mainHelp
			// 
			this.FourthDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.FourthDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FourthDropDownFirstItem,
            this.FourthDropDownSecondItem,
            this.FourthDropDownThirdItem,
            this.FourthDropDownFourthItem});
			this.FourthDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
			this.FourthDropDown.Image = ((System.Drawing.Image)(resources.GetObject("mainHelp.Image")));
			this.FourthDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.FourthDropDown.Name = "mainHelp";
			this.FourthDropDown.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
			this.FourthDropDown.ShowDropDownArrow = false;
			this.FourthDropDown.Size = new System.Drawing.Size(49, 29);
			this.FourthDropDown.Text = "Help";
			// 
			// helpAbout
			// 
			this.FourthDropDownFirstItem.Name = "helpAbout";
			this.FourthDropDownFirstItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FourthDropDownFirstItem.Size = new System.Drawing.Size(227, 26);
			this.FourthDropDownFirstItem.Text = "About";
			// 
			// helpHelp
			// 
			this.FourthDropDownFourthItem.Name = "helpHelp";
			this.FourthDropDownFourthItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FourthDropDownFourthItem.Size = new System.Drawing.Size(227, 26);
			this.FourthDropDownFourthItem.Text = "Latest PerfectIt Help on the web";
			// 
			// helpHints
			// 
			this.FourthDropDownSecondItem.Name = "helpHints";
			this.FourthDropDownSecondItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FourthDropDownSecondItem.Size = new System.Drawing.Size(227, 26);
			this.FourthDropDownSecondItem.Text = "Faster working";
			// 
			// helpSupport
			// 
			this.FourthDropDownThirdItem.Name = "helpSupport";
			this.FourthDropDownThirdItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
			this.FourthDropDownThirdItem.Size = new System.Drawing.Size(227, 26);
			this.FourthDropDownThirdItem.Text = "Support";
			// 
			// TopMenu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.mainMenuStrip);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TopMenu";
			this.Size = new System.Drawing.Size(374, 38);
			this.mainMenuStrip.ResumeLayout(false);
			this.mainMenuStrip.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
		private MainStripEx mainMenuStrip;
		private MainStripDropDownButtonEx mainSetup;
		internal MainStripMenuItemEx FirstDropDownFirstItem;
		internal MainStripMenuItemEx FirstDropDownSecondItem;
		private MainStripDropDownButtonEx mainChecks;
		internal MainStripMenuItemEx SecondDropDownFirstItem;
		internal MainStripMenuItemEx SecondDropDownSecondItem;
		internal MainStripMenuItemEx SecondDropDownThirdItem;
		internal MainStripMenuItemEx SecondDropDownFourthItem;
		internal MainStripMenuItemEx SecondDropDownFifthItem;
		internal MainStripDropDownButtonEx ThirdDropDown;
		internal MainStripMenuItemEx ThirdDropDownFirstItem;
		internal MainStripMenuItemEx ThirdDropDownSecondItem;
		internal MainStripMenuItemEx ThirdDropDownThirdItem;
		internal MainStripMenuItemEx ThirdDropDownFourthItem;
		internal MainStripDropDownButtonEx FourthDropDown;
		internal MainStripMenuItemEx FourthDropDownSecondItem;
		internal MainStripMenuItemEx FourthDropDownThirdItem;
		internal MainStripMenuItemEx FourthDropDownFourthItem;
		internal MainStripMenuItemEx FourthDropDownFirstItem;
	}
}
