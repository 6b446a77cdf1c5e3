using System;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using PerfectIt.Helpers;

namespace PerfectIt
{
    partial class AutoFix
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager( typeof( AutoFix ) );
            buttonCancel = new Button();
            buttonHelp = new Button();
            buttonOk = new Button();
            groupBoxStyle = new GroupBox();
            labelStyleName = new Label();
            comboStyle = new ExComboBox();
            dataGridViewMain = new DataGridView();
            buttonPreferences = new Button();
            labelInstructions = new Label();
            groupBoxInstructions = new GroupBox();
            chkConfirmFixes = new CheckBox();
            groupBoxStyle.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize) dataGridViewMain ).BeginInit();
            groupBoxInstructions.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCancel
            // 
            buttonCancel.Location = new System.Drawing.Point( 230, 516 );
            buttonCancel.Margin = new Padding( 2 );
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size( 102, 30 );
            buttonCancel.TabIndex = 14;
            buttonCancel.Text = "Cancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += btnCancelClick;
            // 
            // buttonHelp
            // 
            buttonHelp.Location = new System.Drawing.Point( 121, 516 );
            buttonHelp.Margin = new Padding( 2 );
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Size = new System.Drawing.Size( 102, 30 );
            buttonHelp.TabIndex = 12;
            buttonHelp.Text = "Help";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // buttonOk
            // 
            buttonOk.Location = new System.Drawing.Point( 338, 516 );
            buttonOk.Margin = new Padding( 2 );
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size( 102, 30 );
            buttonOk.TabIndex = 13;
            buttonOk.Text = "OK";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // groupBoxStyle
            // 
            groupBoxStyle.Controls.Add( labelStyleName );
            groupBoxStyle.Controls.Add( comboStyle );
            groupBoxStyle.Controls.Add( dataGridViewMain );
            groupBoxStyle.Location = new System.Drawing.Point( 11, 118 );
            groupBoxStyle.Margin = new Padding( 2 );
            groupBoxStyle.Name = "groupBoxStyle";
            groupBoxStyle.Padding = new Padding( 2 );
            groupBoxStyle.Size = new System.Drawing.Size( 430, 356 );
            groupBoxStyle.TabIndex = 11;
            groupBoxStyle.TabStop = false;
            groupBoxStyle.Text = "Style";
            // 
            // labelStyleName
            // 
            labelStyleName.AutoSize = true;
            labelStyleName.Location = new System.Drawing.Point( 5, 24 );
            labelStyleName.Margin = new Padding( 2, 0, 2, 0 );
            labelStyleName.Name = "labelStyleName";
            labelStyleName.Size = new System.Drawing.Size( 122, 20 );
            labelStyleName.TabIndex = 17;
            labelStyleName.Text = "Name of the style";
            // 
            // comboStyle
            // 
            comboStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboStyle.FormattingEnabled = true;
            comboStyle.ItemHeight = 13;
            comboStyle.Location = new System.Drawing.Point( 154, 20 );
            comboStyle.Margin = new Padding( 2 );
            comboStyle.Name = "comboStyle";
            comboStyle.Size = new System.Drawing.Size( 270, 28 );
            comboStyle.TabIndex = 16;
            comboStyle.SelectedIndexChanged += comboStyle_SelectedIndexChanged;
            // 
            // dataGridViewMain
            // 
            dataGridViewMain.AllowUserToAddRows = false;
            dataGridViewMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridViewMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewMain.Location = new System.Drawing.Point( 5, 56 );
            dataGridViewMain.Margin = new Padding( 2 );
            dataGridViewMain.MultiSelect = false;
            dataGridViewMain.Name = "dataGridViewMain";
            dataGridViewMain.RowTemplate.Height = 24;
            dataGridViewMain.Size = new System.Drawing.Size( 420, 295 );
            dataGridViewMain.TabIndex = 7;
            // 
            // buttonPreferences
            // 
            buttonPreferences.Location = new System.Drawing.Point( 12, 516 );
            buttonPreferences.Margin = new Padding( 2 );
            buttonPreferences.Name = "buttonPreferences";
            buttonPreferences.Size = new System.Drawing.Size( 102, 30 );
            buttonPreferences.TabIndex = 15;
            buttonPreferences.Text = "Options...";
            buttonPreferences.UseVisualStyleBackColor = true;
            buttonPreferences.Click += ( e,  m ) =>
            {
                try
                {
                    var type = StyleId.New(StyleListHelper.MyStyleName);
                    var prepper = new StyleCustomizationPreparer(_styleService, type);
                    prepper.Prepare(_model.CurrentStyle)
                           .Match(
                               editor =>
                               {
                                   _model.CurrentStyle = editor.style.Id;
                                   using var styleSheetEditor = new StyleSheetEditor( _styleService, _LoggerService, _featuresService, 
                                                                                      buildingAStyle, _model.CurrentStyle, type, EditorMode.CustomiseBuiltInStyle, 
                                                                                      showAutoSaveNotification(), autoSavePreferenceAction() );
                                   if( DialogHelper.IsYesOrOK( styleSheetEditor.ShowDialog( WinAPI.GetOwnerWindow() ) ) )
                                   {
                                       RefreshGrid();
                                       updateStyleList( _model.CurrentStyle, _styleService.GetAvailableStyles( false ) );
                                   }

                                   HitError = styleSheetEditor.HitError;
                               },
                               fail =>
                               {
                                   DialogHelper.ShowBox( this, fail.Message, fail.FailureType.ToString() );
                                   Close();
                               },
                               null );
                }
                catch( Exception ex )
                {
                    _LoggerService.LogDebug( ex );
                    HitError = true;
                    Close();
                }
            };
            // 
            // labelInstructions
            // 
            labelInstructions.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
            labelInstructions.Location = new System.Drawing.Point( 9, 24 );
            labelInstructions.Margin = new Padding( 2, 0, 2, 0 );
            labelInstructions.Name = "labelInstructions";
            labelInstructions.Size = new System.Drawing.Size( 416, 64 );
            labelInstructions.TabIndex = 18;
            labelInstructions.Text = "This check locates common words, terms and phrases from the list outlined below and substitutes them for suggested replacements.\tPreferred terms that are part of hyphenated or compound words are excluded from the autofix, as are terms that can also be nouns in an organisation name or case name.";
            // 
            // groupBoxInstructions
            // 
            groupBoxInstructions.Controls.Add( labelInstructions );
            groupBoxInstructions.Location = new System.Drawing.Point( 11, 14 );
            groupBoxInstructions.Margin = new Padding( 2 );
            groupBoxInstructions.Name = "groupBoxInstructions";
            groupBoxInstructions.Padding = new Padding( 2 );
            groupBoxInstructions.Size = new System.Drawing.Size( 430, 96 );
            groupBoxInstructions.TabIndex = 16;
            groupBoxInstructions.TabStop = false;
            groupBoxInstructions.Text = "Instructions:";
            // 
            // chkConfirmFixes
            // 
            chkConfirmFixes.AutoSize = true;
            chkConfirmFixes.Location = new System.Drawing.Point( 16, 482 );
            chkConfirmFixes.Margin = new Padding( 2 );
            chkConfirmFixes.Name = "chkConfirmFixes";
            chkConfirmFixes.Size = new System.Drawing.Size( 149, 24 );
            chkConfirmFixes.TabIndex = 17;
            chkConfirmFixes.Text = "Confirm each fix";
            chkConfirmFixes.UseVisualStyleBackColor = true;
            // 
            // AutoFix
            // 
            AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size( 452, 559 );
            Controls.Add(chkConfirmFixes);
            Controls.Add( groupBoxInstructions );
            Controls.Add( buttonPreferences );
            Controls.Add( buttonCancel );
            Controls.Add( buttonHelp );
            Controls.Add( buttonOk );
            Controls.Add( groupBoxStyle );
            Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0 );
            Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
            Margin = new Padding( 2 );
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AutoFix";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AutoFix";
            FormClosing += AutoFix1_Closing;
            groupBoxStyle.ResumeLayout( false );
            groupBoxStyle.PerformLayout();
            ( (System.ComponentModel.ISupportInitialize) dataGridViewMain ).EndInit();
            groupBoxInstructions.ResumeLayout( false );
            ResumeLayout( false );
            PerformLayout();
        }

        #endregion

        private Button buttonCancel;
        private Button buttonHelp;
        private Button buttonOk;
        private GroupBox groupBoxStyle;
        private DataGridView dataGridViewMain;
        private Button buttonPreferences;
        private ExComboBox comboStyle;
        private Label labelInstructions;
        private Label labelStyleName;
        private GroupBox groupBoxInstructions;
        private CheckBox chkConfirmFixes;
    }
}
