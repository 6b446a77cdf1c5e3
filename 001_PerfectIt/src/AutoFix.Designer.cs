using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable enable

namespace PerfectIt;

partial class AutoFix
{
    /// <summary>
    ///  Required designer variable.
    /// </summary>
    private IContainer? components = null;

    /// <summary>
    ///  Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///  Required method for Designer support - do not modify
    ///  the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoFix));
        buttonCancel = new Button();
        buttonHelp = new Button();
        buttonStartFix = new Button();
        groupBox1 = new GroupBox();
        labelStyleSheet = new Label();
        dropdownSelectStyle = new TorvoTor.Controls.ExComboBox();
        dataGridViewStyles = new DataGridView();
        buttonLaunchStyles = new Button();
        label1 = new Label();
        groupBox2 = new GroupBox();
        checkFootnotes = new CheckBox();
        groupBox1.SuspendLayout();
        ((ISupportInitialize)dataGridViewStyles).BeginInit();
        groupBox2.SuspendLayout();
        SuspendLayout();
        // 
        // buttonCancel
        // 
        buttonCancel.Location = new Point(230, 516);
        buttonCancel.Margin = new Padding(2);
        buttonCancel.Name = "buttonCancel";
        buttonCancel.Size = new Size(102, 30);
        buttonCancel.TabIndex = 14;
        buttonCancel.Text = "Exit";
        buttonCancel.UseVisualStyleBackColor = true;
        buttonCancel.Click += buttonCancel_Click;
        // 
        // buttonHelp
        // 
        buttonHelp.Location = new Point(121, 516);
        buttonHelp.Margin = new Padding(2);
        buttonHelp.Name = "buttonHelp";
        buttonHelp.Size = new Size(102, 30);
        buttonHelp.TabIndex = 12;
        buttonHelp.Text = "Help";
        buttonHelp.UseVisualStyleBackColor = true;
        buttonHelp.Click += buttonHelp_Click;
        // 
        // buttonStartFix
        // 
        buttonStartFix.Location = new Point(338, 516);
        buttonStartFix.Margin = new Padding(2);
        buttonStartFix.Name = "buttonStartFix";
        buttonStartFix.Size = new Size(102, 30);
        buttonStartFix.TabIndex = 13;
        buttonStartFix.Text = "Start AutoFix";
        buttonStartFix.UseVisualStyleBackColor = true;
        buttonStartFix.Click += buttonStartFix_Click;
        // 
        // groupBox1
        // 
        groupBox1.Controls.Add(labelStyleSheet);
        groupBox1.Controls.Add(dropdownSelectStyle);
        groupBox1.Controls.Add(dataGridViewStyles);
        groupBox1.Location = new Point(11, 118);
        groupBox1.Margin = new Padding(2);
        groupBox1.Name = "groupBox1";
        groupBox1.Padding = new Padding(2);
        groupBox1.Size = new Size(430, 356);
        groupBox1.TabIndex = 11;
        groupBox1.TabStop = false;
        groupBox1.Text = "Configuration";
        // 
        // labelStyleSheet
        // 
        labelStyleSheet.AutoSize = true;
        labelStyleSheet.Location = new Point(5, 24);
        labelStyleSheet.Margin = new Padding(2, 0, 2, 0);
        labelStyleSheet.Name = "labelStyleSheet";
        labelStyleSheet.Size = new Size(122, 20);
        labelStyleSheet.TabIndex = 17;
        labelStyleSheet.Text = "Select style sheet";
        // 
        // dropdownSelectStyle
        // 
        dropdownSelectStyle.DropDownStyle = ComboBoxStyle.DropDownList;
        dropdownSelectStyle.FormattingEnabled = true;
        dropdownSelectStyle.ItemHeight = 13;
        dropdownSelectStyle.Location = new Point(154, 20);
        dropdownSelectStyle.Margin = new Padding(2);
        dropdownSelectStyle.Name = "dropdownSelectStyle";
        dropdownSelectStyle.Size = new Size(270, 28);
        dropdownSelectStyle.TabIndex = 16;
        dropdownSelectStyle.SelectedIndexChanged += dropdownSelectStyle_SelectedIndexChanged;
        // 
        // dataGridViewStyles
        // 
        dataGridViewStyles.AllowUserToAddRows = false;
        dataGridViewStyles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dataGridViewStyles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewStyles.Location = new Point(5, 56);
        dataGridViewStyles.Margin = new Padding(2);
        dataGridViewStyles.MultiSelect = false;
        dataGridViewStyles.Name = "dataGridViewStyles";
        dataGridViewStyles.RowTemplate.Height = 24;
        dataGridViewStyles.Size = new Size(420, 295);
        dataGridViewStyles.TabIndex = 7;
        // 
        // buttonLaunchStyles
        // 
        buttonLaunchStyles.Location = new Point(12, 516);
        buttonLaunchStyles.Margin = new Padding(2);
        buttonLaunchStyles.Name = "buttonLaunchStyles";
        buttonLaunchStyles.Size = new Size(102, 30);
        buttonLaunchStyles.TabIndex = 15;
        buttonLaunchStyles.Text = "Edit Styles";
        buttonLaunchStyles.UseVisualStyleBackColor = true;
        buttonLaunchStyles.Click += buttonLaunchStyles_Click;
        // 
        // label1
        // 
        label1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        label1.Location = new Point(9, 24);
        label1.Margin = new Padding(2, 0, 2, 0);
        label1.Name = "label1";
        label1.Size = new Size(416, 64);
        label1.TabIndex = 18;
        label1.Text = "AutoFix automatically finds and replaces items in the list below. To change the items in the list, select a different style sheet, or edit the style sheet.";
        // 
        // groupBox2
        // 
        groupBox2.Controls.Add(label1);
        groupBox2.Location = new Point(11, 14);
        groupBox2.Margin = new Padding(2);
        groupBox2.Name = "groupBox2";
        groupBox2.Padding = new Padding(2);
        groupBox2.Size = new Size(430, 96);
        groupBox2.TabIndex = 16;
        groupBox2.TabStop = false;
        groupBox2.Text = "AutoFix";
        // 
        // checkFootnotes
        // 
        checkFootnotes.AutoSize = true;
        checkFootnotes.Location = new Point(16, 482);
        checkFootnotes.Margin = new Padding(2);
        checkFootnotes.Name = "checkFootnotes";
        checkFootnotes.Size = new Size(149, 24);
        checkFootnotes.TabIndex = 17;
        checkFootnotes.Text = "Include Footnotes";
        checkFootnotes.UseVisualStyleBackColor = true;
        // 
        // AutoFix
        // 
        AutoScaleDimensions = new SizeF(96F, 96F);
        AutoScaleMode = AutoScaleMode.Dpi;
        ClientSize = new Size(452, 559);
        Controls.Add(checkFootnotes);
        Controls.Add(groupBox2);
        Controls.Add(buttonLaunchStyles);
        Controls.Add(buttonCancel);
        Controls.Add(buttonHelp);
        Controls.Add(buttonStartFix);
        Controls.Add(groupBox1);
        Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Margin = new Padding(2);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "AutoFix";
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        Text = "AutoFix";
        FormClosing += AutoFix_FormClosing;
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ((ISupportInitialize)dataGridViewStyles).EndInit();
        groupBox2.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Button buttonCancel;
    private Button buttonHelp;
    private Button buttonStartFix;
    private GroupBox groupBox1;
    private DataGridView dataGridViewStyles;
    private Button buttonLaunchStyles;
    private Label labelStyleSheet;
    private TorvoTor.Controls.ExComboBox dropdownSelectStyle;
    private Label label1;
    private GroupBox groupBox2;
    private CheckBox checkFootnotes;
}
