#pragma warning disable 1591

namespace PerfectIt
{
    partial class StyleSheetEditor
    {
        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerfectIt.StyleSheetEditor));
            this.cbFlexibleDashesGlobalDash = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridView3 = new PerfectIt.CustomControls.ImpDGV();
            this.lblFlexibleDashesDash = new System.Windows.Forms.Label();
            this.lblFlexibleDashesStyle = new System.Windows.Forms.Label();
            this.lblFlexibleDashesSpacing = new System.Windows.Forms.Label();
            this.btnFlexibleDashesCancel = new System.Windows.Forms.Button();
            this.btnFlexibleDashesSave = new System.Windows.Forms.Button();
            this.btnFlexibleDashesClear = new System.Windows.Forms.Button();
            this.btnFlexibleDashesDelete = new System.Windows.Forms.Button();
            this.editControlTabs = new System.Windows.Forms.TabControl();
            this.tbpFlexibleDashes = new System.Windows.Forms.TabPage();
            this.dgvFlexibleDashes = new PerfectIt.CustomControls.ImpDGV();
            this.txtFlexibleDashesTerm = new PerfectIt.CustomControls.ExTextBox();
            this.cboFlexibleDashesDash = new PerfectIt.CustomControls.ExComboBox();
            this.txtFlexibleDashesComments = new PerfectIt.CustomControls.ExTextBox();
            this.tbpCompoundHyphen = new System.Windows.Forms.TabPage();
            this.dgvCompounds = new PerfectIt.CustomControls.ImpDGV();
            this.lblCompoundsSpacing = new System.Windows.Forms.Label();
            this.btnCompoundsSave = new System.Windows.Forms.Button();
            this.btnCompoundsCancel = new System.Windows.Forms.Button();
            this.lblCompoundsDash = new System.Windows.Forms.Label();
            this.txtCompoundsComments = new PerfectIt.CustomControls.ExTextBox();
            this.cboCompoundsDash = new PerfectIt.CustomControls.ExComboBox();
            this.tbpAccents = new System.Windows.Forms.TabPage();
            this.btnAccentsDelete = new System.Windows.Forms.Button();
            this.lblAccentsSpacing = new System.Windows.Forms.Label();
            this.btnAccentsSave = new System.Windows.Forms.Button();
            this.lblAccentsStyle = new System.Windows.Forms.Label();
            this.lblAccentsCharacter = new System.Windows.Forms.Label();
            this.cboAccents = new PerfectIt.CustomControls.ExComboBox();
            this.cboAccentsStyle = new PerfectIt.CustomControls.ExComboBox();
            this.cboAccentsCharacter = new PerfectIt.CustomControls.ExComboBox();
            this.tbpNumbers = new System.Windows.Forms.TabPage();
            this.dataGridView2 = new PerfectIt.CustomControls.ImpDGV();
            this.btnNumbersSave = new System.Windows.Forms.Button();
            this.btnNumbersClear = new System.Windows.Forms.Button();
            this.lblNumbersNumerals = new System.Windows.Forms.Label();
            this.lblNumbersStyle = new System.Windows.Forms.Label();
            this.txtNumbersComments = new PerfectIt.CustomControls.ExTextBox();
            this.cboNumbers = new PerfectIt.CustomControls.ExComboBox();
            this.tbpLineBreaks = new System.Windows.Forms.TabPage();
            this.dataGridView4 = new PerfectIt.CustomControls.ImpDGV();
            this.btnLineBreaksSave = new System.Windows.Forms.Button();
            this.btnLineBreaksCancel = new System.Windows.Forms.Button();
            this.lblLineBreaksSpacing = new System.Windows.Forms.Label();
            this.lblLineBreakStyle = new System.Windows.Forms.Label();
            this.txtLineBreaksComments = new PerfectIt.CustomControls.ExTextBox();
            this.cboLineBreaks = new PerfectIt.CustomControls.ExComboBox();
            this.tbpCapitalization = new System.Windows.Forms.TabPage();
            this.dataGridView1 = new PerfectIt.CustomControls.ImpDGV();
            this.btnCapitalizationSave = new System.Windows.Forms.Button();
            this.btnCapitalizationDelete = new System.Windows.Forms.Button();
            this.lblCapitalizationStyle = new System.Windows.Forms.Label();
            this.lblCapitalizationCapitalization = new System.Windows.Forms.Label();
            this.txtCapitalizationComments = new PerfectIt.CustomControls.ExTextBox();
            this.cboCapitalization = new PerfectIt.CustomControls.ExComboBox();
            this.tbpFindAndReplace = new System.Windows.Forms.TabPage();
            this.cboWildCards = new PerfectIt.CustomControls.ExComboBox();
            this.dataGridView6 = new PerfectIt.CustomControls.ImpDGV();
            this.label20 = new System.Windows.Forms.Label();
            this.btnFindReplaceSave = new System.Windows.Forms.Button();
            this.btnFindReplaceDelete = new System.Windows.Forms.Button();
            this.lblFindReplaceFind = new System.Windows.Forms.Label();
            this.lblFindReplaceReplace = new System.Windows.Forms.Label();
            this.cboFindReplaceSearched = new PerfectIt.CustomControls.ExComboBox();
            this.txtFindReplaceFind = new PerfectIt.CustomControls.ExTextBox();
            this.txtFindReplaceReplace = new PerfectIt.CustomControls.ExTextBox();
            this.tbpAdvanced = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.txtExamineThisFieldOnly = new PerfectIt.CustomControls.ExTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtRegex = new PerfectIt.CustomControls.ExTextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnAdvancedDelete = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtFindThis = new PerfectIt.CustomControls.ExTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.txtReplaceWith = new PerfectIt.CustomControls.ExTextBox();
            this.lblFindAndReplaceAbsoluteOrRegEx = new System.Windows.Forms.Label();
            this.txtFindAndReplaceLanguage = new PerfectIt.CustomControls.ExTextBox();
            this.txtFindAndReplaceSearch = new PerfectIt.CustomControls.ExTextBox();
            this.lblFindAndReplaceTakingChangesWordToSuggest = new System.Windows.Forms.Label();
            this.lblFindAndReplaceApplyingToWhichLanguage = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.editControlTabs.SuspendLayout();
            this.tbpFlexibleDashes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlexibleDashes)).BeginInit();
            this.tbpCompoundHyphen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompounds)).BeginInit();
            this.tbpAccents.SuspendLayout();
            this.tbpNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tbpLineBreaks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.tbpCapitalization.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tbpFindAndReplace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            this.tbpAdvanced.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFlexibleDashesGlobalDash
            // 
            this.cbFlexibleDashesGlobalDash.AutoSize = true;
            this.cbFlexibleDashesGlobalDash.Location = new System.Drawing.Point(344, 120);
            this.cbFlexibleDashesGlobalDash.Margin = new System.Windows.Forms.Padding(2);
            this.cbFlexibleDashesGlobalDash.Name = "cbFlexibleDashesGlobalDash";
            this.cbFlexibleDashesGlobalDash.Size = new System.Drawing.Size(18, 17);
            this.cbFlexibleDashesGlobalDash.TabIndex = 3;
            this.cbFlexibleDashesGlobalDash.UseVisualStyleBackColor = true;
            this.cbFlexibleDashesGlobalDash.CheckedChanged += new System.EventHandler(this.cbFlexibleDashesGlobalDash_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 118);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(218, 20);
            this.label8.TabIndex = 10;
            this.label8.Text = "Specify whether to sub";
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Location = new System.Drawing.Point(1, 155);
            this.dataGridView3.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView3.MultiSelect = false;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowTemplate.Height = 20;
            this.dataGridView3.Size = new System.Drawing.Size(966, 310);
            this.dataGridView3.TabIndex = 7;
            this.dataGridView3.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler((object e, System.Windows.Forms.DataGridViewCellCancelEventArgs m) => {
                blnLoaded = true;
            } );
            this.dataGridView3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellClick);
            this.dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellClick);
            this.dataGridView3.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvAccent_CellValidating);
            this.dataGridView3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellValueChanged);
            // 
            // lblFlexibleDashesDash
            // 
            this.lblFlexibleDashesDash.AutoSize = true;
            this.lblFlexibleDashesDash.Location = new System.Drawing.Point(10, 84);
            this.lblFlexibleDashesDash.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFlexibleDashesDash.Name = "lblFlexibleDashesDash";
            this.lblFlexibleDashesDash.Size = new System.Drawing.Size(262, 20);
            this.lblFlexibleDashesDash.TabIndex = 9;
            this.lblFlexibleDashesDash.Text = "Specify which type of dash";
            // 
            // lblFlexibleDashesStyle
            // 
            this.lblFlexibleDashesStyle.AutoSize = true;
            this.lblFlexibleDashesStyle.Location = new System.Drawing.Point(10, 50);
            this.lblFlexibleDashesStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFlexibleDashesStyle.Name = "lblFlexibleDashesStyle";
            this.lblFlexibleDashesStyle.Size = new System.Drawing.Size(240, 20);
            this.lblFlexibleDashesStyle.TabIndex = 8;
            this.lblFlexibleDashesStyle.Text = "Specify which dash style to use";
            // 
            // lblFlexibleDashesSpacing
            // 
            this.lblFlexibleDashesSpacing.AutoSize = true;
            this.lblFlexibleDashesSpacing.Location = new System.Drawing.Point(10, 16);
            this.lblFlexibleDashesSpacing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFlexibleDashesSpacing.Name = "lblFlexibleDashesSpacing";
            this.lblFlexibleDashesSpacing.Size = new System.Drawing.Size(252, 20);
            this.lblFlexibleDashesSpacing.TabIndex = 7;
            this.lblFlexibleDashesSpacing.Text = "Dash spacing consistency setting";
            // 
            // btnFlexibleDashesCancel
            // 
            this.btnFlexibleDashesCancel.Location = new System.Drawing.Point(578, 116);
            this.btnFlexibleDashesCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnFlexibleDashesCancel.Name = "btnFlexibleDashesCancel";
            this.btnFlexibleDashesCancel.Size = new System.Drawing.Size(80, 30);
            this.btnFlexibleDashesCancel.TabIndex = 4;
            this.btnFlexibleDashesCancel.Text = "Clear";
            this.btnFlexibleDashesCancel.UseVisualStyleBackColor = true;
            this.btnFlexibleDashesCancel.Click += new System.EventHandler(this.btnFlexibleDashesClear_Click);
            // 
            // btnFlexibleDashesSave
            // 
            this.btnFlexibleDashesSave.Location = new System.Drawing.Point(664, 116);
            this.btnFlexibleDashesSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnFlexibleDashesSave.Name = "btnFlexibleDashesSave";
            this.btnFlexibleDashesSave.Size = new System.Drawing.Size(80, 30);
            this.btnFlexibleDashesSave.TabIndex = 5;
            this.btnFlexibleDashesSave.Text = "Save";
            this.btnFlexibleDashesSave.UseVisualStyleBackColor = true;
            this.btnFlexibleDashesSave.Click += new System.EventHandler((object e, System.EventArgs m) => {
                if (VerifyEntry(e)) {
                    if (activeSaveButton.Text == "Update") {
                        System.Data.DataRow row = FindRow(flexibleDashesTable, activeKeyBox.Text, activeValueBox.Text);
                        if (row != null) {
                            PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateFlexibleDashRow(row, activeKeyBox.Text, activeValueBox.Text, cbFlexibleDashesGlobalDash.Checked) });
                        }
                    } else {
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { AddFlexibleDashRow });
                    }
                    ResetSaveButton(activeSaveButton);
                }
            } );
            // 
            // btnFlexibleDashesClear
            // 
            this.btnFlexibleDashesClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlexibleDashesClear.Location = new System.Drawing.Point(865, 536);
            this.btnFlexibleDashesClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnFlexibleDashesClear.Name = "btnFlexibleDashesClear";
            this.btnFlexibleDashesClear.Size = new System.Drawing.Size(125, 30);
            this.btnFlexibleDashesClear.TabIndex = 1;
            this.btnFlexibleDashesClear.Text = "Close";
            this.btnFlexibleDashesClear.UseVisualStyleBackColor = true;
            this.btnFlexibleDashesClear.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFlexibleDashesDelete
            // 
            this.btnFlexibleDashesDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFlexibleDashesDelete.Location = new System.Drawing.Point(731, 536);
            this.btnFlexibleDashesDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnFlexibleDashesDelete.Name = "btnFlexibleDashesDelete";
            this.btnFlexibleDashesDelete.Size = new System.Drawing.Size(125, 30);
            this.btnFlexibleDashesDelete.TabIndex = 2;
            this.btnFlexibleDashesDelete.Text = "Cancel changes";
            this.btnFlexibleDashesDelete.UseVisualStyleBackColor = true;
            this.btnFlexibleDashesDelete.Click += new System.EventHandler(this.btnRevert_Click);
            // 
            // editControlTabs
            // 
            this.editControlTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editControlTabs.Controls.Add(this.tbpFlexibleDashes);
            this.editControlTabs.Controls.Add(this.tbpCompoundHyphen);
            this.editControlTabs.Controls.Add(this.tbpAccents);
            this.editControlTabs.Controls.Add(this.tbpNumbers);
            this.editControlTabs.Controls.Add(this.tbpLineBreaks);
            this.editControlTabs.Controls.Add(this.tbpCapitalization);
            this.editControlTabs.Controls.Add(this.tbpFindAndReplace);
            this.editControlTabs.Controls.Add(this.tbpAdvanced);
            this.editControlTabs.Location = new System.Drawing.Point(12, 12);
            this.editControlTabs.Margin = new System.Windows.Forms.Padding(2);
            this.editControlTabs.Name = "editControlTabs";
            this.editControlTabs.SelectedIndex = 0;
            this.editControlTabs.Size = new System.Drawing.Size(981, 512);
            this.editControlTabs.TabIndex = 0;
            this.editControlTabs.SelectedIndexChanged += new System.EventHandler(this.editControlTabs_SelectedIndexChanged);
            // 
            // tbpFlexibleDashes
            // 
            this.tbpFlexibleDashes.Controls.Add(this.dgvFlexibleDashes);
            this.tbpFlexibleDashes.Controls.Add(this.lblFlexibleDashesSpacing);
            this.tbpFlexibleDashes.Controls.Add(this.cbFlexibleDashesGlobalDash);
            this.tbpFlexibleDashes.Controls.Add(this.btnFlexibleDashesSave);
            this.tbpFlexibleDashes.Controls.Add(this.label8);
            this.tbpFlexibleDashes.Controls.Add(this.btnFlexibleDashesCancel);
            this.tbpFlexibleDashes.Controls.Add(this.txtFlexibleDashesTerm);
            this.tbpFlexibleDashes.Controls.Add(this.cboFlexibleDashesDash);
            this.tbpFlexibleDashes.Controls.Add(this.txtFlexibleDashesComments);
            this.tbpFlexibleDashes.Controls.Add(this.lblFlexibleDashesStyle);
            this.tbpFlexibleDashes.Controls.Add(this.lblFlexibleDashesDash);
            this.tbpFlexibleDashes.Location = new System.Drawing.Point(4, 29);
            this.tbpFlexibleDashes.Margin = new System.Windows.Forms.Padding(2);
            this.tbpFlexibleDashes.Name = "tbpFlexibleDashes";
            this.tbpFlexibleDashes.Padding = new System.Windows.Forms.Padding(2);
            this.tbpFlexibleDashes.Size = new System.Drawing.Size(973, 479);
            this.tbpFlexibleDashes.TabIndex = 0;
            this.tbpFlexibleDashes.Text = "Flexible dashes";
            this.tbpFlexibleDashes.UseVisualStyleBackColor = true;
            // 
            // dgvFlexibleDashes
            // 
            this.dgvFlexibleDashes.AllowUserToAddRows = false;
            this.dgvFlexibleDashes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFlexibleDashes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFlexibleDashes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFlexibleDashes.Location = new System.Drawing.Point(1, 155);
            this.dgvFlexibleDashes.Margin = new System.Windows.Forms.Padding(2);
            this.dgvFlexibleDashes.MultiSelect = false;
            this.dgvFlexibleDashes.Name = "dgvFlexibleDashes";
            this.dgvFlexibleDashes.RowTemplate.Height = 20;
            this.dgvFlexibleDashes.Size = new System.Drawing.Size(966, 310);
            this.dgvFlexibleDashes.TabIndex = 6;
            this.dgvFlexibleDashes.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler((object e, System.Windows.Forms.DataGridViewCellCancelEventArgs m) => {
                blnLoaded = true;
            } );
            this.dgvFlexibleDashes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFlexibleDashes_CellClick);
            this.dgvFlexibleDashes.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFlexibleDashes_CellClick);
            this.dgvFlexibleDashes.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFlexibleDashes_CellEnter);
            this.dgvFlexibleDashes.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFlexibleDashes_CellValidating);
            this.dgvFlexibleDashes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFlexibleDashes_CellValueChanged);
            this.dgvFlexibleDashes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvFlexibleDashes_KeyDown);
            // 
            // txtFlexibleDashesTerm
            // 
            this.txtFlexibleDashesTerm.BackColor = System.Drawing.SystemColors.Window;
            this.txtFlexibleDashesTerm.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFlexibleDashesTerm.ErrorBorder = false;
            this.txtFlexibleDashesTerm.Location = new System.Drawing.Point(344, 48);
            this.txtFlexibleDashesTerm.Margin = new System.Windows.Forms.Padding(2);
            this.txtFlexibleDashesTerm.MultiLine = false;
            this.txtFlexibleDashesTerm.Name = "txtFlexibleDashesTerm";
            this.txtFlexibleDashesTerm.Padding = new System.Windows.Forms.Padding(5);
            this.txtFlexibleDashesTerm.Size = new System.Drawing.Size(399, 26);
            this.txtFlexibleDashesTerm.TabIndex = 1;
            this.txtFlexibleDashesTerm.TextChanged += new System.EventHandler(this.txtFlexibleDashesTerm_TextChanged);
            this.txtFlexibleDashesTerm.Enter += new System.EventHandler(this.txtFlexibleDashesTerm_Enter);
            // 
            // cboFlexibleDashesDash
            // 
            this.cboFlexibleDashesDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFlexibleDashesDash.FormattingEnabled = true;
            this.cboFlexibleDashesDash.ItemHeight = 15;
            this.cboFlexibleDashesDash.Location = new System.Drawing.Point(344, 12);
            this.cboFlexibleDashesDash.Margin = new System.Windows.Forms.Padding(2);
            this.cboFlexibleDashesDash.Name = "cboFlexibleDashesDash";
            this.cboFlexibleDashesDash.Size = new System.Drawing.Size(319, 28);
            this.cboFlexibleDashesDash.TabIndex = 0;
            this.cboFlexibleDashesDash.SelectedIndexChanged += new System.EventHandler(this.cboFlexibleDashesDash_SelectedIndexChanged);
            // 
            // txtFlexibleDashesComments
            // 
            this.txtFlexibleDashesComments.BackColor = System.Drawing.SystemColors.Window;
            this.txtFlexibleDashesComments.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFlexibleDashesComments.ErrorBorder = false;
            this.txtFlexibleDashesComments.Location = new System.Drawing.Point(344, 82);
            this.txtFlexibleDashesComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtFlexibleDashesComments.MultiLine = false;
            this.txtFlexibleDashesComments.Name = "txtFlexibleDashesComments";
            this.txtFlexibleDashesComments.Padding = new System.Windows.Forms.Padding(5);
            this.txtFlexibleDashesComments.Size = new System.Drawing.Size(399, 26);
            this.txtFlexibleDashesComments.TabIndex = 2;
            this.txtFlexibleDashesComments.TextChanged += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateFlexibleDashesButtons();
            } );
            this.txtFlexibleDashesComments.Enter += new System.EventHandler((object e, System.EventArgs m) => {
                if (!txtFlexibleDashesComments.Focused) activeValueBox.Focus();
            } );
            // 
            // tbpCompoundHyphen
            // 
            this.tbpCompoundHyphen.Controls.Add(this.dgvCompounds);
            this.tbpCompoundHyphen.Controls.Add(this.lblCompoundsSpacing);
            this.tbpCompoundHyphen.Controls.Add(this.btnCompoundsSave);
            this.tbpCompoundHyphen.Controls.Add(this.btnCompoundsCancel);
            this.tbpCompoundHyphen.Controls.Add(this.lblCompoundsDash);
            this.tbpCompoundHyphen.Controls.Add(this.txtCompoundsComments);
            this.tbpCompoundHyphen.Controls.Add(this.cboCompoundsDash);
            this.tbpCompoundHyphen.Location = new System.Drawing.Point(4, 29);
            this.tbpCompoundHyphen.Margin = new System.Windows.Forms.Padding(2);
            this.tbpCompoundHyphen.Name = "tbpCompoundHyphen";
            this.tbpCompoundHyphen.Padding = new System.Windows.Forms.Padding(2);
            this.tbpCompoundHyphen.Size = new System.Drawing.Size(973, 479);
            this.tbpCompoundHyphen.TabIndex = 1;
            this.tbpCompoundHyphen.Text = "Discrepant compounds";
            this.tbpCompoundHyphen.UseVisualStyleBackColor = true;
            // 
            // dgvCompounds
            // 
            this.dgvCompounds.AllowUserToAddRows = false;
            this.dgvCompounds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCompounds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCompounds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCompounds.Location = new System.Drawing.Point(1, 155);
            this.dgvCompounds.Margin = new System.Windows.Forms.Padding(2);
            this.dgvCompounds.MultiSelect = false;
            this.dgvCompounds.Name = "dgvCompounds";
            this.dgvCompounds.RowTemplate.Height = 20;
            this.dgvCompounds.Size = new System.Drawing.Size(966, 310);
            this.dgvCompounds.TabIndex = 4;
            this.dgvCompounds.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler((object e, System.Windows.Forms.DataGridViewCellCancelEventArgs m) => {
                blnLoaded = true;
            } );
            this.dgvCompounds.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompounds_CellClick);
            this.dgvCompounds.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompounds_CellClick);
            this.dgvCompounds.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCompound_CellValidating);
            this.dgvCompounds.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCompounds_CellValueChanged);
            // 
            // lblCompoundsSpacing
            // 
            this.lblCompoundsSpacing.AutoSize = true;
            this.lblCompoundsSpacing.Location = new System.Drawing.Point(10, 16);
            this.lblCompoundsSpacing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompoundsSpacing.Name = "lblCompoundsSpacing";
            this.lblCompoundsSpacing.Size = new System.Drawing.Size(252, 20);
            this.lblCompoundsSpacing.TabIndex = 18;
            this.lblCompoundsSpacing.Text = "Dash spacing consistency setting";
            // 
            // btnCompoundsSave
            // 
            this.btnCompoundsSave.Location = new System.Drawing.Point(664, 84);
            this.btnCompoundsSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnCompoundsSave.Name = "btnCompoundsSave";
            this.btnCompoundsSave.Size = new System.Drawing.Size(80, 30);
            this.btnCompoundsSave.TabIndex = 3;
            this.btnCompoundsSave.Text = "Save";
            this.btnCompoundsSave.UseVisualStyleBackColor = true;
            this.btnCompoundsSave.Click += new System.EventHandler(this.btnCompoundSave_Click);
            // 
            // btnCompoundsCancel
            // 
            this.btnCompoundsCancel.Location = new System.Drawing.Point(578, 84);
            this.btnCompoundsCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCompoundsCancel.Name = "btnCompoundsCancel";
            this.btnCompoundsCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCompoundsCancel.TabIndex = 2;
            this.btnCompoundsCancel.Text = "Clear";
            this.btnCompoundsCancel.UseVisualStyleBackColor = true;
            this.btnCompoundsCancel.Click += new System.EventHandler(this.btnCompoundsClear_Click);
            // 
            // lblCompoundsDash
            // 
            this.lblCompoundsDash.AutoSize = true;
            this.lblCompoundsDash.Location = new System.Drawing.Point(10, 50);
            this.lblCompoundsDash.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCompoundsDash.Name = "lblCompoundsDash";
            this.lblCompoundsDash.Size = new System.Drawing.Size(212, 20);
            this.lblCompoundsDash.TabIndex = 21;
            this.lblCompoundsDash.Text = "Compound consistency setting";
            // 
            // txtCompoundsComments
            // 
            this.txtCompoundsComments.BackColor = System.Drawing.SystemColors.Window;
            this.txtCompoundsComments.BorderColor = System.Drawing.Color.DarkGray;
            this.txtCompoundsComments.ErrorBorder = false;
            this.txtCompoundsComments.Location = new System.Drawing.Point(344, 49);
            this.txtCompoundsComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtCompoundsComments.MultiLine = false;
            this.txtCompoundsComments.Name = "txtCompoundsComments";
            this.txtCompoundsComments.Padding = new System.Windows.Forms.Padding(5);
            this.txtCompoundsComments.Size = new System.Drawing.Size(399, 26);
            this.txtCompoundsComments.TabIndex = 1;
            this.txtCompoundsComments.TextChanged += new System.EventHandler(this.CompoundsComments_textchanged);
            this.txtCompoundsComments.Enter += new System.EventHandler(this.CompoundsComments_Enter);
            // 
            // cboCompoundsDash
            // 
            this.cboCompoundsDash.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompoundsDash.FormattingEnabled = true;
            this.cboCompoundsDash.ItemHeight = 15;
            this.cboCompoundsDash.Location = new System.Drawing.Point(344, 12);
            this.cboCompoundsDash.Margin = new System.Windows.Forms.Padding(2);
            this.cboCompoundsDash.Name = "cboCompoundsDash";
            this.cboCompoundsDash.Size = new System.Drawing.Size(319, 28);
            this.cboCompoundsDash.TabIndex = 0;
            this.cboCompoundsDash.SelectedIndexChanged += new System.EventHandler(this.cboCompoundsDash_SelectedIndexChanged);
            // 
            // tbpAccents
            // 
            this.tbpAccents.Controls.Add(this.dataGridView3);
            this.tbpAccents.Controls.Add(this.btnAccentsDelete);
            this.tbpAccents.Controls.Add(this.lblAccentsSpacing);
            this.tbpAccents.Controls.Add(this.btnAccentsSave);
            this.tbpAccents.Controls.Add(this.lblAccentsStyle);
            this.tbpAccents.Controls.Add(this.lblAccentsCharacter);
            this.tbpAccents.Controls.Add(this.cboAccents);
            this.tbpAccents.Controls.Add(this.cboAccentsStyle);
            this.tbpAccents.Controls.Add(this.cboAccentsCharacter);
            this.tbpAccents.Location = new System.Drawing.Point(4, 29);
            this.tbpAccents.Margin = new System.Windows.Forms.Padding(2);
            this.tbpAccents.Name = "tbpAccents";
            this.tbpAccents.Padding = new System.Windows.Forms.Padding(2);
            this.tbpAccents.Size = new System.Drawing.Size(973, 479);
            this.tbpAccents.TabIndex = 2;
            this.tbpAccents.Text = "Accents";
            this.tbpAccents.UseVisualStyleBackColor = true;
            // 
            // btnAccentsDelete
            // 
            this.btnAccentsDelete.Location = new System.Drawing.Point(578, 116);
            this.btnAccentsDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnAccentsDelete.Name = "btnAccentsDelete";
            this.btnAccentsDelete.Size = new System.Drawing.Size(80, 30);
            this.btnAccentsDelete.TabIndex = 23;
            this.btnAccentsDelete.Text = "Delete";
            this.btnAccentsDelete.UseVisualStyleBackColor = true;
            this.btnAccentsDelete.Click += new System.EventHandler(this.btnAccentsDelete_Click);
            // 
            // lblAccentsSpacing
            // 
            this.lblAccentsSpacing.AutoSize = true;
            this.lblAccentsSpacing.Location = new System.Drawing.Point(10, 15);
            this.lblAccentsSpacing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAccentsSpacing.Name = "lblAccentsSpacing";
            this.lblAccentsSpacing.Size = new System.Drawing.Size(252, 20);
            this.lblAccentsSpacing.TabIndex = 18;
            this.lblAccentsSpacing.Text = "Dash spacing consistency setting";
            // 
            // btnAccentsSave
            // 
            this.btnAccentsSave.Location = new System.Drawing.Point(664, 116);
            this.btnAccentsSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnAccentsSave.Name = "btnAccentsSave";
            this.btnAccentsSave.Size = new System.Drawing.Size(80, 30);
            this.btnAccentsSave.TabIndex = 20;
            this.btnAccentsSave.Text = "Update";
            this.btnAccentsSave.UseVisualStyleBackColor = true;
            this.btnAccentsSave.Click += new System.EventHandler(this.btnAccentsSave_Click);
            // 
            // lblAccentsStyle
            // 
            this.lblAccentsStyle.AutoSize = true;
            this.lblAccentsStyle.Location = new System.Drawing.Point(10, 50);
            this.lblAccentsStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAccentsStyle.Name = "lblAccentsStyle";
            this.lblAccentsStyle.Size = new System.Drawing.Size(155, 20);
            this.lblAccentsStyle.TabIndex = 21;
            this.lblAccentsStyle.Text = "Accent style";
            // 
            // lblAccentsCharacter
            // 
            this.lblAccentsCharacter.AutoSize = true;
            this.lblAccentsCharacter.Location = new System.Drawing.Point(10, 85);
            this.lblAccentsCharacter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAccentsCharacter.Name = "lblAccentsCharacter";
            this.lblAccentsCharacter.Size = new System.Drawing.Size(243, 20);
            this.lblAccentsCharacter.TabIndex = 22;
            this.lblAccentsCharacter.Text = "Accented character";
            // 
            // cboAccents
            // 
            this.cboAccents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccents.FormattingEnabled = true;
            this.cboAccents.ItemHeight = 15;
            this.cboAccents.Location = new System.Drawing.Point(344, 12);
            this.cboAccents.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccents.Name = "cboAccents";
            this.cboAccents.Size = new System.Drawing.Size(319, 28);
            this.cboAccents.TabIndex = 13;
            this.cboAccents.SelectedIndexChanged += new System.EventHandler(this.cboAccents_SelectedIndexChanged);
            // 
            // cboAccentsStyle
            // 
            this.cboAccentsStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccentsStyle.FormattingEnabled = true;
            this.cboAccentsStyle.ItemHeight = 15;
            this.cboAccentsStyle.Location = new System.Drawing.Point(344, 48);
            this.cboAccentsStyle.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccentsStyle.Name = "cboAccentsStyle";
            this.cboAccentsStyle.Size = new System.Drawing.Size(319, 28);
            this.cboAccentsStyle.TabIndex = 16;
            this.cboAccentsStyle.SelectedIndexChanged += new System.EventHandler(this.cboAccentsStyle_SelectedIndexChanged);
            // 
            // cboAccentsCharacter
            // 
            this.cboAccentsCharacter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccentsCharacter.FormattingEnabled = true;
            this.cboAccentsCharacter.ItemHeight = 15;
            this.cboAccentsCharacter.Location = new System.Drawing.Point(344, 82);
            this.cboAccentsCharacter.Margin = new System.Windows.Forms.Padding(2);
            this.cboAccentsCharacter.Name = "cboAccentsCharacter";
            this.cboAccentsCharacter.Size = new System.Drawing.Size(319, 28);
            this.cboAccentsCharacter.TabIndex = 17;
            this.cboAccentsCharacter.SelectedIndexChanged += new System.EventHandler(this.cboAccentsCharacter_SelectedIndexChanged);
            this.cboAccentsCharacter.TextChanged += new System.EventHandler(this.cboAccentsCharacter_TextChanged);
            // 
            // tbpNumbers
            // 
            this.tbpNumbers.Controls.Add(this.dataGridView2);
            this.tbpNumbers.Controls.Add(this.btnNumbersSave);
            this.tbpNumbers.Controls.Add(this.btnNumbersClear);
            this.tbpNumbers.Controls.Add(this.lblNumbersNumerals);
            this.tbpNumbers.Controls.Add(this.lblNumbersStyle);
            this.tbpNumbers.Controls.Add(this.txtNumbersComments);
            this.tbpNumbers.Controls.Add(this.cboNumbers);
            this.tbpNumbers.Location = new System.Drawing.Point(4, 29);
            this.tbpNumbers.Margin = new System.Windows.Forms.Padding(2);
            this.tbpNumbers.Name = "tbpNumbers";
            this.tbpNumbers.Size = new System.Drawing.Size(973, 479);
            this.tbpNumbers.TabIndex = 3;
            this.tbpNumbers.Text = "Numbers";
            this.tbpNumbers.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(1, 155);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 20;
            this.dataGridView2.Size = new System.Drawing.Size(966, 310);
            this.dataGridView2.TabIndex = 5;
            this.dataGridView2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvNumbers_CellValidating);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            // 
            // btnNumbersSave
            // 
            this.btnNumbersSave.Location = new System.Drawing.Point(664, 84);
            this.btnNumbersSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnNumbersSave.Name = "btnNumbersSave";
            this.btnNumbersSave.Size = new System.Drawing.Size(80, 30);
            this.btnNumbersSave.TabIndex = 4;
            this.btnNumbersSave.Text = "Save";
            this.btnNumbersSave.UseVisualStyleBackColor = true;
            this.btnNumbersSave.Click += new System.EventHandler((object e, System.EventArgs m) => {
                if (VerifyEntry(e)) {
                    if (btnNumbersSave.Text == "Update") {
                        var entry = GetNumbersEntry();
                        var styleSheet = GetCurrentStyleSheet();
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateNumbersEntry(entry, styleSheet) });
                    } else {
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { AddNumbersEntry });
                    }
                }
            } );
            // 
            // btnNumbersClear
            // 
            this.btnNumbersClear.Location = new System.Drawing.Point(578, 84);
            this.btnNumbersClear.Margin = new System.Windows.Forms.Padding(2);
            this.btnNumbersClear.Name = "btnNumbersClear";
            this.btnNumbersClear.Size = new System.Drawing.Size(80, 30);
            this.btnNumbersClear.TabIndex = 3;
            this.btnNumbersClear.Text = "Delete";
            this.btnNumbersClear.UseVisualStyleBackColor = true;
            // 
            // lblNumbersNumerals
            // 
            this.lblNumbersNumerals.AutoSize = true;
            this.lblNumbersNumerals.Location = new System.Drawing.Point(10, 16);
            this.lblNumbersNumerals.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNumbersNumerals.Name = "lblNumbersNumerals";
            this.lblNumbersNumerals.Size = new System.Drawing.Size(237, 20);
            this.lblNumbersNumerals.TabIndex = 29;
            this.lblNumbersNumerals.Text = "Dash style consistency setting";
            // 
            // lblNumbersStyle
            // 
            this.lblNumbersStyle.AutoSize = true;
            this.lblNumbersStyle.Location = new System.Drawing.Point(10, 50);
            this.lblNumbersStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNumbersStyle.Name = "lblNumbersStyle";
            this.lblNumbersStyle.Size = new System.Drawing.Size(229, 20);
            this.lblNumbersStyle.TabIndex = 30;
            this.lblNumbersStyle.Text = "Numeral style setting";
            // 
            // txtNumbersComments
            // 
            this.txtNumbersComments.BackColor = System.Drawing.SystemColors.Window;
            this.txtNumbersComments.BorderColor = System.Drawing.Color.DarkGray;
            this.txtNumbersComments.ErrorBorder = false;
            this.txtNumbersComments.Location = new System.Drawing.Point(344, 12);
            this.txtNumbersComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtNumbersComments.MultiLine = false;
            this.txtNumbersComments.Name = "txtNumbersComments";
            this.txtNumbersComments.Padding = new System.Windows.Forms.Padding(5);
            this.txtNumbersComments.Size = new System.Drawing.Size(399, 26);
            this.txtNumbersComments.TabIndex = 0;
            this.txtNumbersComments.TextChanged += new System.EventHandler(this.NumbersComments_textchanged);
            this.txtNumbersComments.Enter += new System.EventHandler(this.NumbersComments_Enter);
            // 
            // cboNumbers
            // 
            this.cboNumbers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumbers.FormattingEnabled = true;
            this.cboNumbers.ItemHeight = 15;
            this.cboNumbers.Location = new System.Drawing.Point(344, 49);
            this.cboNumbers.Margin = new System.Windows.Forms.Padding(2);
            this.cboNumbers.Name = "cboNumbers";
            this.cboNumbers.Size = new System.Drawing.Size(319, 28);
            this.cboNumbers.TabIndex = 2;
            this.cboNumbers.SelectedIndexChanged += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateButtonStates();
            } );
            this.cboNumbers.TextChanged += new System.EventHandler(this.cboNumbers_textchanged);
            // 
            // tbpLineBreaks
            // 
            this.tbpLineBreaks.Controls.Add(this.dataGridView4);
            this.tbpLineBreaks.Controls.Add(this.btnLineBreaksSave);
            this.tbpLineBreaks.Controls.Add(this.btnLineBreaksCancel);
            this.tbpLineBreaks.Controls.Add(this.lblLineBreaksSpacing);
            this.tbpLineBreaks.Controls.Add(this.lblLineBreakStyle);
            this.tbpLineBreaks.Controls.Add(this.txtLineBreaksComments);
            this.tbpLineBreaks.Controls.Add(this.cboLineBreaks);
            this.tbpLineBreaks.Location = new System.Drawing.Point(4, 29);
            this.tbpLineBreaks.Margin = new System.Windows.Forms.Padding(2);
            this.tbpLineBreaks.Name = "tbpLineBreaks";
            this.tbpLineBreaks.Size = new System.Drawing.Size(973, 479);
            this.tbpLineBreaks.TabIndex = 4;
            this.tbpLineBreaks.Text = "Line breaks";
            this.tbpLineBreaks.UseVisualStyleBackColor = true;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView4.Location = new System.Drawing.Point(1, 155);
            this.dataGridView4.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView4.MultiSelect = false;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.RowTemplate.Height = 20;
            this.dataGridView4.Size = new System.Drawing.Size(966, 310);
            this.dataGridView4.TabIndex = 5;
            this.dataGridView4.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView4_CellBeginEdit);
            this.dataGridView4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellClick);
            this.dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellClick);
            this.dataGridView4.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler((object e, System.Windows.Forms.DataGridViewCellValidatingEventArgs m) => {
                dgvElements_CellValidating(e, m);
            } );
            this.dataGridView4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler((object e, System.Windows.Forms.DataGridViewCellEventArgs m) => {
                if (dataGridView4.IsCurrentRowDirty) {
                    var row = lineBreaksTable.Rows[m.RowIndex];
                    var styleSheet = GetCurrentStyleSheet();
                    PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateLineBreakRow(row, styleSheet) });
                }
            } );
            // 
            // btnLineBreaksSave
            // 
            this.btnLineBreaksSave.Location = new System.Drawing.Point(664, 84);
            this.btnLineBreaksSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnLineBreaksSave.Name = "btnLineBreaksSave";
            this.btnLineBreaksSave.Size = new System.Drawing.Size(80, 30);
            this.btnLineBreaksSave.TabIndex = 4;
            this.btnLineBreaksSave.Text = "Save";
            this.btnLineBreaksSave.UseVisualStyleBackColor = true;
            this.btnLineBreaksSave.Click += new System.EventHandler(this.btnLineBreaksSave_Click);
            // 
            // btnLineBreaksCancel
            // 
            this.btnLineBreaksCancel.Location = new System.Drawing.Point(578, 84);
            this.btnLineBreaksCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnLineBreaksCancel.Name = "btnLineBreaksCancel";
            this.btnLineBreaksCancel.Size = new System.Drawing.Size(80, 30);
            this.btnLineBreaksCancel.TabIndex = 3;
            this.btnLineBreaksCancel.Text = "Delete";
            this.btnLineBreaksCancel.UseVisualStyleBackColor = true;
            this.btnLineBreaksCancel.Click += new System.EventHandler(this.btnLineBreaksClear_Click);
            // 
            // lblLineBreaksSpacing
            // 
            this.lblLineBreaksSpacing.AutoSize = true;
            this.lblLineBreaksSpacing.Location = new System.Drawing.Point(10, 16);
            this.lblLineBreaksSpacing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineBreaksSpacing.Name = "lblLineBreaksSpacing";
            this.lblLineBreaksSpacing.Size = new System.Drawing.Size(243, 20);
            this.lblLineBreaksSpacing.TabIndex = 33;
            this.lblLineBreaksSpacing.Text = "Manual line break consistency";
            // 
            // lblLineBreakStyle
            // 
            this.lblLineBreakStyle.AutoSize = true;
            this.lblLineBreakStyle.Location = new System.Drawing.Point(10, 51);
            this.lblLineBreakStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLineBreakStyle.Name = "lblLineBreakStyle";
            this.lblLineBreakStyle.Size = new System.Drawing.Size(153, 20);
            this.lblLineBreakStyle.TabIndex = 34;
            this.lblLineBreakStyle.Text = "Comment (optional)";
            // 
            // txtLineBreaksComments
            // 
            this.txtLineBreaksComments.BackColor = System.Drawing.SystemColors.Window;
            this.txtLineBreaksComments.BorderColor = System.Drawing.Color.DarkGray;
            this.txtLineBreaksComments.ErrorBorder = false;
            this.txtLineBreaksComments.Location = new System.Drawing.Point(344, 12);
            this.txtLineBreaksComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtLineBreaksComments.MultiLine = false;
            this.txtLineBreaksComments.Name = "txtLineBreaksComments";
            this.txtLineBreaksComments.Padding = new System.Windows.Forms.Padding(5);
            this.txtLineBreaksComments.Size = new System.Drawing.Size(399, 26);
            this.txtLineBreaksComments.TabIndex = 0;
            this.txtLineBreaksComments.TextChanged += new System.EventHandler(this.txtLineBreaksComments_textchanged);
            this.txtLineBreaksComments.Enter += new System.EventHandler((object e, System.EventArgs m) => {
                if (!txtLineBreaksComments.Focused) activeKeyBox.Focus();
            } );
            // 
            // cboLineBreaks
            // 
            this.cboLineBreaks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineBreaks.FormattingEnabled = true;
            this.cboLineBreaks.ItemHeight = 15;
            this.cboLineBreaks.Location = new System.Drawing.Point(344, 49);
            this.cboLineBreaks.Margin = new System.Windows.Forms.Padding(2);
            this.cboLineBreaks.Name = "cboLineBreaks";
            this.cboLineBreaks.Size = new System.Drawing.Size(319, 28);
            this.cboLineBreaks.TabIndex = 2;
            this.cboLineBreaks.SelectedIndexChanged += new System.EventHandler(this.cboLineBreaks_SelectedIndexChanged);
            this.cboLineBreaks.TextChanged += new System.EventHandler(this.cboLineBreaks_textchanged);
            // 
            // tbpCapitalization
            // 
            this.tbpCapitalization.Controls.Add(this.dataGridView1);
            this.tbpCapitalization.Controls.Add(this.btnCapitalizationSave);
            this.tbpCapitalization.Controls.Add(this.btnCapitalizationDelete);
            this.tbpCapitalization.Controls.Add(this.lblCapitalizationStyle);
            this.tbpCapitalization.Controls.Add(this.lblCapitalizationCapitalization);
            this.tbpCapitalization.Controls.Add(this.txtCapitalizationComments);
            this.tbpCapitalization.Controls.Add(this.cboCapitalization);
            this.tbpCapitalization.Location = new System.Drawing.Point(4, 29);
            this.tbpCapitalization.Margin = new System.Windows.Forms.Padding(2);
            this.tbpCapitalization.Name = "tbpCapitalization";
            this.tbpCapitalization.Size = new System.Drawing.Size(973, 479);
            this.tbpCapitalization.TabIndex = 7;
            this.tbpCapitalization.Text = "Capitalization";
            this.tbpCapitalization.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(1, 155);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 20;
            this.dataGridView1.Size = new System.Drawing.Size(966, 310);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler((object e, System.Windows.Forms.DataGridViewCellValidatingEventArgs m) => {
                dgvElements_CellValidating(e, m);
            } );
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler((object e, System.Windows.Forms.DataGridViewCellEventArgs m) => {
                if (dataGridView1.IsCurrentRowDirty) {
                    var row = capitalizationTable.Rows[m.RowIndex];
                    var styleSheet = GetCurrentStyleSheet();
                    PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateCapitalizationRow(row, styleSheet) });
                }
            } );
            // 
            // btnCapitalizationSave
            // 
            this.btnCapitalizationSave.Location = new System.Drawing.Point(664, 84);
            this.btnCapitalizationSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnCapitalizationSave.Name = "btnCapitalizationSave";
            this.btnCapitalizationSave.Size = new System.Drawing.Size(80, 30);
            this.btnCapitalizationSave.TabIndex = 4;
            this.btnCapitalizationSave.Text = "Save";
            this.btnCapitalizationSave.UseVisualStyleBackColor = true;
            this.btnCapitalizationSave.Click += new System.EventHandler((object e, System.EventArgs m) => {
                if (VerifyEntry(e)) {
                    if (btnCapitalizationSave.Text == "Update") {
                        var entry = GetCapitalizationEntry();
                        var styleSheet = GetCurrentStyleSheet();
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateCapitalizationEntry(entry, styleSheet) });
                    } else {
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => AddCapitalizationEntry() });
                    }
                }
            } );
            // 
            // btnCapitalizationDelete
            // 
            this.btnCapitalizationDelete.Location = new System.Drawing.Point(578, 84);
            this.btnCapitalizationDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnCapitalizationDelete.Name = "btnCapitalizationDelete";
            this.btnCapitalizationDelete.Size = new System.Drawing.Size(80, 30);
            this.btnCapitalizationDelete.TabIndex = 3;
            this.btnCapitalizationDelete.Text = "Delete";
            this.btnCapitalizationDelete.UseVisualStyleBackColor = true;
            this.btnCapitalizationDelete.Click += new System.EventHandler(this.btnCapitalizationDelete_Click);
            // 
            // lblCapitalizationStyle
            // 
            this.lblCapitalizationStyle.AutoSize = true;
            this.lblCapitalizationStyle.Location = new System.Drawing.Point(10, 16);
            this.lblCapitalizationStyle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCapitalizationStyle.Name = "lblCapitalizationStyle";
            this.lblCapitalizationStyle.Size = new System.Drawing.Size(170, 20);
            this.lblCapitalizationStyle.TabIndex = 40;
            this.lblCapitalizationStyle.Text = "Capitalization setting";
            // 
            // lblCapitalizationCapitalization
            // 
            this.lblCapitalizationCapitalization.AutoSize = true;
            this.lblCapitalizationCapitalization.Location = new System.Drawing.Point(10, 51);
            this.lblCapitalizationCapitalization.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCapitalizationCapitalization.Name = "lblCapitalizationCapitalization";
            this.lblCapitalizationCapitalization.Size = new System.Drawing.Size(153, 20);
            this.lblCapitalizationCapitalization.TabIndex = 41;
            this.lblCapitalizationCapitalization.Text = "Comment (optional)";
            // 
            // txtCapitalizationComments
            // 
            this.txtCapitalizationComments.BackColor = System.Drawing.SystemColors.Window;
            this.txtCapitalizationComments.BorderColor = System.Drawing.Color.DarkGray;
            this.txtCapitalizationComments.ErrorBorder = false;
            this.txtCapitalizationComments.Location = new System.Drawing.Point(344, 12);
            this.txtCapitalizationComments.Margin = new System.Windows.Forms.Padding(2);
            this.txtCapitalizationComments.MultiLine = false;
            this.txtCapitalizationComments.Name = "txtCapitalizationComments";
            this.txtCapitalizationComments.Padding = new System.Windows.Forms.Padding(5);
            this.txtCapitalizationComments.Size = new System.Drawing.Size(399, 26);
            this.txtCapitalizationComments.TabIndex = 0;
            this.txtCapitalizationComments.TextChanged += new System.EventHandler(this.CapitalizationComments_textchanged);
            this.txtCapitalizationComments.Enter += new System.EventHandler(this.CapitalizationComments_Enter);
            // 
            // cboCapitalization
            // 
            this.cboCapitalization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCapitalization.FormattingEnabled = true;
            this.cboCapitalization.ItemHeight = 15;
            this.cboCapitalization.Location = new System.Drawing.Point(344, 49);
            this.cboCapitalization.Margin = new System.Windows.Forms.Padding(2);
            this.cboCapitalization.Name = "cboCapitalization";
            this.cboCapitalization.Size = new System.Drawing.Size(319, 28);
            this.cboCapitalization.TabIndex = 2;
            this.cboCapitalization.SelectedIndexChanged += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateButtonStates();
            } );
            this.cboCapitalization.TextChanged += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateButtonStates();
            } );
            // 
            // tbpFindAndReplace
            // 
            this.tbpFindAndReplace.Controls.Add(this.cboWildCards);
            this.tbpFindAndReplace.Controls.Add(this.dataGridView6);
            this.tbpFindAndReplace.Controls.Add(this.label20);
            this.tbpFindAndReplace.Controls.Add(this.btnFindReplaceSave);
            this.tbpFindAndReplace.Controls.Add(this.btnFindReplaceDelete);
            this.tbpFindAndReplace.Controls.Add(this.lblFindReplaceFind);
            this.tbpFindAndReplace.Controls.Add(this.lblFindReplaceReplace);
            this.tbpFindAndReplace.Controls.Add(this.cboFindReplaceSearched);
            this.tbpFindAndReplace.Controls.Add(this.txtFindReplaceFind);
            this.tbpFindAndReplace.Controls.Add(this.txtFindReplaceReplace);
            this.tbpFindAndReplace.Location = new System.Drawing.Point(4, 29);
            this.tbpFindAndReplace.Margin = new System.Windows.Forms.Padding(2);
            this.tbpFindAndReplace.Name = "tbpFindAndReplace";
            this.tbpFindAndReplace.Size = new System.Drawing.Size(973, 479);
            this.tbpFindAndReplace.TabIndex = 5;
            this.tbpFindAndReplace.Text = "Find and replace";
            this.tbpFindAndReplace.UseVisualStyleBackColor = true;
            // 
            // cboWildCards
            // 
            this.cboWildCards.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWildCards.FormattingEnabled = true;
            this.cboWildCards.ItemHeight = 15;
            this.cboWildCards.Location = new System.Drawing.Point(759, 12);
            this.cboWildCards.Margin = new System.Windows.Forms.Padding(2);
            this.cboWildCards.Name = "cboWildCards";
            this.cboWildCards.Size = new System.Drawing.Size(208, 28);
            this.cboWildCards.TabIndex = 1;
            this.cboWildCards.SelectedIndexChanged += new System.EventHandler((object e, System.EventArgs m) => {
                string wildcard = TorvoTor.PerfectIt.Core.Services.TextAdjuster.ReturnWildcardCharacter((TorvoTor.PerfectIt.Core.DataTypes.GlobalVars.WildcardOptions.WildOptions)cboWildCards.SelectedIndex);
                if (!replaceBoxSelected) txtFindReplaceFind.Text += wildcard; else txtFindReplaceReplace.Text += wildcard;
                cboWildCards.SelectedIndex = 25;
            } );
            // 
            // dataGridView6
            // 
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView6.Location = new System.Drawing.Point(1, 155);
            this.dataGridView6.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridView6.MultiSelect = false;
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.RowTemplate.Height = 20;
            this.dataGridView6.Size = new System.Drawing.Size(966, 310);
            this.dataGridView6.TabIndex = 6;
            this.dataGridView6.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView6_CellBeginEdit);
            this.dataGridView6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellClick);
            this.dataGridView6.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellClick);
            this.dataGridView6.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler((object e, System.Windows.Forms.DataGridViewCellValidatingEventArgs m) => {
                dgvElements_CellValidating(e, m);
            } );
            this.dataGridView6.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellValueChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 86);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(96, 20);
            this.label20.TabIndex = 20;
            this.label20.Text = "Advice to form";
            // 
            // btnFindReplaceSave
            // 
            this.btnFindReplaceSave.Location = new System.Drawing.Point(664, 116);
            this.btnFindReplaceSave.Margin = new System.Windows.Forms.Padding(2);
            this.btnFindReplaceSave.Name = "btnFindReplaceSave";
            this.btnFindReplaceSave.Size = new System.Drawing.Size(80, 30);
            this.btnFindReplaceSave.TabIndex = 5;
            this.btnFindReplaceSave.Text = "Save";
            this.btnFindReplaceSave.UseVisualStyleBackColor = true;
            this.btnFindReplaceSave.Click += new System.EventHandler((object e, System.EventArgs m) => {
                if (VerifyEntry(e)) {
                    if (activeSaveButton.Text == "Update") {
                        System.Data.DataRow row = FindRow(findReplaceTable, activeKeyBox.Text, activeValueBox.Text);
                        if (row != null) {
                            PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => UpdateFindReplaceRow(row) });
                        }
                    } else {
                        PerfectIt.Helpers.FormExtension.CursorWait(this, new System.Action[] { () => AddFindReplaceEntry() });
                    }
                }
            } );
            // 
            // btnFindReplaceDelete
            // 
            this.btnFindReplaceDelete.Location = new System.Drawing.Point(578, 116);
            this.btnFindReplaceDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnFindReplaceDelete.Name = "btnFindReplaceDelete";
            this.btnFindReplaceDelete.Size = new System.Drawing.Size(80, 30);
            this.btnFindReplaceDelete.TabIndex = 4;
            this.btnFindReplaceDelete.Text = "Clear";
            this.btnFindReplaceDelete.UseVisualStyleBackColor = true;
            this.btnFindReplaceDelete.Click += new System.EventHandler(this.btnFindReplaceDelete_Click);
            // 
            // lblFindReplaceFind
            // 
            this.lblFindReplaceFind.AutoSize = true;
            this.lblFindReplaceFind.Location = new System.Drawing.Point(10, 16);
            this.lblFindReplaceFind.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindReplaceFind.Name = "lblFindReplaceFind";
            this.lblFindReplaceFind.Size = new System.Drawing.Size(285, 20);
            this.lblFindReplaceFind.TabIndex = 17;
            this.lblFindReplaceFind.Text = "Accented character or characters";
            // 
            // lblFindReplaceReplace
            // 
            this.lblFindReplaceReplace.AutoSize = true;
            this.lblFindReplaceReplace.Location = new System.Drawing.Point(10, 51);
            this.lblFindReplaceReplace.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindReplaceReplace.Name = "lblFindReplaceReplace";
            this.lblFindReplaceReplace.Size = new System.Drawing.Size(262, 20);
            this.lblFindReplaceReplace.TabIndex = 18;
            this.lblFindReplaceReplace.Text = "Specify which type of dash";
            // 
            // cboFindReplaceSearched
            // 
            this.cboFindReplaceSearched.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFindReplaceSearched.FormattingEnabled = true;
            this.cboFindReplaceSearched.ItemHeight = 15;
            this.cboFindReplaceSearched.Location = new System.Drawing.Point(344, 82);
            this.cboFindReplaceSearched.Margin = new System.Windows.Forms.Padding(2);
            this.cboFindReplaceSearched.Name = "cboFindReplaceSearched";
            this.cboFindReplaceSearched.Size = new System.Drawing.Size(319, 28);
            this.cboFindReplaceSearched.TabIndex = 3;
            this.cboFindReplaceSearched.SelectedIndexChanged += new System.EventHandler(this.cboFindReplaceSearched_SelectedIndexChanged);
            // 
            // txtFindReplaceFind
            // 
            this.txtFindReplaceFind.BackColor = System.Drawing.SystemColors.Window;
            this.txtFindReplaceFind.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFindReplaceFind.ErrorBorder = false;
            this.txtFindReplaceFind.Location = new System.Drawing.Point(344, 12);
            this.txtFindReplaceFind.Margin = new System.Windows.Forms.Padding(2);
            this.txtFindReplaceFind.MultiLine = false;
            this.txtFindReplaceFind.Name = "txtFindReplaceFind";
            this.txtFindReplaceFind.Padding = new System.Windows.Forms.Padding(5);
            this.txtFindReplaceFind.Size = new System.Drawing.Size(399, 26);
            this.txtFindReplaceFind.TabIndex = 0;
            this.txtFindReplaceFind.TextChanged += new System.EventHandler(this.txtFindReplaceFind_TextChanged);
            this.txtFindReplaceFind.Click += new System.EventHandler((object e, System.EventArgs m) => {
                replaceBoxSelected = false;
            } );
            this.txtFindReplaceFind.Enter += new System.EventHandler(this.txtFindReplaceFind_Enter);
            // 
            // txtFindReplaceReplace
            // 
            this.txtFindReplaceReplace.BackColor = System.Drawing.SystemColors.Window;
            this.txtFindReplaceReplace.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFindReplaceReplace.ErrorBorder = false;
            this.txtFindReplaceReplace.Location = new System.Drawing.Point(344, 48);
            this.txtFindReplaceReplace.Margin = new System.Windows.Forms.Padding(2);
            this.txtFindReplaceReplace.MultiLine = false;
            this.txtFindReplaceReplace.Name = "txtFindReplaceReplace";
            this.txtFindReplaceReplace.Padding = new System.Windows.Forms.Padding(5);
            this.txtFindReplaceReplace.Size = new System.Drawing.Size(399, 26);
            this.txtFindReplaceReplace.TabIndex = 2;
            this.txtFindReplaceReplace.TextChanged += new System.EventHandler(this.txtFindReplaceReplace_TextChanged);
            this.txtFindReplaceReplace.Click += new System.EventHandler(this.txtFindReplaceReplace_Click);
            this.txtFindReplaceReplace.Enter += new System.EventHandler(this.txtFindReplaceReplace_Enter);
            // 
            // tbpAdvanced
            // 
            this.tbpAdvanced.Controls.Add(this.groupBox4);
            this.tbpAdvanced.Controls.Add(this.groupBox2);
            this.tbpAdvanced.Controls.Add(this.btnAdvancedDelete);
            this.tbpAdvanced.Controls.Add(this.groupBox3);
            this.tbpAdvanced.Controls.Add(this.groupBox1);
            this.tbpAdvanced.Location = new System.Drawing.Point(4, 29);
            this.tbpAdvanced.Margin = new System.Windows.Forms.Padding(2);
            this.tbpAdvanced.Name = "tbpAdvanced";
            this.tbpAdvanced.Padding = new System.Windows.Forms.Padding(2);
            this.tbpAdvanced.Size = new System.Drawing.Size(973, 479);
            this.tbpAdvanced.TabIndex = 6;
            this.tbpAdvanced.Text = "Advanced";
            this.tbpAdvanced.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.numericUpDown3);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Location = new System.Drawing.Point(6, 415);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox4.Size = new System.Drawing.Size(812, 58);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Maximum uses setting";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(308, 21);
            this.numericUpDown3.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(51, 27);
            this.numericUpDown3.TabIndex = 12;
            this.numericUpDown3.Leave += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateOptionField("Maximum instances of a term:", e as System.Windows.Forms.NumericUpDown);
            } );
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 28);
            this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(234, 20);
            this.label18.TabIndex = 4;
            this.label18.Text = "Maximum instances of a term:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.checkBox8);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.numericUpDown6);
            this.groupBox2.Controls.Add(this.txtExamineThisFieldOnly);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.numericUpDown4);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.numericUpDown5);
            this.groupBox2.Controls.Add(this.checkBox7);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.txtRegex);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Location = new System.Drawing.Point(6, 164);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(958, 182);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Options";
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox8.Location = new System.Drawing.Point(834, 138);
            this.checkBox8.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(18, 17);
            this.checkBox8.TabIndex = 10;
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.Click += new System.EventHandler(this.checkBox8_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(492, 135);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(322, 20);
            this.label13.TabIndex = 19;
            this.label13.Text = "Assume the MAXIMUM USES apply globally";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 150);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(271, 20);
            this.label10.TabIndex = 17;
            this.label10.Text = "Maximum proportion in any one file";
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.Location = new System.Drawing.Point(306, 149);
            this.numericUpDown6.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(51, 27);
            this.numericUpDown6.TabIndex = 8;
            this.numericUpDown6.Leave += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateOptionField("Maximum proportion in any one file", e as System.Windows.Forms.NumericUpDown);
            } );
            // 
            // txtExamineThisFieldOnly
            // 
            this.txtExamineThisFieldOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExamineThisFieldOnly.BackColor = System.Drawing.SystemColors.Window;
            this.txtExamineThisFieldOnly.BorderColor = System.Drawing.Color.DarkGray;
            this.txtExamineThisFieldOnly.ErrorBorder = false;
            this.txtExamineThisFieldOnly.Location = new System.Drawing.Point(306, 55);
            this.txtExamineThisFieldOnly.Margin = new System.Windows.Forms.Padding(2);
            this.txtExamineThisFieldOnly.MultiLine = false;
            this.txtExamineThisFieldOnly.Name = "txtExamineThisFieldOnly";
            this.txtExamineThisFieldOnly.Padding = new System.Windows.Forms.Padding(5);
            this.txtExamineThisFieldOnly.Size = new System.Drawing.Size(639, 26);
            this.txtExamineThisFieldOnly.TabIndex = 5;
            this.txtExamineThisFieldOnly.Leave += new System.EventHandler(this.ExamineThisFieldOnly_leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 59);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(180, 20);
            this.label9.TabIndex = 14;
            this.label9.Text = "Examine this field only";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(5, 92);
            this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(242, 20);
            this.label11.TabIndex = 13;
            this.label11.Text = "Maximum number of file instances";
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(306, 86);
            this.numericUpDown4.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(51, 27);
            this.numericUpDown4.TabIndex = 6;
            this.numericUpDown4.Leave += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateOptionField("Maximum file instances", e as System.Windows.Forms.NumericUpDown);
            } );
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(5, 121);
            this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(276, 20);
            this.label12.TabIndex = 11;
            this.label12.Text = "Maximum proportion in one Fileset";
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(306, 118);
            this.numericUpDown5.Margin = new System.Windows.Forms.Padding(2);
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(51, 27);
            this.numericUpDown5.TabIndex = 7;
            this.numericUpDown5.Leave += new System.EventHandler(this.MaxFilesetProps_leave);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox7.Location = new System.Drawing.Point(834, 112);
            this.checkBox7.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(18, 17);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.Click += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateOptionField("Use wildcards", e as System.Windows.Forms.CheckBox);
            } );
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(492, 109);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(311, 20);
            this.label14.TabIndex = 9;
            this.label14.Text = "Must recognize the WILDCARDS SYNTAX";
            // 
            // txtRegex
            // 
            this.txtRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegex.BackColor = System.Drawing.SystemColors.Window;
            this.txtRegex.BorderColor = System.Drawing.Color.DarkGray;
            this.txtRegex.ErrorBorder = false;
            this.txtRegex.Location = new System.Drawing.Point(306, 22);
            this.txtRegex.Margin = new System.Windows.Forms.Padding(2);
            this.txtRegex.MultiLine = false;
            this.txtRegex.Name = "txtRegex";
            this.txtRegex.Padding = new System.Windows.Forms.Padding(5);
            this.txtRegex.Size = new System.Drawing.Size(639, 26);
            this.txtRegex.TabIndex = 4;
            this.txtRegex.Leave += new System.EventHandler(this.txtRegex_Leave);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 29);
            this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(249, 20);
            this.label17.TabIndex = 4;
            this.label17.Text = "Regular Expression syntax";
            // 
            // btnAdvancedDelete
            // 
            this.btnAdvancedDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdvancedDelete.Location = new System.Drawing.Point(840, 435);
            this.btnAdvancedDelete.Margin = new System.Windows.Forms.Padding(2);
            this.btnAdvancedDelete.Name = "btnAdvancedDelete";
            this.btnAdvancedDelete.Size = new System.Drawing.Size(111, 30);
            this.btnAdvancedDelete.TabIndex = 13;
            this.btnAdvancedDelete.Text = "Delete";
            this.btnAdvancedDelete.UseVisualStyleBackColor = true;
            this.btnAdvancedDelete.Click += new System.EventHandler(this.btnAdvancedDelete_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.txtFindThis);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Location = new System.Drawing.Point(6, 351);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(958, 58);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Value";
            // 
            // txtFindThis
            // 
            this.txtFindThis.BackColor = System.Drawing.SystemColors.Window;
            this.txtFindThis.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFindThis.ErrorBorder = false;
            this.txtFindThis.Location = new System.Drawing.Point(306, 20);
            this.txtFindThis.Margin = new System.Windows.Forms.Padding(2);
            this.txtFindThis.MultiLine = false;
            this.txtFindThis.Name = "txtFindThis";
            this.txtFindThis.Padding = new System.Windows.Forms.Padding(5);
            this.txtFindThis.Size = new System.Drawing.Size(639, 26);
            this.txtFindThis.TabIndex = 11;
            this.txtFindThis.Leave += new System.EventHandler((object e, System.EventArgs m) => {
                UpdateOptionField("If the REGEX SYNTAX box is empty, check:", txtFindThis);
            } );
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 25);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(292, 20);
            this.label15.TabIndex = 4;
            this.label15.Text = "If the REGEX SYNTAX box is empty, check:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBox9);
            this.groupBox1.Controls.Add(this.txtReplaceWith);
            this.groupBox1.Controls.Add(this.lblFindAndReplaceAbsoluteOrRegEx);
            this.groupBox1.Controls.Add(this.txtFindAndReplaceLanguage);
            this.groupBox1.Controls.Add(this.txtFindAndReplaceSearch);
            this.groupBox1.Controls.Add(this.lblFindAndReplaceTakingChangesWordToSuggest);
            this.groupBox1.Controls.Add(this.lblFindAndReplaceApplyingToWhichLanguage);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Location = new System.Drawing.Point(6, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(958, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Replacement";
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox9.Location = new System.Drawing.Point(308, 121);
            this.checkBox9.Margin = new System.Windows.Forms.Padding(2);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(18, 17);
            this.checkBox9.TabIndex = 3;
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.Click += new System.EventHandler(this.checkBox9_Click);
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplaceWith.BackColor = System.Drawing.SystemColors.Window;
            this.txtReplaceWith.BorderColor = System.Drawing.Color.DarkGray;
            this.txtReplaceWith.ErrorBorder = false;
            this.txtReplaceWith.Location = new System.Drawing.Point(308, 86);
            this.txtReplaceWith.Margin = new System.Windows.Forms.Padding(2);
            this.txtReplaceWith.MultiLine = false;
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Padding = new System.Windows.Forms.Padding(5);
            this.txtReplaceWith.Size = new System.Drawing.Size(638, 26);
            this.txtReplaceWith.TabIndex = 2;
            this.txtReplaceWith.Leave += new System.EventHandler(this.txtReplaceWith_Leave);
            // 
            // lblFindAndReplaceAbsoluteOrRegEx
            // 
            this.lblFindAndReplaceAbsoluteOrRegEx.AutoSize = true;
            this.lblFindAndReplaceAbsoluteOrRegEx.Location = new System.Drawing.Point(4, 88);
            this.lblFindAndReplaceAbsoluteOrRegEx.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindAndReplaceAbsoluteOrRegEx.Name = "lblFindAndReplaceAbsoluteOrRegEx";
            this.lblFindAndReplaceAbsoluteOrRegEx.Size = new System.Drawing.Size(250, 20);
            this.lblFindAndReplaceAbsoluteOrRegEx.TabIndex = 4;
            this.lblFindAndReplaceAbsoluteOrRegEx.Text = "Replace with this ABSOLUTE text";
            // 
            // txtFindAndReplaceLanguage
            // 
            this.txtFindAndReplaceLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFindAndReplaceLanguage.BackColor = System.Drawing.SystemColors.Window;
            this.txtFindAndReplaceLanguage.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFindAndReplaceLanguage.ErrorBorder = false;
            this.txtFindAndReplaceLanguage.Location = new System.Drawing.Point(308, 54);
            this.txtFindAndReplaceLanguage.Margin = new System.Windows.Forms.Padding(2);
            this.txtFindAndReplaceLanguage.MultiLine = false;
            this.txtFindAndReplaceLanguage.Name = "txtFindAndReplaceLanguage";
            this.txtFindAndReplaceLanguage.Padding = new System.Windows.Forms.Padding(5);
            this.txtFindAndReplaceLanguage.Size = new System.Drawing.Size(638, 26);
            this.txtFindAndReplaceLanguage.TabIndex = 1;
            this.txtFindAndReplaceLanguage.Leave += new System.EventHandler(this.txtFindAndReplaceLanguage_Leave);
            // 
            // txtFindAndReplaceSearch
            // 
            this.txtFindAndReplaceSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFindAndReplaceSearch.BackColor = System.Drawing.SystemColors.Window;
            this.txtFindAndReplaceSearch.BorderColor = System.Drawing.Color.DarkGray;
            this.txtFindAndReplaceSearch.ErrorBorder = false;
            this.txtFindAndReplaceSearch.Location = new System.Drawing.Point(308, 21);
            this.txtFindAndReplaceSearch.Margin = new System.Windows.Forms.Padding(2);
            this.txtFindAndReplaceSearch.MultiLine = false;
            this.txtFindAndReplaceSearch.Name = "txtFindAndReplaceSearch";
            this.txtFindAndReplaceSearch.Padding = new System.Windows.Forms.Padding(5);
            this.txtFindAndReplaceSearch.Size = new System.Drawing.Size(638, 26);
            this.txtFindAndReplaceSearch.TabIndex = 0;
            this.txtFindAndReplaceSearch.Leave += new System.EventHandler(this.txtFindAndReplaceSearch_Leave);
            // 
            // lblFindAndReplaceTakingChangesWordToSuggest
            // 
            this.lblFindAndReplaceTakingChangesWordToSuggest.AutoSize = true;
            this.lblFindAndReplaceTakingChangesWordToSuggest.Location = new System.Drawing.Point(4, 58);
            this.lblFindAndReplaceTakingChangesWordToSuggest.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindAndReplaceTakingChangesWordToSuggest.Name = "lblFindAndReplaceTakingChangesWordToSuggest";
            this.lblFindAndReplaceTakingChangesWordToSuggest.Size = new System.Drawing.Size(188, 20);
            this.lblFindAndReplaceTakingChangesWordToSuggest.TabIndex = 1;
            this.lblFindAndReplaceTakingChangesWordToSuggest.Text = "Taking changes away from";
            // 
            // lblFindAndReplaceApplyingToWhichLanguage
            // 
            this.lblFindAndReplaceApplyingToWhichLanguage.AutoSize = true;
            this.lblFindAndReplaceApplyingToWhichLanguage.Location = new System.Drawing.Point(4, 28);
            this.lblFindAndReplaceApplyingToWhichLanguage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFindAndReplaceApplyingToWhichLanguage.Name = "lblFindAndReplaceApplyingToWhichLanguage";
            this.lblFindAndReplaceApplyingToWhichLanguage.Size = new System.Drawing.Size(184, 20);
            this.lblFindAndReplaceApplyingToWhichLanguage.TabIndex = 0;
            this.lblFindAndReplaceApplyingToWhichLanguage.Text = "Applying to which language?";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(4, 118);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(296, 20);
            this.label21.TabIndex = 7;
            this.label21.Text = "Coments (compulsory if ADVICE TO FORM blank):";
            // 
            // StyleSheetEditor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1005, 576);
            this.Controls.Add(this.editControlTabs);
            this.Controls.Add(this.btnFlexibleDashesClear);
            this.Controls.Add(this.btnFlexibleDashesDelete);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1019, 612);
            this.Name = "StyleSheetEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit custom style sheet";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.editControlTabs.ResumeLayout(false);
            this.tbpFlexibleDashes.ResumeLayout(false);
            this.tbpFlexibleDashes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFlexibleDashes)).EndInit();
            this.tbpCompoundHyphen.ResumeLayout(false);
            this.tbpCompoundHyphen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCompounds)).EndInit();
            this.tbpAccents.ResumeLayout(false);
            this.tbpAccents.PerformLayout();
            this.tbpNumbers.ResumeLayout(false);
            this.tbpNumbers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tbpLineBreaks.ResumeLayout(false);
            this.tbpLineBreaks.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.tbpCapitalization.ResumeLayout(false);
            this.tbpCapitalization.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tbpFindAndReplace.ResumeLayout(false);
            this.tbpFindAndReplace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            this.tbpAdvanced.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox cbFlexibleDashesGlobalDash;
        private System.Windows.Forms.Label label8;
        private CustomControls.ImpDGV dataGridView3;
        private System.Windows.Forms.Label lblFlexibleDashesDash;
        private System.Windows.Forms.Label lblFlexibleDashesStyle;
        private System.Windows.Forms.Label lblFlexibleDashesSpacing;
        private System.Windows.Forms.Button btnFlexibleDashesCancel;
        private System.Windows.Forms.Button btnFlexibleDashesSave;
        private System.Windows.Forms.Button btnFlexibleDashesClear;
        private System.Windows.Forms.Button btnFlexibleDashesDelete;
        private System.Windows.Forms.TabControl editControlTabs;
        private System.Windows.Forms.TabPage tbpFlexibleDashes;
        private CustomControls.ImpDGV dgvFlexibleDashes;
        private CustomControls.ExTextBox txtFlexibleDashesTerm;
        private CustomControls.ExComboBox cboFlexibleDashesDash;
        private CustomControls.ExTextBox txtFlexibleDashesComments;
        private System.Windows.Forms.TabPage tbpCompoundHyphen;
        private CustomControls.ImpDGV dgvCompounds;
        private System.Windows.Forms.Label lblCompoundsSpacing;
        private System.Windows.Forms.Button btnCompoundsSave;
        private System.Windows.Forms.Button btnCompoundsCancel;
        private System.Windows.Forms.Label lblCompoundsDash;
        private CustomControls.ExTextBox txtCompoundsComments;
        private CustomControls.ExComboBox cboCompoundsDash;
        private System.Windows.Forms.TabPage tbpAccents;
        private System.Windows.Forms.Button btnAccentsDelete;
        private System.Windows.Forms.Label lblAccentsSpacing;
        private System.Windows.Forms.Button btnAccentsSave;
        private System.Windows.Forms.Label lblAccentsStyle;
        private System.Windows.Forms.Label lblAccentsCharacter;
        private CustomControls.ExComboBox cboAccents;
        private CustomControls.ExComboBox cboAccentsStyle;
        private CustomControls.ExComboBox cboAccentsCharacter;
        private System.Windows.Forms.TabPage tbpNumbers;
        private CustomControls.ImpDGV dataGridView2;
        private System.Windows.Forms.Button btnNumbersSave;
        private System.Windows.Forms.Button btnNumbersClear;
        private System.Windows.Forms.Label lblNumbersNumerals;
        private System.Windows.Forms.Label lblNumbersStyle;
        private CustomControls.ExTextBox txtNumbersComments;
        private CustomControls.ExComboBox cboNumbers;
        private System.Windows.Forms.TabPage tbpLineBreaks;
        private CustomControls.ImpDGV dataGridView4;
        private System.Windows.Forms.Button btnLineBreaksSave;
        private System.Windows.Forms.Button btnLineBreaksCancel;
        private System.Windows.Forms.Label lblLineBreaksSpacing;
        private System.Windows.Forms.Label lblLineBreakStyle;
        private CustomControls.ExTextBox txtLineBreaksComments;
        private CustomControls.ExComboBox cboLineBreaks;
        private System.Windows.Forms.TabPage tbpCapitalization;
        private CustomControls.ImpDGV dataGridView1;
        private System.Windows.Forms.Button btnCapitalizationSave;
        private System.Windows.Forms.Button btnCapitalizationDelete;
        private System.Windows.Forms.Label lblCapitalizationStyle;
        private System.Windows.Forms.Label lblCapitalizationCapitalization;
        private CustomControls.ExTextBox txtCapitalizationComments;
        private CustomControls.ExComboBox cboCapitalization;
        private System.Windows.Forms.TabPage tbpFindAndReplace;
        private CustomControls.ExComboBox cboWildCards;
        private CustomControls.ImpDGV dataGridView6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnFindReplaceSave;
        private System.Windows.Forms.Button btnFindReplaceDelete;
        private System.Windows.Forms.Label lblFindReplaceFind;
        private System.Windows.Forms.Label lblFindReplaceReplace;
        private CustomControls.ExComboBox cboFindReplaceSearched;
        private CustomControls.ExTextBox txtFindReplaceFind;
        private CustomControls.ExTextBox txtFindReplaceReplace;
        private System.Windows.Forms.TabPage tbpAdvanced;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private CustomControls.ExTextBox txtExamineThisFieldOnly;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.Label label14;
        private CustomControls.ExTextBox txtRegex;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnAdvancedDelete;
        private System.Windows.Forms.GroupBox groupBox3;
        private CustomControls.ExTextBox txtFindThis;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox9;
        private CustomControls.ExTextBox txtReplaceWith;
        private System.Windows.Forms.Label lblFindAndReplaceAbsoluteOrRegEx;
        private CustomControls.ExTextBox txtFindAndReplaceLanguage;
        private CustomControls.ExTextBox txtFindAndReplaceSearch;
        private System.Windows.Forms.Label lblFindAndReplaceTakingChangesWordToSuggest;
        private System.Windows.Forms.Label lblFindAndReplaceApplyingToWhichLanguage;
        private System.Windows.Forms.Label label21;
    }
}
#pragma warning restore 1591
