using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PerfectIt.TaskPaneUI
{
    partial class TopMenu
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopMenu));
            this.mainStripEx1 = new TorvoTor.Controls.MainStripEx();
            this.viewMenu = new TorvoTor.Controls.MainStripDropDownButtonEx();
            this.viewTablesItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.viewFiguresItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.settingsMenu = new TorvoTor.Controls.MainStripDropDownButtonEx();
            this.findInvalidCrossReferencesMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.findInvalidCaptionReferencesMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.findOrphanCaptionsMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.findMisnumberedCaptionsMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.toolsMenu = new TorvoTor.Controls.MainStripDropDownButtonEx();
            this.toolsCompareItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.toolsFindItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.toolsResetItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.toolsOtherItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.miscMenu = new TorvoTor.Controls.MainStripDropDownButtonEx();
            this.insertCrossReferenceMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.insertCaptionMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.editCaptionMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.selectAllInstancesMenuItem = new TorvoTor.Controls.MainStripMenuItemEx();
            this.mainStripEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainStripEx1
            // 
            this.mainStripEx1.AutoSize = false;
            this.mainStripEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.mainStripEx1.CanOverflow = false;
            this.mainStripEx1.Font = new System.Drawing.Font("Segoe UI", 10.125F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.mainStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainStripEx1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.mainStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewMenu,
            this.settingsMenu,
            this.toolsMenu,
            this.miscMenu});
            this.mainStripEx1.ItemSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(120)))), ((int)(((byte)(176)))));
            this.mainStripEx1.Location = new System.Drawing.Point(0, 0);
            this.mainStripEx1.Name = "mainStripEx1";
            this.mainStripEx1.Padding = new System.Windows.Forms.Padding(0);
            this.mainStripEx1.ShowItemToolTips = false;
            this.mainStripEx1.Size = new System.Drawing.Size(374, 32);
            this.mainStripEx1.TabIndex = 13;
            this.mainStripEx1.TabStop = true;
            this.mainStripEx1.Text = "mainStripEx1";
            // 
            // viewMenu
            // 
            this.viewMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewTablesItem,
            this.viewFiguresItem});
            this.viewMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.viewMenu.Image = ((System.Drawing.Image)(resources.GetObject("viewMenu.Image")));
            this.viewMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.viewMenu.ShowDropDownArrow = false;
            this.viewMenu.Size = new System.Drawing.Size(41, 29);
            this.viewMenu.Text = "View";
            // 
            // viewTablesItem
            // 
            this.viewTablesItem.Name = "viewTablesItem";
            this.viewTablesItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.viewTablesItem.Size = new System.Drawing.Size(127, 26);
            this.viewTablesItem.Text = "Tables";
            // 
            // viewFiguresItem
            // 
            this.viewFiguresItem.Name = "viewFiguresItem";
            this.viewFiguresItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.viewFiguresItem.Size = new System.Drawing.Size(127, 26);
            this.viewFiguresItem.Text = "Figures";
            // 
            // settingsMenu
            // 
            this.settingsMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.settingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findInvalidCrossReferencesMenuItem,
            this.findInvalidCaptionReferencesMenuItem,
            this.findOrphanCaptionsMenuItem,
            this.findMisnumberedCaptionsMenuItem});
            this.settingsMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.settingsMenu.Image = ((System.Drawing.Image)(resources.GetObject("settingsMenu.Image")));
            this.settingsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.settingsMenu.ShowDropDownArrow = false;
            this.settingsMenu.Size = new System.Drawing.Size(64, 29);
            this.settingsMenu.Text = "Find";
            // 
            // findInvalidCrossReferencesMenuItem
            // 
            this.findInvalidCrossReferencesMenuItem.Name = "findInvalidCrossReferencesMenuItem";
            this.findInvalidCrossReferencesMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.findInvalidCrossReferencesMenuItem.Size = new System.Drawing.Size(201, 26);
            this.findInvalidCrossReferencesMenuItem.Text = "Invalid cross-references";
            // 
            // findInvalidCaptionReferencesMenuItem
            // 
            this.findInvalidCaptionReferencesMenuItem.Name = "findInvalidCaptionReferencesMenuItem";
            this.findInvalidCaptionReferencesMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.findInvalidCaptionReferencesMenuItem.Size = new System.Drawing.Size(201, 26);
            this.findInvalidCaptionReferencesMenuItem.Text = "Invalid caption references";
            // 
            // findOrphanCaptionsMenuItem
            // 
            this.findOrphanCaptionsMenuItem.Name = "findOrphanCaptionsMenuItem";
            this.findOrphanCaptionsMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.findOrphanCaptionsMenuItem.Size = new System.Drawing.Size(201, 26);
            this.findOrphanCaptionsMenuItem.Text = "Orphan captions";
            // 
            // findMisnumberedCaptionsMenuItem
            // 
            this.findMisnumberedCaptionsMenuItem.Name = "findMisnumberedCaptionsMenuItem";
            this.findMisnumberedCaptionsMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.findMisnumberedCaptionsMenuItem.Size = new System.Drawing.Size(201, 26);
            this.findMisnumberedCaptionsMenuItem.Text = "Misnumbered captions";
            // 
            // toolsMenu
            // 
            this.toolsMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolsCompareItem,
            this.toolsFindItem,
            this.toolsResetItem,
            this.toolsOtherItem});
            this.toolsMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.toolsMenu.Image = ((System.Drawing.Image)(resources.GetObject("toolsMenu.Image")));
            this.toolsMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.toolsMenu.ShowDropDownArrow = false;
            this.toolsMenu.Size = new System.Drawing.Size(85, 29);
            this.toolsMenu.Text = "Actions";
            // 
            // toolsCompareItem
            // 
            this.toolsCompareItem.Name = "toolsCompareItem";
            this.toolsCompareItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolsCompareItem.Size = new System.Drawing.Size(176, 26);
            this.toolsCompareItem.Text = "Compare documents";
            // 
            // toolsFindItem
            // 
            this.toolsFindItem.Name = "toolsFindItem";
            this.toolsFindItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolsFindItem.Size = new System.Drawing.Size(176, 26);
            this.toolsFindItem.Text = "Issue finder options...";
            // 
            // toolsResetItem
            // 
            this.toolsResetItem.Name = "toolsResetItem";
            this.toolsResetItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolsResetItem.Size = new System.Drawing.Size(176, 26);
            this.toolsResetItem.Text = "Reset";
            // 
            // toolsOtherItem
            // 
            this.toolsOtherItem.Name = "toolsOtherItem";
            this.toolsOtherItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.toolsOtherItem.Size = new System.Drawing.Size(176, 26);
            this.toolsOtherItem.Text = "Other";
            // 
            // miscMenu
            // 
            this.miscMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miscMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertCrossReferenceMenuItem,
            this.insertCaptionMenuItem,
            this.selectAllInstancesMenuItem,
            this.editCaptionMenuItem});
            this.miscMenu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(33)))), ((int)(((byte)(33)))));
            this.miscMenu.Image = ((System.Drawing.Image)(resources.GetObject("miscMenu.Image")));
            this.miscMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.miscMenu.Name = "miscMenu";
            this.miscMenu.Padding = new System.Windows.Forms.Padding(2, 0, 6, 0);
            this.miscMenu.ShowDropDownArrow = false;
            this.miscMenu.Size = new System.Drawing.Size(49, 29);
            this.miscMenu.Text = "Misc.";
            // 
            // insertCrossReferenceMenuItem
            // 
            this.insertCrossReferenceMenuItem.Name = "insertCrossReferenceMenuItem";
            this.insertCrossReferenceMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.insertCrossReferenceMenuItem.Size = new System.Drawing.Size(240, 26);
            this.insertCrossReferenceMenuItem.Text = "Insert caption cross reference...";
            // 
            // insertCaptionMenuItem
            // 
            this.insertCaptionMenuItem.Name = "insertCaptionMenuItem";
            this.insertCaptionMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.insertCaptionMenuItem.Size = new System.Drawing.Size(240, 26);
            this.insertCaptionMenuItem.Text = "Insert caption...";
            // 
            // editCaptionMenuItem
            // 
            this.editCaptionMenuItem.Name = "editCaptionMenuItem";
            this.editCaptionMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.editCaptionMenuItem.Size = new System.Drawing.Size(240, 26);
            this.editCaptionMenuItem.Text = "Edit caption...";
            // 
            // selectAllInstancesMenuItem
            // 
            this.selectAllInstancesMenuItem.Name = "reformatFiguresMenuItem";
            this.selectAllInstancesMenuItem.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.selectAllInstancesMenuItem.Size = new System.Drawing.Size(240, 26);
            this.selectAllInstancesMenuItem.Text = "Select all instances...";
            // 
            // TopMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainStripEx1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TopMenu";
            this.Size = new System.Drawing.Size(374, 38);
            this.mainStripEx1.ResumeLayout(false);
            this.mainStripEx1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        private TorvoTor.Controls.MainStripEx mainStripEx1;
        private TorvoTor.Controls.MainStripDropDownButtonEx viewMenu;
        internal TorvoTor.Controls.MainStripMenuItemEx viewTablesItem;
        internal TorvoTor.Controls.MainStripMenuItemEx viewFiguresItem;
        private TorvoTor.Controls.MainStripDropDownButtonEx settingsMenu;
        internal TorvoTor.Controls.MainStripDropDownButtonEx toolsMenu;
        internal TorvoTor.Controls.MainStripDropDownButtonEx miscMenu;
        internal TorvoTor.Controls.MainStripMenuItemEx findInvalidCrossReferencesMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx findInvalidCaptionReferencesMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx findOrphanCaptionsMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx findMisnumberedCaptionsMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx toolsCompareItem;
        internal TorvoTor.Controls.MainStripMenuItemEx toolsFindItem;
        internal TorvoTor.Controls.MainStripMenuItemEx toolsResetItem;
        internal TorvoTor.Controls.MainStripMenuItemEx toolsOtherItem;
        internal TorvoTor.Controls.MainStripMenuItemEx insertCrossReferenceMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx insertCaptionMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx editCaptionMenuItem;
        internal TorvoTor.Controls.MainStripMenuItemEx selectAllInstancesMenuItem;
    }
}
