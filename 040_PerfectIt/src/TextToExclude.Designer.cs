namespace PerfectIt
{
    partial class TextToExclude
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextToExclude));
            this.helpBT = new System.Windows.Forms.Button();
            this.cancelBT = new System.Windows.Forms.Button();
            this.okBT = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._ignoreItalicsCB = new System.Windows.Forms.CheckBox();
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._ignoreHyperlinkedText_CB = new System.Windows.Forms.CheckBox();
            this._ignoreFootnotesCB = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.styleCB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this._ignoreSmartSingleQuotesCB = new System.Windows.Forms.CheckBox();
            this._ignoreSmartDoubleQuotesCB = new System.Windows.Forms.CheckBox();
            this._ignoreGuillemetsCB = new System.Windows.Forms.CheckBox();
            this._ignoreStraightSingleQuoteCB = new System.Windows.Forms.CheckBox();
            this._ignoreStraightDoubleQuoteCB = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpBT
            // 
            this.helpBT.Location = new System.Drawing.Point(161, 512);
            this.helpBT.Margin = new System.Windows.Forms.Padding(2);
            this.helpBT.Name = "helpBT";
            this.helpBT.Size = new System.Drawing.Size(122, 30);
            this.helpBT.TabIndex = 21;
            this.helpBT.Text = "Help";
            this.helpBT.UseVisualStyleBackColor = true;
            this.helpBT.Click += new System.EventHandler(this.HelpBT_Click);
            // 
            // cancelBT
            // 
            this.cancelBT.Location = new System.Drawing.Point(287, 512);
            this.cancelBT.Margin = new System.Windows.Forms.Padding(2);
            this.cancelBT.Name = "cancelBT";
            this.cancelBT.Size = new System.Drawing.Size(122, 30);
            this.cancelBT.TabIndex = 20;
            this.cancelBT.Text = "Cancel";
            this.cancelBT.UseVisualStyleBackColor = true;
            this.cancelBT.Click += new System.EventHandler(this.CancelBT_Click);
            // 
            // okBT
            // 
            this.okBT.Location = new System.Drawing.Point(35, 512);
            this.okBT.Margin = new System.Windows.Forms.Padding(2);
            this.okBT.Name = "okBT";
            this.okBT.Size = new System.Drawing.Size(122, 30);
            this.okBT.TabIndex = 19;
            this.okBT.Text = "OK";
            this.okBT.UseVisualStyleBackColor = true;
            this.okBT.Click += new System.EventHandler(this.OkBT_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(219, 15);
            this.label1.TabIndex = 26;
            this.label1.Text = "Choose the text PerfectIt should skip.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._ignoreItalicsCB);
            this.groupBox1.Controls.Add(this._ignoreSectionsThatAreNotCheckedOrSpelledCB);
            this.groupBox1.Location = new System.Drawing.Point(11, 129);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(398, 101);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Formatting";
            // 
            // _ignoreItalicsCB
            // 
            this._ignoreItalicsCB.AutoSize = true;
            this._ignoreItalicsCB.Location = new System.Drawing.Point(9, 22);
            this._ignoreItalicsCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreItalicsCB.Name = "_ignoreItalicsCB";
            this._ignoreItalicsCB.Size = new System.Drawing.Size(56, 19);
            this._ignoreItalicsCB.TabIndex = 17;
            this._ignoreItalicsCB.Text = "Italics";
            this._ignoreItalicsCB.UseVisualStyleBackColor = true;
            // 
            // _ignoreSectionsThatAreNotCheckedOrSpelledCB
            // 
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.Location = new System.Drawing.Point(9, 50);
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.Name = "_ignoreSectionsThatAreNotCheckedOrSpelledCB";
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.Size = new System.Drawing.Size(380, 46);
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.TabIndex = 16;
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.Text = "Sections marked \"Do not check spelling or grammar\"";
            this._ignoreSectionsThatAreNotCheckedOrSpelledCB.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._ignoreHyperlinkedText_CB);
            this.groupBox2.Controls.Add(this._ignoreFootnotesCB);
            this.groupBox2.Location = new System.Drawing.Point(11, 45);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(398, 78);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "References";
            // 
            // _ignoreHyperlinkedText_CB
            // 
            this._ignoreHyperlinkedText_CB.AutoSize = true;
            this._ignoreHyperlinkedText_CB.Location = new System.Drawing.Point(9, 21);
            this._ignoreHyperlinkedText_CB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreHyperlinkedText_CB.Name = "_ignoreHyperlinkedText_CB";
            this._ignoreHyperlinkedText_CB.Size = new System.Drawing.Size(155, 19);
            this._ignoreHyperlinkedText_CB.TabIndex = 14;
            this._ignoreHyperlinkedText_CB.Text = "Hyperlinked text";
            this._ignoreHyperlinkedText_CB.UseVisualStyleBackColor = true;
            // 
            // _ignoreFootnotesCB
            // 
            this._ignoreFootnotesCB.AutoSize = true;
            this._ignoreFootnotesCB.Checked = true;
            this._ignoreFootnotesCB.CheckState = System.Windows.Forms.CheckState.Checked;
            this._ignoreFootnotesCB.Location = new System.Drawing.Point(9, 49);
            this._ignoreFootnotesCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreFootnotesCB.Name = "_ignoreFootnotesCB";
            this._ignoreFootnotesCB.Size = new System.Drawing.Size(154, 19);
            this._ignoreFootnotesCB.TabIndex = 16;
            this._ignoreFootnotesCB.Text = "Footnotes and endnotes";
            this._ignoreFootnotesCB.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.styleCB);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(11, 402);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(398, 99);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Styles";
            // 
            // styleCB
            // 
            this.styleCB.Location = new System.Drawing.Point(9, 62);
            this.styleCB.Margin = new System.Windows.Forms.Padding(2);
            this.styleCB.Name = "styleCB";
            this.styleCB.Size = new System.Drawing.Size(214, 23);
            this.styleCB.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 21);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(386, 40);
            this.label3.TabIndex = 17;
            this.label3.Text = "PerfectIt will skip text in this style:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this._ignoreSmartSingleQuotesCB);
            this.groupBox4.Controls.Add(this._ignoreSmartDoubleQuotesCB);
            this.groupBox4.Controls.Add(this._ignoreGuillemetsCB);
            this.groupBox4.Controls.Add(this._ignoreStraightSingleQuoteCB);
            this.groupBox4.Controls.Add(this._ignoreStraightDoubleQuoteCB);
            this.groupBox4.Location = new System.Drawing.Point(11, 236);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(398, 160);
            this.groupBox4.TabIndex = 27;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Quoted text";
            // 
            // _ignoreSmartSingleQuotesCB
            // 
            this._ignoreSmartSingleQuotesCB.AutoSize = true;
            this._ignoreSmartSingleQuotesCB.Location = new System.Drawing.Point(9, 104);
            this._ignoreSmartSingleQuotesCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreSmartSingleQuotesCB.Name = "_ignoreSmartSingleQuotesCB";
            this._ignoreSmartSingleQuotesCB.Size = new System.Drawing.Size(136, 19);
            this._ignoreSmartSingleQuotesCB.TabIndex = 22;
            this._ignoreSmartSingleQuotesCB.Text = "Smart single quotes";
            this._ignoreSmartSingleQuotesCB.UseVisualStyleBackColor = true;
            // 
            // _ignoreSmartDoubleQuotesCB
            // 
            this._ignoreSmartDoubleQuotesCB.AutoSize = true;
            this._ignoreSmartDoubleQuotesCB.Location = new System.Drawing.Point(9, 76);
            this._ignoreSmartDoubleQuotesCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreSmartDoubleQuotesCB.Name = "_ignoreSmartDoubleQuotesCB";
            this._ignoreSmartDoubleQuotesCB.Size = new System.Drawing.Size(146, 19);
            this._ignoreSmartDoubleQuotesCB.TabIndex = 21;
            this._ignoreSmartDoubleQuotesCB.Text = "Smart double quotes";
            this._ignoreSmartDoubleQuotesCB.UseVisualStyleBackColor = true;
            // 
            // _ignoreGuillemetsCB
            // 
            this._ignoreGuillemetsCB.AutoSize = true;
            this._ignoreGuillemetsCB.Location = new System.Drawing.Point(9, 131);
            this._ignoreGuillemetsCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreGuillemetsCB.Name = "_ignoreGuillemetsCB";
            this._ignoreGuillemetsCB.Size = new System.Drawing.Size(95, 19);
            this._ignoreGuillemetsCB.TabIndex = 20;
            this._ignoreGuillemetsCB.Text = "Guillemets";
            this._ignoreGuillemetsCB.UseVisualStyleBackColor = true;
            // 
            // _ignoreStraightSingleQuoteCB
            // 
            this._ignoreStraightSingleQuoteCB.AutoSize = true;
            this._ignoreStraightSingleQuoteCB.Location = new System.Drawing.Point(9, 49);
            this._ignoreStraightSingleQuoteCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreStraightSingleQuoteCB.Name = "_ignoreStraightSingleQuoteCB";
            this._ignoreStraightSingleQuoteCB.Size = new System.Drawing.Size(146, 19);
            this._ignoreStraightSingleQuoteCB.TabIndex = 19;
            this._ignoreStraightSingleQuoteCB.Text = "Straight single quotes";
            this._ignoreStraightSingleQuoteCB.UseVisualStyleBackColor = true;
            // 
            // _ignoreStraightDoubleQuoteCB
            // 
            this._ignoreStraightDoubleQuoteCB.AutoSize = true;
            this._ignoreStraightDoubleQuoteCB.Location = new System.Drawing.Point(9, 21);
            this._ignoreStraightDoubleQuoteCB.Margin = new System.Windows.Forms.Padding(2);
            this._ignoreStraightDoubleQuoteCB.Name = "_ignoreStraightDoubleQuoteCB";
            this._ignoreStraightDoubleQuoteCB.Size = new System.Drawing.Size(156, 19);
            this._ignoreStraightDoubleQuoteCB.TabIndex = 18;
            this._ignoreStraightDoubleQuoteCB.Text = "Straight double quotes";
            this._ignoreStraightDoubleQuoteCB.UseVisualStyleBackColor = true;
            // 
            // TextToExclude
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(420, 554);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cancelBT);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.helpBT);
            this.Controls.Add(this.okBT);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextToExclude";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Text to Exclude";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button helpBT;
        private System.Windows.Forms.Button cancelBT;
        private System.Windows.Forms.Button okBT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox _ignoreItalicsCB;
        private System.Windows.Forms.CheckBox _ignoreSectionsThatAreNotCheckedOrSpelledCB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox _ignoreHyperlinkedText_CB;
        private System.Windows.Forms.CheckBox _ignoreFootnotesCB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox styleCB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox _ignoreSmartSingleQuotesCB;
        private System.Windows.Forms.CheckBox _ignoreSmartDoubleQuotesCB;
        private System.Windows.Forms.CheckBox _ignoreGuillemetsCB;
        private System.Windows.Forms.CheckBox _ignoreStraightSingleQuoteCB;
        private System.Windows.Forms.CheckBox _ignoreStraightDoubleQuoteCB;
    }
}
