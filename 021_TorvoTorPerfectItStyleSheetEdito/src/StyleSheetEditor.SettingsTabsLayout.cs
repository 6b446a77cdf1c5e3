namespace TorvoTor.PerfectIt.StyleSheetEditor
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using TorvoTor.Controls;
	using CheckBox = TorvoTor.Controls.CheckBox;
	using Label = TorvoTor.Controls.Label;
	using TorvoTor.Controls.Helpers;
	using TorvoTor.DataTypes;
	using TorvoTor.PerfectIt.Core.Checks.Configuration;
	using TorvoTor.PerfectIt.DataTypes.Checks;
	using TorvoTor.PerfectIt.DataTypes.Helpers;
	using TorvoTor.PerfectIt.DataTypes.Styles;
	using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
	using TorvoTor.PerfectIt.StyleSheetEditor.Properties;
	using TorvoTor.PerfectIt.StyleSheetEditor.Services;
	using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
	using LanguageExt;

	/// <summary>
	/// Represents a <see cref="StyleSheetEditor"/> window.
	/// </summary>
	public partial class StyleSheetEditor : Form
	{
		#region << Form Controls >>

		private CheckBox chkWholeName;
		private Label lblWholeNote;
		private Label lblReplaceNote;
		private Label lblFindNote;
		private Label lblFindInstructions;
		private Button btnDelete;
		/// <summary>
		/// Click updates the selected row when the active add button shows the update caption;
		/// otherwise it adds a new entry. In both cases the button is then reset. Nothing happens
		/// unless VerifyEntry passes.
		/// </summary>
		private Button btnCreate;
		private Button btnCancel;
		private Button btnSave;
		// Repeat of tabSettings: the copy in StyleSheetEditor.Constructor.cs is built; this one stays out.
#if PIT_REPEAT
		private TabControl tabSettings;
#endif

		private TabPage tbpStyleDetails;
		private GroupBox grpUpgradeStyle;
		/// <summary>
		/// The new style id is computed by raising the edition before the upgrade runs. The same id
		/// is passed to the upgrade, the save and the completion handler. A failure at any step
		/// goes to ShowFailure.
		/// </summary>
		private Button btnUpgradeStyle;
		/// <summary>
		/// Starts hidden.
		/// </summary>
		private Label lblUpgradeStyle;
		private Button btnUpgradeStyleInfo;
		private Label lblStyleDescription;
		private Label lblStyleName;
		private Label lblStyleLogo;
		private ExTextBox txtStyleName;
		/// <summary>
		/// Saved on Leave, and only when Modified is set, so leaving without typing writes nothing.
		/// </summary>
		private ExTextBox txtStyleDescription;
		private Button btnAddLogo;
		private Button btnRemoveLogo;
		private PictureBox picLogo;

		private TabPage tbpAlwaysFind;

		/// <summary>
		/// DataGridView that shows the current <see cref="tbpAlwaysFind"/> data
		/// </summary>
		private DoubleBufferedDataGridView dgvAlwaysFind;

		/// <summary>
		/// Each text change rebuilds AlwaysFindViewModel with the new find text, then refreshes the
		/// entry buttons.
		/// </summary>
		private ExTextBox txtAlwaysFind;
		private ExComboBox cmbAFCheck;
		private ExTextBox txtReplaceWith;

		private TabPage tbpAlwaysIgnore;

		/// <summary>
		/// DataGridView that shows the current <see cref="tbpAlwaysIgnore"/> data
		/// </summary>
		private DoubleBufferedDataGridView dgvAlwaysIgnore;

		private Label lblAlwaysIgnoreCheck;
		private Button btnCreateAlwaysIgnore;
		private Button btnDeleteAlwaysIgnore;
		private Label lblAlwaysIgnoreTerm;
		private ExTextBox txtAlwaysIgnore;
		private ExComboBox cmbAICheck;

		private TabPage tbpStyleChoices;
		private DoubleBufferedDataGridView dgvStyleChoices;
		private Button btnResetStyleChoice;
		private Label lblStyleChoiceCheck;
		private Button btnUpdateStyleChoice;
		private Label lblStyleChoiceGroup;
		private Label lblStyleChoicePreference;
		private ExComboBox cmbStyleChoiceCheck;
		private ExComboBox cmbStyleChoiceGroup;
		private ExComboBox cmbStyleChoicePreference;

		private TabPage tbpPreferences;
		private DoubleBufferedDataGridView dgvPreferences;
		private Button btnCreatePreference;
		private Button btnResetPreference;
		private Label lblPreferenceTerm;
		private Label lblPreferenceGroup;
		/// <summary>
		/// On Enter without focus, focus moves to activeSearchTextBox instead.
		/// </summary>
		private ExTextBox txtPreferenceTerm;
		private ExComboBox cmbPreferenceGroup;

		private TabPage tbpTerms;
		private DoubleBufferedDataGridView dgvTerms;
		private Button btnCreateTerm;
		private Button btnResetTerm;
		private Label lblTerm;
		private Label lblTermGroup;
		private ExTextBox txtTerm;
		private ExComboBox cmbTermGroup;

		private TabPage tbpPhrases;
		private DoubleBufferedDataGridView dgvPhrases;
		private Button btnCreatePhrase;
		private Button btnResetPhrase;
		private Label lblPhrase;
		private Label lblPhraseGroup;
		private ExTextBox txtPhrase;
		private ExComboBox cmbPhraseGroup;

		private TabPage tbpReplacement;
		private ExComboBox cmbReplacementFilter;

		/// <summary>
		/// DataGridView that shows the current <see cref="tbpReplacement"/> data
		/// </summary>
		private DoubleBufferedDataGridView dgvReplacements;

		private Label lblReplacementCheck;
		private Button btnCreateReplacement;
		private Button btnDeleteReplacement;
		private Label lblReplacementFind;
		private Label lblReplacementReplace;
		private ExComboBox cmbRCheck;
		private ExTextBox txtReplacementFind;
		private ExTextBox txtReplacementReplace;

		private TabPage tbpCheckSettings;
		private GroupBox grpSkip;
		/// <summary>
		/// No range is set, so the NumericUpDown default of 0 to 100 applies.
		/// </summary>
		private NumericUpDown numMinimumExclusion;
		private Label lblMinimumExclusion;
		private GroupBox grpCheckOptions;
		private CheckBox chkCheckOption2;
		private Label lblCheckOptionNumber3;
		private NumericUpDown nudCheckOptionNumber3;
		private ExTextBox txtCheckOptionText2;
		private Label lblCheckOptionText2;
		private Label lblCheckOptionNumber1;
		/// <summary>
		/// Maximum is 1001. The other two numeric boxes keep the default maximum of 100.
		/// </summary>
		private NumericUpDown nudCheckOptionNumber1;
		private Label lblCheckOptionNumber2;
		private NumericUpDown nudCheckOptionNumber2;
		private CheckBox chkCheckOption1;
		private ExTextBox txtCheckOptionText1;
		private Label lblCheckOptionText1;
		private Button btnResetCheckSettings;
		private GroupBox grpCheckSettingText;
		private ExTextBox txtCheckSettingText;
		private Label lblCheckSettingText;
		private GroupBox grpFineTuning;
		private CheckBox chkFineTuningOption;
		private ExTextBox txtFineTuning3;
		private Label lblFineTuning3;
		private ExTextBox txtFineTuning2;
		private ExTextBox txtFineTuning1;
		private Label lblFineTuning2;
		private Label lblFineTuning1;

		private TabPage tbpGlobalSettings;
		private Label lblGlobalSettingsNote;
		private GroupBox grpGlobalOptions;
		private Label lblGlobalOptionsNote;
		private CheckBox chkGlobalOption1;
		private CheckBox chkGlobalOption2;
		private GroupBox grpSectionsToSkip;
		/// <summary>
		/// Handled on CheckedChanged, so setting Checked from code also sends an update.
		/// chkIgnoreReferences uses Click and reacts only to the user.
		/// </summary>
		private CheckBox chkIgnoreAbstracts;
		private CheckBox chkIgnoreTablesBoxesFigures;
		private CheckBox chkSkipSection3;
		private CheckBox chkIgnoreReferences;
		/// <summary>
		/// Starts checked in the designer.
		/// </summary>
		private CheckBox chkSkipSection2;
		private GroupBox grpGlobalText;
		/// <summary>
		/// A plain TextBox, unlike the ExTextBox used for the other inputs.
		/// </summary>
		private TextBox txtGlobalText;
		private Label lblGlobalText;
		private GroupBox grpReportOptions;
		private CheckBox chkReportOption5;
		private CheckBox chkReportOption4;
		private CheckBox chkReportOption3;
		private CheckBox chkReportOption2;
		private CheckBox chkReportOption1;

		private TabPage tbpCheckStatus;
		private Label lblCheckStatusCheck;
		private Button btnResetCheckStatus;
		private Button btnUpdateCheckStatus;
		private Label lblCheckStatus;
		private ExComboBox cmbCheckStatusCheck;
		private DoubleBufferedDataGridView dgvCheckStatus;
		private ExComboBox cmbCheckStatus;

		/// <summary>
		/// Dialog box for choosing a file
		/// </summary>
		private OpenFileDialog openFileDialog;

		/// <summary>
		/// Anchored bottom-left, outside the tabs, so it stays visible whichever tab is selected.
		/// </summary>
		private ExTextBox txtFilter;
		private Label lblFilter;

		#endregion

		#region Initialize Component code

		// Other generation's InitializeComponent: the one in StyleSheetEditor.Designer.cs, for the built generation, is built; this one stays out.
#if PIT_REPEAT
		/// <summary>
		/// Every container is suspended and every grid and numeric box is inside BeginInit before
		/// any property is set, and all are resumed or ended only after. Setting properties outside
		/// that window makes layout and handlers run on half-built controls. The event handlers are
		/// wired here too, so properties set later in code can raise them.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(StyleSheetEditor));
			chkWholeName = new CheckBox();
			lblWholeNote = new Label();
			lblReplaceNote = new Label();
			lblFindNote = new Label();
			lblFindInstructions = new Label();
			btnDelete = new Button();
			btnCreate = new Button();
			btnCancel = new Button();
			btnSave = new Button();
			tabSettings = new TabControl();
			tbpStyleDetails = new TabPage();
			grpUpgradeStyle = new GroupBox();
			btnUpgradeStyle = new Button();
			lblUpgradeStyle = new Label();
			btnUpgradeStyleInfo = new Button();
			lblStyleDescription = new Label();
			lblStyleName = new Label();
			lblStyleLogo = new Label();
			txtStyleName = new ExTextBox();
			txtStyleDescription = new ExTextBox();
			btnAddLogo = new Button();
			btnRemoveLogo = new Button();
			picLogo = new PictureBox();
			tbpAlwaysFind = new TabPage();
			dgvAlwaysFind = new DoubleBufferedDataGridView();
			txtAlwaysFind = new ExTextBox();
			cmbAFCheck = new ExComboBox();
			txtReplaceWith = new ExTextBox();
			tbpAlwaysIgnore = new TabPage();
			dgvAlwaysIgnore = new DoubleBufferedDataGridView();
			lblAlwaysIgnoreCheck = new Label();
			btnCreateAlwaysIgnore = new Button();
			btnDeleteAlwaysIgnore = new Button();
			lblAlwaysIgnoreTerm = new Label();
			txtAlwaysIgnore = new ExTextBox();
			cmbAICheck = new ExComboBox();
			tbpStyleChoices = new TabPage();
			dgvStyleChoices = new DoubleBufferedDataGridView();
			btnResetStyleChoice = new Button();
			lblStyleChoiceCheck = new Label();
			btnUpdateStyleChoice = new Button();
			lblStyleChoiceGroup = new Label();
			lblStyleChoicePreference = new Label();
			cmbStyleChoiceCheck = new ExComboBox();
			cmbStyleChoiceGroup = new ExComboBox();
			cmbStyleChoicePreference = new ExComboBox();
			tbpPreferences = new TabPage();
			dgvPreferences = new DoubleBufferedDataGridView();
			btnCreatePreference = new Button();
			btnResetPreference = new Button();
			lblPreferenceTerm = new Label();
			lblPreferenceGroup = new Label();
			txtPreferenceTerm = new ExTextBox();
			cmbPreferenceGroup = new ExComboBox();
			tbpTerms = new TabPage();
			dgvTerms = new DoubleBufferedDataGridView();
			btnCreateTerm = new Button();
			btnResetTerm = new Button();
			lblTerm = new Label();
			lblTermGroup = new Label();
			txtTerm = new ExTextBox();
			cmbTermGroup = new ExComboBox();
			tbpPhrases = new TabPage();
			dgvPhrases = new DoubleBufferedDataGridView();
			btnCreatePhrase = new Button();
			btnResetPhrase = new Button();
			lblPhrase = new Label();
			lblPhraseGroup = new Label();
			txtPhrase = new ExTextBox();
			cmbPhraseGroup = new ExComboBox();
			tbpReplacement = new TabPage();
			cmbReplacementFilter = new ExComboBox();
			dgvReplacements = new DoubleBufferedDataGridView();
			lblReplacementCheck = new Label();
			btnCreateReplacement = new Button();
			btnDeleteReplacement = new Button();
			lblReplacementFind = new Label();
			lblReplacementReplace = new Label();
			cmbRCheck = new ExComboBox();
			txtReplacementFind = new ExTextBox();
			txtReplacementReplace = new ExTextBox();
			tbpCheckSettings = new TabPage();
			grpSkip = new GroupBox();
			numMinimumExclusion = new NumericUpDown();
			lblMinimumExclusion = new Label();
			grpCheckOptions = new GroupBox();
			chkCheckOption2 = new CheckBox();
			lblCheckOptionNumber3 = new Label();
			nudCheckOptionNumber3 = new NumericUpDown();
			txtCheckOptionText2 = new ExTextBox();
			lblCheckOptionText2 = new Label();
			lblCheckOptionNumber1 = new Label();
			nudCheckOptionNumber1 = new NumericUpDown();
			lblCheckOptionNumber2 = new Label();
			nudCheckOptionNumber2 = new NumericUpDown();
			chkCheckOption1 = new CheckBox();
			txtCheckOptionText1 = new ExTextBox();
			lblCheckOptionText1 = new Label();
			btnResetCheckSettings = new Button();
			grpCheckSettingText = new GroupBox();
			txtCheckSettingText = new ExTextBox();
			lblCheckSettingText = new Label();
			grpFineTuning = new GroupBox();
			chkFineTuningOption = new CheckBox();
			txtFineTuning3 = new ExTextBox();
			lblFineTuning3 = new Label();
			txtFineTuning2 = new ExTextBox();
			txtFineTuning1 = new ExTextBox();
			lblFineTuning2 = new Label();
			lblFineTuning1 = new Label();
			tbpGlobalSettings = new TabPage();
			lblGlobalSettingsNote = new Label();
			grpGlobalOptions = new GroupBox();
			lblGlobalOptionsNote = new Label();
			chkGlobalOption1 = new CheckBox();
			chkGlobalOption2 = new CheckBox();
			grpSectionsToSkip = new GroupBox();
			chkIgnoreAbstracts = new CheckBox();
			chkIgnoreTablesBoxesFigures = new CheckBox();
			chkSkipSection3 = new CheckBox();
			chkIgnoreReferences = new CheckBox();
			chkSkipSection2 = new CheckBox();
			grpGlobalText = new GroupBox();
			txtGlobalText = new TextBox();
			lblGlobalText = new Label();
			grpReportOptions = new GroupBox();
			chkReportOption5 = new CheckBox();
			chkReportOption4 = new CheckBox();
			chkReportOption3 = new CheckBox();
			chkReportOption2 = new CheckBox();
			chkReportOption1 = new CheckBox();
			tbpCheckStatus = new TabPage();
			lblCheckStatusCheck = new Label();
			btnResetCheckStatus = new Button();
			btnUpdateCheckStatus = new Button();
			lblCheckStatus = new Label();
			cmbCheckStatusCheck = new ExComboBox();
			dgvCheckStatus = new DoubleBufferedDataGridView();
			cmbCheckStatus = new ExComboBox();
			openFileDialog = new OpenFileDialog();
			txtFilter = new ExTextBox();
			lblFilter = new Label();
			tabSettings.SuspendLayout();
			tbpStyleDetails.SuspendLayout();
			grpUpgradeStyle.SuspendLayout();
			((ISupportInitialize)picLogo).BeginInit();
			tbpAlwaysFind.SuspendLayout();
			((ISupportInitialize)dgvAlwaysFind).BeginInit();
			tbpAlwaysIgnore.SuspendLayout();
			((ISupportInitialize)dgvAlwaysIgnore).BeginInit();
			tbpStyleChoices.SuspendLayout();
			((ISupportInitialize)dgvStyleChoices).BeginInit();
			tbpPreferences.SuspendLayout();
			((ISupportInitialize)dgvPreferences).BeginInit();
			tbpTerms.SuspendLayout();
			((ISupportInitialize)dgvTerms).BeginInit();
			tbpPhrases.SuspendLayout();
			((ISupportInitialize)dgvPhrases).BeginInit();
			tbpReplacement.SuspendLayout();
			((ISupportInitialize)dgvReplacements).BeginInit();
			tbpCheckSettings.SuspendLayout();
			grpSkip.SuspendLayout();
			((ISupportInitialize)numMinimumExclusion).BeginInit();
			grpCheckOptions.SuspendLayout();
			((ISupportInitialize)nudCheckOptionNumber3).BeginInit();
			((ISupportInitialize)nudCheckOptionNumber1).BeginInit();
			((ISupportInitialize)nudCheckOptionNumber2).BeginInit();
			grpCheckSettingText.SuspendLayout();
			grpFineTuning.SuspendLayout();
			tbpGlobalSettings.SuspendLayout();
			grpGlobalOptions.SuspendLayout();
			grpSectionsToSkip.SuspendLayout();
			grpGlobalText.SuspendLayout();
			grpReportOptions.SuspendLayout();
			tbpCheckStatus.SuspendLayout();
			((ISupportInitialize)dgvCheckStatus).BeginInit();
			SuspendLayout();
			//
			// chkWholeName
			//
			chkWholeName.AutoSize = true;
			chkWholeName.Location = new Point(344, 120);
			chkWholeName.Margin = new Padding(2);
			chkWholeName.Name = StringTable.Get(-1935509164);
			chkWholeName.Size = new Size(15, 14);
			chkWholeName.TabIndex = 3;
			chkWholeName.UseVisualStyleBackColor = true;
			chkWholeName.CheckedChanged += chkWholeName_CheckedChanged;
			//
			// lblWholeNote
			//
			lblWholeNote.AutoSize = true;
			lblWholeNote.Location = new Point(10, 118);
			lblWholeNote.Margin = new Padding(2, 0, 2, 0);
			lblWholeNote.Name = StringTable.Get(-1935521048);
			lblWholeNote.Size = new Size(174, 15);
			lblWholeNote.TabIndex = 10;
			lblWholeNote.Text = StringTable.Get(-1935521149);
			//
			// lblReplaceNote
			//
			lblReplaceNote.AutoSize = true;
			lblReplaceNote.Location = new Point(10, 84);
			lblReplaceNote.Margin = new Padding(2, 0, 2, 0);
			lblReplaceNote.Name = StringTable.Get(-1935521111);
			lblReplaceNote.Size = new Size(210, 15);
			lblReplaceNote.TabIndex = 9;
			lblReplaceNote.Text = StringTable.Get(-1935521190);
			//
			// lblFindNote
			//
			lblFindNote.AutoSize = true;
			lblFindNote.Location = new Point(10, 50);
			lblFindNote.Margin = new Padding(2, 0, 2, 0);
			lblFindNote.Name = StringTable.Get(-1935521259);
			lblFindNote.Size = new Size(192, 15);
			lblFindNote.TabIndex = 8;
			lblFindNote.Text = StringTable.Get(-1935521275);
			//
			// lblFindInstructions
			//
			lblFindInstructions.AutoSize = true;
			lblFindInstructions.Location = new Point(10, 16);
			lblFindInstructions.Margin = new Padding(2, 0, 2, 0);
			lblFindInstructions.Name = StringTable.Get(-1935521240);
			lblFindInstructions.Size = new Size(216, 15);
			lblFindInstructions.TabIndex = 7;
			lblFindInstructions.Text = StringTable.Get(-1935520293);
			//
			// btnDelete
			//
			btnDelete.Location = new Point(578, 116);
			btnDelete.Margin = new Padding(2);
			btnDelete.Name = StringTable.Get(-1935509710);
			btnDelete.Size = new Size(80, 30);
			btnDelete.TabIndex = 4;
			btnDelete.Text = StringTable.Get(-1935509713);
			btnDelete.UseVisualStyleBackColor = true;
			btnDelete.Click += (sender, e) =>
			{
				if (VerifyEntry(sender))
				{
					this.CursorWait(DeleteAlwaysFindEntry);
				}
			};
			//
			// btnCreate
			//
			btnCreate.Location = new Point(664, 116);
			btnCreate.Margin = new Padding(2);
			btnCreate.Name = StringTable.Get(-1935520280);
			btnCreate.Size = new Size(80, 30);
			btnCreate.TabIndex = 3;
			btnCreate.Text = StringTable.Get(-1935538651);
			btnCreate.UseVisualStyleBackColor = true;
			btnCreate.Click += (sender, e) =>
			{
				if (VerifyEntry(sender))
				{
					if (activeAddButton?.Text == StringTable.Get(-1935509022))
					{
						SearchTerm searchTerm = SearchTerm.New(activeSearchTextBox.Text);
						ReplaceTerm replaceTerm = ReplaceTerm.New(activeReplaceTextBox.Text);
						DataGridViewRow row = dgvAlwaysFind.SelectedRow();
						if (row != null)
						{
							CheckId checkId = CheckTypes.GetById((CheckId)row.CheckId().ToValue()).IfNone(CheckType.Empty).Id;
							StyleUniqueId uniqueId = GuidHelper.Parse(row.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
							var group = cmbAFCheck.GetSelectedCheckIdAndGroupValue().Item2;
							StyleInstructions instructions = StyleInstructions.New(row.StyleInstructions().ToValue().ToString());
							this.CursorWait(() => UpdateAlwaysFindEntry(checkId, uniqueId, searchTerm, replaceTerm, group, instructions));
						}
					}
					else
					{
						this.CursorWait(AddAlwaysFindEntry);
					}

					ResetEntryButton(activeAddButton);
				}
			};
			//
			// btnCancel
			//
			btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnCancel.Location = new Point(865, 536);
			btnCancel.Margin = new Padding(2);
			btnCancel.Name = StringTable.Get(-1935520360);
			btnCancel.Size = new Size(125, 30);
			btnCancel.TabIndex = 14;
			btnCancel.Text = StringTable.Get(-1935520373);
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			//
			// btnSave
			//
			btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnSave.Location = new Point(731, 536);
			btnSave.Margin = new Padding(2);
			btnSave.Name = StringTable.Get(-1935513094);
			btnSave.Size = new Size(125, 30);
			btnSave.TabIndex = 15;
			btnSave.Text = StringTable.Get(-1935513195);
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += btnSave_Click;
			//
			// tabSettings
			//
			tabSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			tabSettings.Controls.Add(tbpStyleDetails);
			tabSettings.Controls.Add(tbpAlwaysFind);
			tabSettings.Controls.Add(tbpAlwaysIgnore);
			tabSettings.Controls.Add(tbpStyleChoices);
			tabSettings.Controls.Add(tbpPreferences);
			tabSettings.Controls.Add(tbpTerms);
			tabSettings.Controls.Add(tbpPhrases);
			tabSettings.Controls.Add(tbpReplacement);
			tabSettings.Controls.Add(tbpCheckSettings);
			tabSettings.Controls.Add(tbpGlobalSettings);
			tabSettings.Controls.Add(tbpCheckStatus);
			tabSettings.Location = new Point(12, 12);
			tabSettings.Margin = new Padding(2);
			tabSettings.Name = StringTable.Get(-1935520324);
			tabSettings.SelectedIndex = 0;
			tabSettings.Size = new Size(981, 512);
			tabSettings.TabIndex = 0;
			tabSettings.SelectedIndexChanged += (sender, e) => OnSelectedTabChanged();
			//
			// tbpStyleDetails
			//
			tbpStyleDetails.Controls.Add(grpUpgradeStyle);
			tbpStyleDetails.Controls.Add(lblStyleDescription);
			tbpStyleDetails.Controls.Add(lblStyleName);
			tbpStyleDetails.Controls.Add(lblStyleLogo);
			tbpStyleDetails.Controls.Add(txtStyleName);
			tbpStyleDetails.Controls.Add(txtStyleDescription);
			tbpStyleDetails.Controls.Add(btnAddLogo);
			tbpStyleDetails.Controls.Add(btnRemoveLogo);
			tbpStyleDetails.Controls.Add(picLogo);
			tbpStyleDetails.Location = new Point(4, 24);
			tbpStyleDetails.Margin = new Padding(2);
			tbpStyleDetails.Name = StringTable.Get(-1935520341);
			tbpStyleDetails.Padding = new Padding(2);
			tbpStyleDetails.Size = new Size(973, 484);
			tbpStyleDetails.TabIndex = 10;
			tbpStyleDetails.Text = StringTable.Get(-1935520422);
			tbpStyleDetails.UseVisualStyleBackColor = true;
			//
			// grpUpgradeStyle
			//
			grpUpgradeStyle.Controls.Add(btnUpgradeStyle);
			grpUpgradeStyle.Controls.Add(lblUpgradeStyle);
			grpUpgradeStyle.Controls.Add(btnUpgradeStyleInfo);
			grpUpgradeStyle.Location = new Point(5, 420);
			grpUpgradeStyle.Margin = new Padding(2);
			grpUpgradeStyle.Name = StringTable.Get(-1935520440);
			grpUpgradeStyle.Padding = new Padding(2);
			grpUpgradeStyle.Size = new Size(958, 60);
			grpUpgradeStyle.TabIndex = 40;
			grpUpgradeStyle.TabStop = false;
			grpUpgradeStyle.Text = StringTable.Get(-1935520414);
			//
			// btnUpgradeStyle
			//
			btnUpgradeStyle.Location = new Point(6, 22);
			btnUpgradeStyle.Name = StringTable.Get(-1935520486);
			btnUpgradeStyle.Size = new Size(149, 23);
			btnUpgradeStyle.TabIndex = 38;
			btnUpgradeStyle.Text = StringTable.Get(-1935520464);
			btnUpgradeStyle.UseVisualStyleBackColor = true;
			btnUpgradeStyle.Click += (sender, e) =>
			{
				Cursor.Current = Cursors.WaitCursor;
				StyleId newStyleId = StyleDetailsModel.Style.Id.IncrementEdition();
				Either<Failure, StyleDefinition> upgradedStyle = StyleDetailsService
					.UpgradeParentStyle(
						styleService,
						(parentStyle, style, styleId) => UpgradeStyleDefinition(parentStyle, style, styleId, newStyleId),
						StyleDetailsModel.Style);
				upgradedStyle
					.Bind(definition => SaveUpgradedStyle(definition, newStyleId))
					.Match(service => OnStyleUpgraded(service, newStyleId), ShowFailure);
				Cursor.Current = Cursors.Default;
			};
			//
			// lblUpgradeStyle
			//
			lblUpgradeStyle.AutoSize = true;
			lblUpgradeStyle.Location = new Point(194, 26);
			lblUpgradeStyle.Margin = new Padding(2, 0, 2, 0);
			lblUpgradeStyle.Name = StringTable.Get(-1935520553);
			lblUpgradeStyle.Size = new Size(362, 15);
			lblUpgradeStyle.TabIndex = 36;
			lblUpgradeStyle.Text = StringTable.Get(-1935520567);
			lblUpgradeStyle.Visible = false;
			//
			// btnUpgradeStyleInfo
			//
			btnUpgradeStyleInfo.BackColor = Color.Transparent;
			btnUpgradeStyleInfo.FlatAppearance.BorderSize = 0;
			btnUpgradeStyleInfo.FlatStyle = FlatStyle.Flat;
			btnUpgradeStyleInfo.Image = Resources.InfoImage;
			btnUpgradeStyleInfo.Location = new Point(160, 20);
			btnUpgradeStyleInfo.Margin = new Padding(2);
			btnUpgradeStyleInfo.Name = StringTable.Get(-1935520577);
			btnUpgradeStyleInfo.Size = new Size(30, 30);
			btnUpgradeStyleInfo.TabIndex = 39;
			btnUpgradeStyleInfo.UseVisualStyleBackColor = false;
			btnUpgradeStyleInfo.Click += btnUpgradeStyleInfo_Click;
			//
			// lblStyleDescription
			//
			lblStyleDescription.AutoSize = true;
			lblStyleDescription.Location = new Point(10, 50);
			lblStyleDescription.Margin = new Padding(2, 0, 2, 0);
			lblStyleDescription.Name = StringTable.Get(-1935520673);
			lblStyleDescription.Size = new Size(70, 15);
			lblStyleDescription.TabIndex = 35;
			lblStyleDescription.Text = StringTable.Get(-1935520691);
			//
			// lblStyleName
			//
			lblStyleName.AutoSize = true;
			lblStyleName.Location = new Point(10, 16);
			lblStyleName.Margin = new Padding(2, 0, 2, 0);
			lblStyleName.Name = StringTable.Get(-1935520642);
			lblStyleName.Size = new Size(42, 15);
			lblStyleName.TabIndex = 34;
			lblStyleName.Text = StringTable.Get(-1935520660);
			//
			// lblStyleLogo
			//
			lblStyleLogo.AutoSize = true;
			lblStyleLogo.Location = new Point(10, 170);
			lblStyleLogo.Margin = new Padding(2, 0, 2, 0);
			lblStyleLogo.Name = StringTable.Get(-1935520752);
			lblStyleLogo.Size = new Size(37, 15);
			lblStyleLogo.TabIndex = 33;
			lblStyleLogo.Text = StringTable.Get(-1935520762);
			//
			// txtStyleName
			//
			txtStyleName.BackColor = SystemColors.Window;
			txtStyleName.BorderColor = Color.DarkGray;
			txtStyleName.ErrorBorder = false;
			txtStyleName.Location = new Point(132, 12);
			txtStyleName.MultiLine = false;
			txtStyleName.Name = StringTable.Get(-1935520758);
			txtStyleName.Padding = new Padding(4);
			txtStyleName.Size = new Size(500, 26);
			txtStyleName.TabIndex = 0;
			txtStyleName.Leave += txtStyleName_Leave;
			//
			// txtStyleDescription
			//
			txtStyleDescription.BackColor = SystemColors.Window;
			txtStyleDescription.BorderColor = Color.DarkGray;
			txtStyleDescription.ErrorBorder = false;
			txtStyleDescription.Location = new Point(132, 46);
			txtStyleDescription.MultiLine = true;
			txtStyleDescription.Name = StringTable.Get(-1935520733);
			txtStyleDescription.Padding = new Padding(4);
			txtStyleDescription.Size = new Size(500, 104);
			txtStyleDescription.TabIndex = 1;
			txtStyleDescription.Leave += (sender, e) =>
			{
				if (txtStyleDescription.Modified)
				{
					UpdateStyleDescription();
				}
			};
			//
			// btnAddLogo
			//
			btnAddLogo.BackColor = Color.Transparent;
			btnAddLogo.FlatAppearance.BorderSize = 0;
			btnAddLogo.FlatStyle = FlatStyle.Flat;
			btnAddLogo.Image = Resources.AddLogoImage;
			btnAddLogo.Location = new Point(132, 370);
			btnAddLogo.Margin = new Padding(2);
			btnAddLogo.Name = StringTable.Get(-1935519807);
			btnAddLogo.Size = new Size(30, 30);
			btnAddLogo.TabIndex = 2;
			btnAddLogo.UseVisualStyleBackColor = false;
			btnAddLogo.Click += btnAddLogo_Click;
			//
			// btnRemoveLogo
			//
			btnRemoveLogo.BackColor = Color.Transparent;
			btnRemoveLogo.FlatAppearance.BorderColor = Color.White;
			btnRemoveLogo.FlatStyle = FlatStyle.Flat;
			btnRemoveLogo.Image = Resources.RemoveLogoImage;
			btnRemoveLogo.Location = new Point(302, 370);
			btnRemoveLogo.Margin = new Padding(2);
			btnRemoveLogo.Name = StringTable.Get(-1935519748);
			btnRemoveLogo.Size = new Size(30, 30);
			btnRemoveLogo.TabIndex = 3;
			btnRemoveLogo.UseVisualStyleBackColor = false;
			btnRemoveLogo.Click += btnRemoveLogo_Click;
			//
			// picLogo
			//
			picLogo.BackColor = SystemColors.Control;
			picLogo.BackgroundImageLayout = ImageLayout.None;
			picLogo.Image = Resources.LogoPlaceholderImage;
			picLogo.Location = new Point(132, 166);
			picLogo.Margin = new Padding(2);
			picLogo.Name = StringTable.Get(-1935519851);
			picLogo.Size = new Size(200, 200);
			picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
			picLogo.TabIndex = 1;
			picLogo.TabStop = false;
			picLogo.Click += picLogo_Click;
			//
			// tbpAlwaysFind
			//
			tbpAlwaysFind.Controls.Add(dgvAlwaysFind);
			tbpAlwaysFind.Controls.Add(lblFindInstructions);
			tbpAlwaysFind.Controls.Add(chkWholeName);
			tbpAlwaysFind.Controls.Add(btnCreate);
			tbpAlwaysFind.Controls.Add(lblWholeNote);
			tbpAlwaysFind.Controls.Add(btnDelete);
			tbpAlwaysFind.Controls.Add(lblFindNote);
			tbpAlwaysFind.Controls.Add(lblReplaceNote);
			tbpAlwaysFind.Controls.Add(txtAlwaysFind);
			tbpAlwaysFind.Controls.Add(cmbAFCheck);
			tbpAlwaysFind.Controls.Add(txtReplaceWith);
			tbpAlwaysFind.Location = new Point(4, 24);
			tbpAlwaysFind.Margin = new Padding(2);
			tbpAlwaysFind.Name = StringTable.Get(-1935519865);
			tbpAlwaysFind.Padding = new Padding(2);
			tbpAlwaysFind.Size = new Size(973, 484);
			tbpAlwaysFind.TabIndex = 0;
			tbpAlwaysFind.Text = StringTable.Get(-1935519821);
			tbpAlwaysFind.UseVisualStyleBackColor = true;
			//
			// dgvAlwaysFind
			//
			dgvAlwaysFind.AllowUserToAddRows = false;
			dgvAlwaysFind.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvAlwaysFind.BorderStyle = BorderStyle.None;
			dgvAlwaysFind.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvAlwaysFind.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvAlwaysFind.Location = new Point(1, 155);
			dgvAlwaysFind.Margin = new Padding(2);
			dgvAlwaysFind.MultiSelect = false;
			dgvAlwaysFind.Name = StringTable.Get(-1935519827);
			dgvAlwaysFind.RowTemplate.Height = 20;
			dgvAlwaysFind.Size = new Size(966, 310);
			dgvAlwaysFind.TabIndex = 6;
			dgvAlwaysFind.CellBeginEdit += dgvAlwaysFind_CellBeginEdit;
			dgvAlwaysFind.CellClick += dgvAlwaysFind_CellClick;
			dgvAlwaysFind.CellContentClick += dgvAlwaysFind_CellClick;
			dgvAlwaysFind.CellEnter += dgvAlwaysFind_CellEnter;
			dgvAlwaysFind.CellValidating += (sender, e) => ValidateGridCell(sender, e);
			dgvAlwaysFind.KeyDown += dgvAlwaysFind_KeyDown;
			//
			// txtAlwaysFind
			//
			txtAlwaysFind.BackColor = SystemColors.Window;
			txtAlwaysFind.BorderColor = Color.DarkGray;
			txtAlwaysFind.ErrorBorder = false;
			txtAlwaysFind.Location = new Point(344, 48);
			txtAlwaysFind.Margin = new Padding(2);
			txtAlwaysFind.MultiLine = false;
			txtAlwaysFind.Name = StringTable.Get(-1935519932);
			txtAlwaysFind.Padding = new Padding(5);
			txtAlwaysFind.Size = new Size(399, 26);
			txtAlwaysFind.TabIndex = 1;
			txtAlwaysFind.TextChanged += (sender, e) =>
			{
				AlwaysFindViewModel = AlwaysFindViewModel.With(null, null, txtAlwaysFind.Text, null, null, null, null, null, null, null);
				RefreshEntryButtons();
			};
			txtAlwaysFind.Enter += txtAlwaysFind_Enter;
			//
			// cmbAFCheck
			//
			cmbAFCheck.AccessibleName = StringTable.Get(-1935519887);
			cmbAFCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAFCheck.FormattingEnabled = true;
			cmbAFCheck.ItemHeight = 15;
			cmbAFCheck.Location = new Point(344, 12);
			cmbAFCheck.Margin = new Padding(2);
			cmbAFCheck.Name = StringTable.Get(-1935520915);
			cmbAFCheck.Size = new Size(319, 23);
			cmbAFCheck.TabIndex = 0;
			cmbAFCheck.SelectedIndexChanged += cmbAFCheck_SelectedIndexChanged;
			//
			// txtReplaceWith
			//
			txtReplaceWith.BackColor = SystemColors.Window;
			txtReplaceWith.BorderColor = Color.DarkGray;
			txtReplaceWith.ErrorBorder = false;
			txtReplaceWith.Location = new Point(344, 82);
			txtReplaceWith.Margin = new Padding(2);
			txtReplaceWith.MultiLine = false;
			txtReplaceWith.Name = StringTable.Get(-1935519896);
			txtReplaceWith.Padding = new Padding(5);
			txtReplaceWith.Size = new Size(399, 26);
			txtReplaceWith.TabIndex = 2;
			txtReplaceWith.TextChanged += txtReplaceWith_TextChanged;
			txtReplaceWith.Enter += txtReplaceWith_Enter;
			//
			// tbpAlwaysIgnore
			//
			tbpAlwaysIgnore.Controls.Add(dgvAlwaysIgnore);
			tbpAlwaysIgnore.Controls.Add(lblAlwaysIgnoreCheck);
			tbpAlwaysIgnore.Controls.Add(btnCreateAlwaysIgnore);
			tbpAlwaysIgnore.Controls.Add(btnDeleteAlwaysIgnore);
			tbpAlwaysIgnore.Controls.Add(lblAlwaysIgnoreTerm);
			tbpAlwaysIgnore.Controls.Add(txtAlwaysIgnore);
			tbpAlwaysIgnore.Controls.Add(cmbAICheck);
			tbpAlwaysIgnore.Location = new Point(4, 24);
			tbpAlwaysIgnore.Margin = new Padding(2);
			tbpAlwaysIgnore.Name = StringTable.Get(-1935519999);
			tbpAlwaysIgnore.Padding = new Padding(2);
			tbpAlwaysIgnore.Size = new Size(973, 484);
			tbpAlwaysIgnore.TabIndex = 1;
			tbpAlwaysIgnore.Text = StringTable.Get(-1935519950);
			tbpAlwaysIgnore.UseVisualStyleBackColor = true;
			//
			// dgvAlwaysIgnore
			//
			dgvAlwaysIgnore.AllowUserToAddRows = false;
			dgvAlwaysIgnore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvAlwaysIgnore.BorderStyle = BorderStyle.None;
			dgvAlwaysIgnore.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvAlwaysIgnore.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvAlwaysIgnore.Location = new Point(1, 155);
			dgvAlwaysIgnore.Margin = new Padding(2);
			dgvAlwaysIgnore.MultiSelect = false;
			dgvAlwaysIgnore.Name = StringTable.Get(-1935519955);
			dgvAlwaysIgnore.RowTemplate.Height = 20;
			dgvAlwaysIgnore.Size = new Size(966, 310);
			dgvAlwaysIgnore.TabIndex = 5;
			dgvAlwaysIgnore.CellBeginEdit += (sender, e) => blnLoaded = true;
			dgvAlwaysIgnore.CellClick += dgvAlwaysIgnore_CellClick;
			dgvAlwaysIgnore.CellContentClick += dgvAlwaysIgnore_CellClick;
			dgvAlwaysIgnore.CellEnter += dgvAlwaysIgnore_CellEnter;
			dgvAlwaysIgnore.CellValidating += dgvAlwaysIgnore_CellValidating;
			//
			// lblAlwaysIgnoreCheck
			//
			lblAlwaysIgnoreCheck.AutoSize = true;
			lblAlwaysIgnoreCheck.Location = new Point(10, 16);
			lblAlwaysIgnoreCheck.Margin = new Padding(2, 0, 2, 0);
			lblAlwaysIgnoreCheck.Name = StringTable.Get(-1935535207);
			lblAlwaysIgnoreCheck.Size = new Size(216, 15);
			lblAlwaysIgnoreCheck.TabIndex = 18;
			lblAlwaysIgnoreCheck.Text = StringTable.Get(-1935520293);
			//
			// btnCreateAlwaysIgnore
			//
			btnCreateAlwaysIgnore.Location = new Point(664, 84);
			btnCreateAlwaysIgnore.Margin = new Padding(2);
			btnCreateAlwaysIgnore.Name = StringTable.Get(-1935520063);
			btnCreateAlwaysIgnore.Size = new Size(80, 30);
			btnCreateAlwaysIgnore.TabIndex = 4;
			btnCreateAlwaysIgnore.Text = StringTable.Get(-1935538651);
			btnCreateAlwaysIgnore.UseVisualStyleBackColor = true;
			btnCreateAlwaysIgnore.Click += btnCreateAlwaysIgnore_Click;
			//
			// btnDeleteAlwaysIgnore
			//
			btnDeleteAlwaysIgnore.Location = new Point(578, 84);
			btnDeleteAlwaysIgnore.Margin = new Padding(2);
			btnDeleteAlwaysIgnore.Name = StringTable.Get(-1935520008);
			btnDeleteAlwaysIgnore.Size = new Size(80, 30);
			btnDeleteAlwaysIgnore.TabIndex = 3;
			btnDeleteAlwaysIgnore.Text = StringTable.Get(-1935509713);
			btnDeleteAlwaysIgnore.UseVisualStyleBackColor = true;
			btnDeleteAlwaysIgnore.Click += (sender, e) =>
			{
				if (VerifyEntry(sender))
				{
					this.CursorWait(() =>
					{
						DeleteEntry(alwaysIgnoreService.Delete, alwaysIgnoreTable, alwaysIgnoreTable_ColumnChanged);
						dgvAlwaysIgnore.Enabled = alwaysIgnoreTable.Rows.Count > 0;
					});
				}
			};
			//
			// lblAlwaysIgnoreTerm
			//
			lblAlwaysIgnoreTerm.AutoSize = true;
			lblAlwaysIgnoreTerm.Location = new Point(10, 50);
			lblAlwaysIgnoreTerm.Margin = new Padding(2, 0, 2, 0);
			lblAlwaysIgnoreTerm.Name = StringTable.Get(-1935513157);
			lblAlwaysIgnoreTerm.Size = new Size(170, 15);
			lblAlwaysIgnoreTerm.TabIndex = 21;
			lblAlwaysIgnoreTerm.Text = StringTable.Get(-1935520100);
			//
			// txtAlwaysIgnore
			//
			txtAlwaysIgnore.BackColor = SystemColors.Window;
			txtAlwaysIgnore.BorderColor = Color.DarkGray;
			txtAlwaysIgnore.ErrorBorder = false;
			txtAlwaysIgnore.Location = new Point(344, 49);
			txtAlwaysIgnore.Margin = new Padding(2);
			txtAlwaysIgnore.MultiLine = false;
			txtAlwaysIgnore.Name = StringTable.Get(-1935520091);
			txtAlwaysIgnore.Padding = new Padding(5);
			txtAlwaysIgnore.Size = new Size(399, 26);
			txtAlwaysIgnore.TabIndex = 2;
			txtAlwaysIgnore.TextChanged += txtAlwaysIgnore_TextChanged;
			txtAlwaysIgnore.Enter += txtAlwaysIgnore_Enter;
			//
			// cmbAICheck
			//
			cmbAICheck.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAICheck.FormattingEnabled = true;
			cmbAICheck.ItemHeight = 15;
			cmbAICheck.Location = new Point(344, 12);
			cmbAICheck.Margin = new Padding(2);
			cmbAICheck.Name = StringTable.Get(-1935520998);
			cmbAICheck.Size = new Size(319, 23);
			cmbAICheck.TabIndex = 1;
			cmbAICheck.SelectedIndexChanged += cmbAICheck_SelectedIndexChanged;
			//
			// tbpStyleChoices
			//
			tbpStyleChoices.Controls.Add(dgvStyleChoices);
			tbpStyleChoices.Controls.Add(btnResetStyleChoice);
			tbpStyleChoices.Controls.Add(lblStyleChoiceCheck);
			tbpStyleChoices.Controls.Add(btnUpdateStyleChoice);
			tbpStyleChoices.Controls.Add(lblStyleChoiceGroup);
			tbpStyleChoices.Controls.Add(lblStyleChoicePreference);
			tbpStyleChoices.Controls.Add(cmbStyleChoiceCheck);
			tbpStyleChoices.Controls.Add(cmbStyleChoiceGroup);
			tbpStyleChoices.Controls.Add(cmbStyleChoicePreference);
			tbpStyleChoices.Location = new Point(4, 24);
			tbpStyleChoices.Margin = new Padding(2);
			tbpStyleChoices.Name = StringTable.Get(-1935520163);
			tbpStyleChoices.Padding = new Padding(2);
			tbpStyleChoices.Size = new Size(973, 484);
			tbpStyleChoices.TabIndex = 2;
			tbpStyleChoices.Text = StringTable.Get(-1935529803);
			tbpStyleChoices.UseVisualStyleBackColor = true;
			//
			// dgvStyleChoices
			//
			dgvStyleChoices.AllowUserToAddRows = false;
			dgvStyleChoices.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvStyleChoices.BorderStyle = BorderStyle.None;
			dgvStyleChoices.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvStyleChoices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvStyleChoices.Location = new Point(1, 155);
			dgvStyleChoices.Margin = new Padding(2);
			dgvStyleChoices.MultiSelect = false;
			dgvStyleChoices.Name = StringTable.Get(-1935520177);
			dgvStyleChoices.RowTemplate.Height = 20;
			dgvStyleChoices.Size = new Size(966, 310);
			dgvStyleChoices.TabIndex = 7;
			dgvStyleChoices.CellBeginEdit += dgvStyleChoices_CellBeginEdit;
			dgvStyleChoices.CellClick += dgvStyleChoices_CellClick;
			dgvStyleChoices.CellContentClick += dgvStyleChoices_CellClick;
			dgvStyleChoices.CellEnter += dgvStyleChoices_CellEnter;
			dgvStyleChoices.CellValidating += (sender, e) => ValidateGridCell(sender, e);
			//
			// btnResetStyleChoice
			//
			btnResetStyleChoice.Location = new Point(578, 116);
			btnResetStyleChoice.Margin = new Padding(2);
			btnResetStyleChoice.Name = StringTable.Get(-1935520160);
			btnResetStyleChoice.Size = new Size(80, 30);
			btnResetStyleChoice.TabIndex = 5;
			btnResetStyleChoice.Text = StringTable.Get(-1935520251);
			btnResetStyleChoice.UseVisualStyleBackColor = true;
			btnResetStyleChoice.Click += btnResetStyleChoice_Click;
			//
			// lblStyleChoiceCheck
			//
			lblStyleChoiceCheck.AutoSize = true;
			lblStyleChoiceCheck.Location = new Point(10, 15);
			lblStyleChoiceCheck.Margin = new Padding(2, 0, 2, 0);
			lblStyleChoiceCheck.Name = StringTable.Get(-1935509941);
			lblStyleChoiceCheck.Size = new Size(216, 15);
			lblStyleChoiceCheck.TabIndex = 18;
			lblStyleChoiceCheck.Text = StringTable.Get(-1935520293);
			//
			// btnUpdateStyleChoice
			//
			btnUpdateStyleChoice.Location = new Point(664, 116);
			btnUpdateStyleChoice.Margin = new Padding(2);
			btnUpdateStyleChoice.Name = StringTable.Get(-1935520247);
			btnUpdateStyleChoice.Size = new Size(80, 30);
			btnUpdateStyleChoice.TabIndex = 4;
			btnUpdateStyleChoice.Text = StringTable.Get(-1935521308);
			btnUpdateStyleChoice.UseVisualStyleBackColor = true;
			btnUpdateStyleChoice.Click += btnUpdateStyleChoice_Click;
			//
			// lblStyleChoiceGroup
			//
			lblStyleChoiceGroup.AutoSize = true;
			lblStyleChoiceGroup.Location = new Point(10, 50);
			lblStyleChoiceGroup.Margin = new Padding(2, 0, 2, 0);
			lblStyleChoiceGroup.Name = StringTable.Get(-1935520223);
			lblStyleChoiceGroup.Size = new Size(127, 15);
			lblStyleChoiceGroup.TabIndex = 21;
			lblStyleChoiceGroup.Text = StringTable.Get(-1935523372);
			//
			// lblStyleChoicePreference
			//
			lblStyleChoicePreference.AutoSize = true;
			lblStyleChoicePreference.Location = new Point(10, 85);
			lblStyleChoicePreference.Margin = new Padding(2, 0, 2, 0);
			lblStyleChoicePreference.Name = StringTable.Get(-1935523382);
			lblStyleChoicePreference.Size = new Size(197, 15);
			lblStyleChoicePreference.TabIndex = 22;
			lblStyleChoicePreference.Text = StringTable.Get(-1935523335);
			//
			// cmbStyleChoiceCheck
			//
			cmbStyleChoiceCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbStyleChoiceCheck.FormattingEnabled = true;
			cmbStyleChoiceCheck.ItemHeight = 15;
			cmbStyleChoiceCheck.Location = new Point(344, 12);
			cmbStyleChoiceCheck.Margin = new Padding(2);
			cmbStyleChoiceCheck.Name = StringTable.Get(-1935520948);
			cmbStyleChoiceCheck.Size = new Size(319, 23);
			cmbStyleChoiceCheck.TabIndex = 1;
			cmbStyleChoiceCheck.SelectedIndexChanged += cmbStyleChoiceCheck_SelectedIndexChanged;
			//
			// cmbStyleChoiceGroup
			//
			cmbStyleChoiceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbStyleChoiceGroup.FormattingEnabled = true;
			cmbStyleChoiceGroup.ItemHeight = 15;
			cmbStyleChoiceGroup.Location = new Point(344, 48);
			cmbStyleChoiceGroup.Margin = new Padding(2);
			cmbStyleChoiceGroup.Name = StringTable.Get(-1935523456);
			cmbStyleChoiceGroup.Size = new Size(319, 23);
			cmbStyleChoiceGroup.TabIndex = 2;
			cmbStyleChoiceGroup.SelectedIndexChanged += cmbStyleChoiceGroup_SelectedIndexChanged;
			//
			// cmbStyleChoicePreference
			//
			cmbStyleChoicePreference.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbStyleChoicePreference.FormattingEnabled = true;
			cmbStyleChoicePreference.ItemHeight = 15;
			cmbStyleChoicePreference.Location = new Point(344, 84);
			cmbStyleChoicePreference.Margin = new Padding(2);
			cmbStyleChoicePreference.Name = StringTable.Get(-1935523399);
			cmbStyleChoicePreference.Size = new Size(319, 23);
			cmbStyleChoicePreference.TabIndex = 3;
			cmbStyleChoicePreference.SelectedIndexChanged += cmbStyleChoicePreference_SelectedIndexChanged;
			cmbStyleChoicePreference.TextChanged += (sender, e) => OnGroupSelectionChanged();
			//
			// tbpPreferences
			//
			tbpPreferences.Controls.Add(dgvPreferences);
			tbpPreferences.Controls.Add(btnCreatePreference);
			tbpPreferences.Controls.Add(btnResetPreference);
			tbpPreferences.Controls.Add(lblPreferenceTerm);
			tbpPreferences.Controls.Add(lblPreferenceGroup);
			tbpPreferences.Controls.Add(txtPreferenceTerm);
			tbpPreferences.Controls.Add(cmbPreferenceGroup);
			tbpPreferences.Location = new Point(4, 24);
			tbpPreferences.Margin = new Padding(2);
			tbpPreferences.Name = StringTable.Get(-1935523501);
			tbpPreferences.Size = new Size(973, 484);
			tbpPreferences.TabIndex = 3;
			tbpPreferences.Text = StringTable.Get(-1935529729);
			tbpPreferences.UseVisualStyleBackColor = true;
			//
			// dgvPreferences
			//
			dgvPreferences.AllowUserToAddRows = false;
			dgvPreferences.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvPreferences.BorderStyle = BorderStyle.None;
			dgvPreferences.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvPreferences.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvPreferences.Location = new Point(1, 155);
			dgvPreferences.Margin = new Padding(2);
			dgvPreferences.MultiSelect = false;
			dgvPreferences.Name = StringTable.Get(-1935523507);
			dgvPreferences.RowTemplate.Height = 20;
			dgvPreferences.Size = new Size(966, 310);
			dgvPreferences.TabIndex = 5;
			dgvPreferences.CellBeginEdit += dgvPreferences_CellBeginEdit;
			dgvPreferences.CellClick += dgvPreferences_CellClick;
			dgvPreferences.CellContentClick += dgvPreferences_CellClick;
			dgvPreferences.CellEnter += (sender, e) =>
			{
				if (e.IsNotRaisedByDataGridLoading())
				{
					LoadSelectedGridRow(dgvPreferences);
				}
			};
			dgvPreferences.CellValidating += (sender, e) => ValidateGridCell(sender, e);
			//
			// btnCreatePreference
			//
			btnCreatePreference.Location = new Point(664, 84);
			btnCreatePreference.Margin = new Padding(2);
			btnCreatePreference.Name = StringTable.Get(-1935523482);
			btnCreatePreference.Size = new Size(80, 30);
			btnCreatePreference.TabIndex = 3;
			btnCreatePreference.Text = StringTable.Get(-1935538651);
			btnCreatePreference.UseVisualStyleBackColor = true;
			btnCreatePreference.Click += (sender, e) =>
			{
				if (VerifyEntry(sender))
				{
					if (btnCreatePreference.Text == StringTable.Get(-1935521308))
					{
						DataGridViewRow row = GetSelectedPreferenceRow();
						var group = GetSelectedPreferenceGroup();
						CheckId checkId = (CheckId)row.CheckId().ToValue();
						StyleUniqueId uniqueId = GuidHelper.Parse(row.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
						StyleInstructions instructions = StyleInstructions.New(row.StyleInstructions().ToValue());
						var preferenceValue = row.PreferenceValue().ToValue();
						this.CursorWait(() => UpdatePreference(checkId, group, uniqueId, instructions, preferenceValue));
						return;
					}

					this.CursorWait(AddPreference);
				}
			};
			//
			// btnResetPreference
			//
			btnResetPreference.Location = new Point(578, 84);
			btnResetPreference.Margin = new Padding(2);
			btnResetPreference.Name = StringTable.Get(-1935523554);
			btnResetPreference.Size = new Size(80, 30);
			btnResetPreference.TabIndex = 4;
			btnResetPreference.Text = StringTable.Get(-1935520251);
			btnResetPreference.UseVisualStyleBackColor = true;
			btnResetPreference.Click += btnResetPreference_Click;
			//
			// lblPreferenceTerm
			//
			lblPreferenceTerm.AutoSize = true;
			lblPreferenceTerm.Location = new Point(10, 16);
			lblPreferenceTerm.Margin = new Padding(2, 0, 2, 0);
			lblPreferenceTerm.Name = StringTable.Get(-1935523533);
			lblPreferenceTerm.Size = new Size(190, 15);
			lblPreferenceTerm.TabIndex = 29;
			lblPreferenceTerm.Text = StringTable.Get(-1935523546);
			//
			// lblPreferenceGroup
			//
			lblPreferenceGroup.AutoSize = true;
			lblPreferenceGroup.Location = new Point(10, 50);
			lblPreferenceGroup.Margin = new Padding(2, 0, 2, 0);
			lblPreferenceGroup.Name = StringTable.Get(-1935523638);
			lblPreferenceGroup.Size = new Size(184, 15);
			lblPreferenceGroup.TabIndex = 30;
			lblPreferenceGroup.Text = StringTable.Get(-1935523591);
			//
			// txtPreferenceTerm
			//
			txtPreferenceTerm.BackColor = SystemColors.Window;
			txtPreferenceTerm.BorderColor = Color.DarkGray;
			txtPreferenceTerm.ErrorBorder = false;
			txtPreferenceTerm.Location = new Point(344, 12);
			txtPreferenceTerm.Margin = new Padding(2);
			txtPreferenceTerm.MultiLine = false;
			txtPreferenceTerm.Name = StringTable.Get(-1935523712);
			txtPreferenceTerm.Padding = new Padding(5);
			txtPreferenceTerm.Size = new Size(399, 26);
			txtPreferenceTerm.TabIndex = 1;
			txtPreferenceTerm.TextChanged += (sender, e) => RefreshEntryButtons();
			txtPreferenceTerm.Enter += (sender, e) =>
			{
				if (!txtPreferenceTerm.Focused)
				{
					activeSearchTextBox.Focus();
				}
			};
			//
			// cmbPreferenceGroup
			//
			cmbPreferenceGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPreferenceGroup.FormattingEnabled = true;
			cmbPreferenceGroup.ItemHeight = 15;
			cmbPreferenceGroup.Location = new Point(344, 49);
			cmbPreferenceGroup.Margin = new Padding(2);
			cmbPreferenceGroup.Name = StringTable.Get(-1935523675);
			cmbPreferenceGroup.Size = new Size(319, 23);
			cmbPreferenceGroup.TabIndex = 2;
			cmbPreferenceGroup.SelectedIndexChanged += cmbPreferenceGroup_SelectedIndexChanged;
			cmbPreferenceGroup.TextChanged += (sender, e) => OnGroupSelectionChanged();
			//
			// tbpTerms
			//
			tbpTerms.Controls.Add(dgvTerms);
			tbpTerms.Controls.Add(btnCreateTerm);
			tbpTerms.Controls.Add(btnResetTerm);
			tbpTerms.Controls.Add(lblTerm);
			tbpTerms.Controls.Add(lblTermGroup);
			tbpTerms.Controls.Add(txtTerm);
			tbpTerms.Controls.Add(cmbTermGroup);
			tbpTerms.Location = new Point(4, 24);
			tbpTerms.Margin = new Padding(2);
			tbpTerms.Name = StringTable.Get(-1935523769);
			tbpTerms.Size = new Size(973, 484);
			tbpTerms.TabIndex = 4;
			tbpTerms.Text = StringTable.Get(-1935529748);
			tbpTerms.UseVisualStyleBackColor = true;
			//
			// dgvTerms
			//
			dgvTerms.AllowUserToAddRows = false;
			dgvTerms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvTerms.BorderStyle = BorderStyle.None;
			dgvTerms.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvTerms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvTerms.Location = new Point(1, 155);
			dgvTerms.Margin = new Padding(2);
			dgvTerms.MultiSelect = false;
			dgvTerms.Name = StringTable.Get(-1935523722);
			dgvTerms.RowTemplate.Height = 20;
			dgvTerms.Size = new Size(966, 310);
			dgvTerms.TabIndex = 5;
			dgvTerms.CellBeginEdit += dgvTerms_CellBeginEdit;
			dgvTerms.CellClick += dgvTerms_CellClick;
			dgvTerms.CellContentClick += dgvTerms_CellClick;
			dgvTerms.CellEnter += dgvTerms_CellEnter;
			dgvTerms.CellValidating += (sender, e) => ValidateGridCell(sender, e);
			//
			// btnCreateTerm
			//
			btnCreateTerm.Location = new Point(664, 84);
			btnCreateTerm.Margin = new Padding(2);
			btnCreateTerm.Name = StringTable.Get(-1935523736);
			btnCreateTerm.Size = new Size(80, 30);
			btnCreateTerm.TabIndex = 3;
			btnCreateTerm.Text = StringTable.Get(-1935538651);
			btnCreateTerm.UseVisualStyleBackColor = true;
			btnCreateTerm.Click += btnCreateTerm_Click;
			//
			// btnResetTerm
			//
			btnResetTerm.Location = new Point(578, 84);
			btnResetTerm.Margin = new Padding(2);
			btnResetTerm.Name = StringTable.Get(-1935523839);
			btnResetTerm.Size = new Size(80, 30);
			btnResetTerm.TabIndex = 4;
			btnResetTerm.Text = StringTable.Get(-1935520251);
			btnResetTerm.UseVisualStyleBackColor = true;
			btnResetTerm.Click += btnResetTerm_Click;
			//
			// lblTerm
			//
			lblTerm.AutoSize = true;
			lblTerm.Location = new Point(10, 16);
			lblTerm.Margin = new Padding(2, 0, 2, 0);
			lblTerm.Name = StringTable.Get(-1935535170);
			lblTerm.Size = new Size(195, 15);
			lblTerm.TabIndex = 33;
			lblTerm.Text = StringTable.Get(-1935523781);
			//
			// lblTermGroup
			//
			lblTermGroup.AutoSize = true;
			lblTermGroup.Location = new Point(10, 51);
			lblTermGroup.Margin = new Padding(2, 0, 2, 0);
			lblTermGroup.Name = StringTable.Get(-1935522865);
			lblTermGroup.Size = new Size(122, 15);
			lblTermGroup.TabIndex = 34;
			lblTermGroup.Text = StringTable.Get(-1935522830);
			//
			// txtTerm
			//
			txtTerm.BackColor = SystemColors.Window;
			txtTerm.BorderColor = Color.DarkGray;
			txtTerm.ErrorBorder = false;
			txtTerm.Location = new Point(344, 12);
			txtTerm.Margin = new Padding(2);
			txtTerm.MultiLine = false;
			txtTerm.Name = StringTable.Get(-1935522922);
			txtTerm.Padding = new Padding(5);
			txtTerm.Size = new Size(399, 26);
			txtTerm.TabIndex = 1;
			txtTerm.TextChanged += (sender, e) => RefreshEntryButtons();
			txtTerm.Enter += txtTerm_Enter;
			//
			// cmbTermGroup
			//
			cmbTermGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbTermGroup.FormattingEnabled = true;
			cmbTermGroup.ItemHeight = 15;
			cmbTermGroup.Location = new Point(344, 49);
			cmbTermGroup.Margin = new Padding(2);
			cmbTermGroup.Name = StringTable.Get(-1935522936);
			cmbTermGroup.Size = new Size(319, 23);
			cmbTermGroup.TabIndex = 2;
			cmbTermGroup.SelectedIndexChanged += (sender, e) => OnGroupSelectionChanged();
			cmbTermGroup.TextChanged += cmbTermGroup_TextChanged;
			//
			// tbpPhrases
			//
			tbpPhrases.Controls.Add(dgvPhrases);
			tbpPhrases.Controls.Add(btnCreatePhrase);
			tbpPhrases.Controls.Add(btnResetPhrase);
			tbpPhrases.Controls.Add(lblPhrase);
			tbpPhrases.Controls.Add(lblPhraseGroup);
			tbpPhrases.Controls.Add(txtPhrase);
			tbpPhrases.Controls.Add(cmbPhraseGroup);
			tbpPhrases.Location = new Point(4, 24);
			tbpPhrases.Margin = new Padding(2);
			tbpPhrases.Name = StringTable.Get(-1935522904);
			tbpPhrases.Size = new Size(973, 484);
			tbpPhrases.TabIndex = 7;
			tbpPhrases.Text = StringTable.Get(-1935523002);
			tbpPhrases.UseVisualStyleBackColor = true;
			//
			// dgvPhrases
			//
			dgvPhrases.AllowUserToAddRows = false;
			dgvPhrases.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvPhrases.BorderStyle = BorderStyle.None;
			dgvPhrases.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvPhrases.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvPhrases.Location = new Point(1, 155);
			dgvPhrases.Margin = new Padding(2);
			dgvPhrases.MultiSelect = false;
			dgvPhrases.Name = StringTable.Get(-1935522950);
			dgvPhrases.RowTemplate.Height = 20;
			dgvPhrases.Size = new Size(966, 310);
			dgvPhrases.TabIndex = 5;
			dgvPhrases.CellBeginEdit += dgvPhrases_CellBeginEdit;
			dgvPhrases.CellClick += dgvPhrases_CellClick;
			dgvPhrases.CellContentClick += dgvPhrases_CellClick;
			dgvPhrases.CellEnter += dgvPhrases_CellEnter;
			dgvPhrases.CellValidating += dgvPhrases_CellValidating;
			//
			// btnCreatePhrase
			//
			btnCreatePhrase.Location = new Point(664, 84);
			btnCreatePhrase.Margin = new Padding(2);
			btnCreatePhrase.Name = StringTable.Get(-1935523045);
			btnCreatePhrase.Size = new Size(80, 30);
			btnCreatePhrase.TabIndex = 3;
			btnCreatePhrase.Text = StringTable.Get(-1935538651);
			btnCreatePhrase.UseVisualStyleBackColor = true;
			btnCreatePhrase.Click += btnCreatePhrase_Click;
			//
			// btnResetPhrase
			//
			btnResetPhrase.Location = new Point(578, 84);
			btnResetPhrase.Margin = new Padding(2);
			btnResetPhrase.Name = StringTable.Get(-1935523009);
			btnResetPhrase.Size = new Size(80, 30);
			btnResetPhrase.TabIndex = 4;
			btnResetPhrase.Text = StringTable.Get(-1935520251);
			btnResetPhrase.UseVisualStyleBackColor = true;
			btnResetPhrase.Click += (sender, e) => { };
			//
			// lblPhrase
			//
			lblPhrase.AutoSize = true;
			lblPhrase.Location = new Point(10, 16);
			lblPhrase.Margin = new Padding(2, 0, 2, 0);
			lblPhrase.Name = StringTable.Get(-1935523108);
			lblPhrase.Size = new Size(137, 15);
			lblPhrase.TabIndex = 40;
			lblPhrase.Text = StringTable.Get(-1935523134);
			//
			// lblPhraseGroup
			//
			lblPhraseGroup.AutoSize = true;
			lblPhraseGroup.Location = new Point(10, 51);
			lblPhraseGroup.Margin = new Padding(2, 0, 2, 0);
			lblPhraseGroup.Name = StringTable.Get(-1935523091);
			lblPhraseGroup.Size = new Size(122, 15);
			lblPhraseGroup.TabIndex = 41;
			lblPhraseGroup.Text = StringTable.Get(-1935522830);
			//
			// txtPhrase
			//
			txtPhrase.BackColor = SystemColors.Window;
			txtPhrase.BorderColor = Color.DarkGray;
			txtPhrase.ErrorBorder = false;
			txtPhrase.Location = new Point(344, 12);
			txtPhrase.Margin = new Padding(2);
			txtPhrase.MultiLine = false;
			txtPhrase.Name = StringTable.Get(-1935523181);
			txtPhrase.Padding = new Padding(5);
			txtPhrase.Size = new Size(399, 26);
			txtPhrase.TabIndex = 1;
			txtPhrase.TextChanged += txtPhrase_TextChanged;
			txtPhrase.Enter += (sender, e) =>
			{
				if (!txtPhrase.Focused)
				{
					activeSearchTextBox.Focus();
				}
			};
			//
			// cmbPhraseGroup
			//
			cmbPhraseGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPhraseGroup.FormattingEnabled = true;
			cmbPhraseGroup.ItemHeight = 15;
			cmbPhraseGroup.Location = new Point(344, 49);
			cmbPhraseGroup.Margin = new Padding(2);
			cmbPhraseGroup.Name = StringTable.Get(-1935523152);
			cmbPhraseGroup.Size = new Size(319, 23);
			cmbPhraseGroup.TabIndex = 2;
			cmbPhraseGroup.SelectedIndexChanged += cmbPhraseGroup_SelectedIndexChanged;
			cmbPhraseGroup.TextChanged += cmbPhraseGroup_TextChanged;
			//
			// tbpReplacement
			//
			tbpReplacement.Controls.Add(cmbReplacementFilter);
			tbpReplacement.Controls.Add(dgvReplacements);
			tbpReplacement.Controls.Add(lblReplacementCheck);
			tbpReplacement.Controls.Add(btnCreateReplacement);
			tbpReplacement.Controls.Add(btnDeleteReplacement);
			tbpReplacement.Controls.Add(lblReplacementFind);
			tbpReplacement.Controls.Add(lblReplacementReplace);
			tbpReplacement.Controls.Add(cmbRCheck);
			tbpReplacement.Controls.Add(txtReplacementFind);
			tbpReplacement.Controls.Add(txtReplacementReplace);
			tbpReplacement.Location = new Point(4, 24);
			tbpReplacement.Margin = new Padding(2);
			tbpReplacement.Name = StringTable.Get(-1935523234);
			tbpReplacement.Size = new Size(973, 484);
			tbpReplacement.TabIndex = 5;
			tbpReplacement.Text = StringTable.Get(-1935523253);
			tbpReplacement.UseVisualStyleBackColor = true;
			//
			// cmbReplacementFilter
			//
			cmbReplacementFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbReplacementFilter.FormattingEnabled = true;
			cmbReplacementFilter.ItemHeight = 15;
			cmbReplacementFilter.Location = new Point(759, 12);
			cmbReplacementFilter.Margin = new Padding(2);
			cmbReplacementFilter.Name = StringTable.Get(-1935523205);
			cmbReplacementFilter.Size = new Size(208, 23);
			cmbReplacementFilter.TabIndex = 1;
			cmbReplacementFilter.SelectedIndexChanged += cmbReplacementFilter_SelectedIndexChanged;
			//
			// dgvReplacements
			//
			dgvReplacements.AllowUserToAddRows = false;
			dgvReplacements.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvReplacements.BorderStyle = BorderStyle.None;
			dgvReplacements.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvReplacements.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvReplacements.Location = new Point(1, 155);
			dgvReplacements.Margin = new Padding(2);
			dgvReplacements.MultiSelect = false;
			dgvReplacements.Name = StringTable.Get(-1935523299);
			dgvReplacements.RowTemplate.Height = 20;
			dgvReplacements.Size = new Size(966, 310);
			dgvReplacements.TabIndex = 6;
			dgvReplacements.CellBeginEdit += (sender, e) => blnLoaded = true;
			dgvReplacements.CellClick += dgvReplacements_CellClick;
			dgvReplacements.CellContentClick += dgvReplacements_CellClick;
			dgvReplacements.CellEnter += dgvReplacements_CellEnter;
			dgvReplacements.CellValidating += dgvReplacements_CellValidating;
			//
			// lblReplacementCheck
			//
			lblReplacementCheck.AutoSize = true;
			lblReplacementCheck.Location = new Point(10, 16);
			lblReplacementCheck.Margin = new Padding(2, 0, 2, 0);
			lblReplacementCheck.Name = StringTable.Get(-1935523279);
			lblReplacementCheck.Size = new Size(216, 15);
			lblReplacementCheck.TabIndex = 20;
			lblReplacementCheck.Text = StringTable.Get(-1935520293);
			//
			// btnCreateReplacement
			//
			btnCreateReplacement.Location = new Point(664, 116);
			btnCreateReplacement.Margin = new Padding(2);
			btnCreateReplacement.Name = StringTable.Get(-1935522347);
			btnCreateReplacement.Size = new Size(80, 30);
			btnCreateReplacement.TabIndex = 4;
			btnCreateReplacement.Text = StringTable.Get(-1935538651);
			btnCreateReplacement.UseVisualStyleBackColor = true;
			btnCreateReplacement.Click += (sender, e) =>
			{
				if (VerifyEntry(sender))
				{
					if (activeAddButton?.Text == StringTable.Get(-1935509022))
					{
						DataGridViewRow row = dgvReplacements.SelectedRow();
						CheckId checkId = (CheckId)row.CheckId().ToValue();
						StyleUniqueId uniqueId = GuidHelper.Parse(row.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
						StyleInstructions instructions = StyleInstructions.New(row.StyleInstructions().ToValue());
						StyleAnnotations annotations = StyleAnnotations.New(row.StyleAnnotations().ToValue());
						var group = cmbRCheck.GetSelectedCheckIdAndGroupValue().Item2;
						this.CursorWait(() => UpdateReplacement(checkId, uniqueId, group, instructions, annotations));
						return;
					}

					this.CursorWait(AddReplacement);
				}
			};
			//
			// btnDeleteReplacement
			//
			btnDeleteReplacement.Location = new Point(578, 116);
			btnDeleteReplacement.Margin = new Padding(2);
			btnDeleteReplacement.Name = StringTable.Get(-1935522356);
			btnDeleteReplacement.Size = new Size(80, 30);
			btnDeleteReplacement.TabIndex = 5;
			btnDeleteReplacement.Text = StringTable.Get(-1935509713);
			btnDeleteReplacement.UseVisualStyleBackColor = true;
			btnDeleteReplacement.Click += btnDeleteReplacement_Click;
			//
			// lblReplacementFind
			//
			lblReplacementFind.AutoSize = true;
			lblReplacementFind.Location = new Point(10, 51);
			lblReplacementFind.Margin = new Padding(2, 0, 2, 0);
			lblReplacementFind.Name = StringTable.Get(-1935522336);
			lblReplacementFind.Size = new Size(229, 15);
			lblReplacementFind.TabIndex = 17;
			lblReplacementFind.Text = StringTable.Get(-1935522410);
			//
			// lblReplacementReplace
			//
			lblReplacementReplace.AutoSize = true;
			lblReplacementReplace.Location = new Point(10, 86);
			lblReplacementReplace.Margin = new Padding(2, 0, 2, 0);
			lblReplacementReplace.Name = StringTable.Get(-1935522398);
			lblReplacementReplace.Size = new Size(210, 15);
			lblReplacementReplace.TabIndex = 18;
			lblReplacementReplace.Text = StringTable.Get(-1935521190);
			//
			// cmbRCheck
			//
			cmbRCheck.AccessibleName = StringTable.Get(-1935522480);
			cmbRCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbRCheck.FormattingEnabled = true;
			cmbRCheck.ItemHeight = 15;
			cmbRCheck.Location = new Point(344, 12);
			cmbRCheck.Margin = new Padding(2);
			cmbRCheck.Name = StringTable.Get(-1935520852);
			cmbRCheck.Size = new Size(319, 23);
			cmbRCheck.TabIndex = 0;
			cmbRCheck.SelectedIndexChanged += cmbRCheck_SelectedIndexChanged;
			//
			// txtReplacementFind
			//
			txtReplacementFind.BackColor = SystemColors.Window;
			txtReplacementFind.BorderColor = Color.DarkGray;
			txtReplacementFind.ErrorBorder = false;
			txtReplacementFind.Location = new Point(344, 48);
			txtReplacementFind.Margin = new Padding(2);
			txtReplacementFind.MultiLine = false;
			txtReplacementFind.Name = StringTable.Get(-1935522446);
			txtReplacementFind.Padding = new Padding(5);
			txtReplacementFind.Size = new Size(399, 26);
			txtReplacementFind.TabIndex = 2;
			txtReplacementFind.TextChanged += txtReplacementFind_TextChanged;
			txtReplacementFind.Click += (sender, e) => isReplacementFindUntouched = false;
			txtReplacementFind.Enter += txtReplacementFind_Enter;
			//
			// txtReplacementReplace
			//
			txtReplacementReplace.BackColor = SystemColors.Window;
			txtReplacementReplace.BorderColor = Color.DarkGray;
			txtReplacementReplace.ErrorBorder = false;
			txtReplacementReplace.Location = new Point(344, 82);
			txtReplacementReplace.Margin = new Padding(2);
			txtReplacementReplace.MultiLine = false;
			txtReplacementReplace.Name = StringTable.Get(-1935522543);
			txtReplacementReplace.Padding = new Padding(5);
			txtReplacementReplace.Size = new Size(399, 26);
			txtReplacementReplace.TabIndex = 3;
			txtReplacementReplace.TextChanged += txtReplacementReplace_TextChanged;
			txtReplacementReplace.Click += txtReplacementReplace_Click;
			txtReplacementReplace.Enter += txtReplacementReplace_Enter;
			//
			// tbpCheckSettings
			//
			tbpCheckSettings.Controls.Add(grpSkip);
			tbpCheckSettings.Controls.Add(grpCheckOptions);
			tbpCheckSettings.Controls.Add(btnResetCheckSettings);
			tbpCheckSettings.Controls.Add(grpCheckSettingText);
			tbpCheckSettings.Controls.Add(grpFineTuning);
			tbpCheckSettings.Location = new Point(4, 24);
			tbpCheckSettings.Margin = new Padding(2);
			tbpCheckSettings.Name = StringTable.Get(-1935522511);
			tbpCheckSettings.Padding = new Padding(2);
			tbpCheckSettings.Size = new Size(973, 484);
			tbpCheckSettings.TabIndex = 6;
			tbpCheckSettings.Text = StringTable.Get(-1935522515);
			tbpCheckSettings.UseVisualStyleBackColor = true;
			//
			// grpSkip
			//
			grpSkip.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grpSkip.Controls.Add(numMinimumExclusion);
			grpSkip.Controls.Add(lblMinimumExclusion);
			grpSkip.Location = new Point(6, 415);
			grpSkip.Margin = new Padding(2);
			grpSkip.Name = StringTable.Get(-1935522593);
			grpSkip.Padding = new Padding(2);
			grpSkip.Size = new Size(812, 58);
			grpSkip.TabIndex = 5;
			grpSkip.TabStop = false;
			grpSkip.Text = StringTable.Get(-1935522609);
			//
			// numMinimumExclusion
			//
			numMinimumExclusion.Location = new Point(341, 21);
			numMinimumExclusion.Margin = new Padding(2);
			numMinimumExclusion.Name = StringTable.Get(-1935522590);
			numMinimumExclusion.Size = new Size(51, 23);
			numMinimumExclusion.TabIndex = 13;
			numMinimumExclusion.Leave += numMinimumExclusion_Leave;
			//
			// lblMinimumExclusion
			//
			lblMinimumExclusion.AutoSize = true;
			lblMinimumExclusion.Location = new Point(5, 28);
			lblMinimumExclusion.Margin = new Padding(2, 0, 2, 0);
			lblMinimumExclusion.Name = StringTable.Get(-1935522687);
			lblMinimumExclusion.Size = new Size(190, 15);
			lblMinimumExclusion.TabIndex = 4;
			lblMinimumExclusion.Text = StringTable.Get(-1935513996);
			//
			// grpCheckOptions
			//
			grpCheckOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grpCheckOptions.Controls.Add(chkCheckOption2);
			grpCheckOptions.Controls.Add(lblCheckOptionNumber3);
			grpCheckOptions.Controls.Add(nudCheckOptionNumber3);
			grpCheckOptions.Controls.Add(txtCheckOptionText2);
			grpCheckOptions.Controls.Add(lblCheckOptionText2);
			grpCheckOptions.Controls.Add(lblCheckOptionNumber1);
			grpCheckOptions.Controls.Add(nudCheckOptionNumber1);
			grpCheckOptions.Controls.Add(lblCheckOptionNumber2);
			grpCheckOptions.Controls.Add(nudCheckOptionNumber2);
			grpCheckOptions.Controls.Add(chkCheckOption1);
			grpCheckOptions.Controls.Add(txtCheckOptionText1);
			grpCheckOptions.Controls.Add(lblCheckOptionText1);
			grpCheckOptions.Location = new Point(6, 164);
			grpCheckOptions.Margin = new Padding(2);
			grpCheckOptions.Name = StringTable.Get(-1935522633);
			grpCheckOptions.Padding = new Padding(2);
			grpCheckOptions.Size = new Size(958, 182);
			grpCheckOptions.TabIndex = 2;
			grpCheckOptions.TabStop = false;
			grpCheckOptions.Text = StringTable.Get(-1935522643);
			//
			// chkCheckOption2
			//
			chkCheckOption2.CheckAlign = ContentAlignment.MiddleRight;
			chkCheckOption2.Location = new Point(490, 134);
			chkCheckOption2.Margin = new Padding(2);
			chkCheckOption2.Name = StringTable.Get(-1935522722);
			chkCheckOption2.Size = new Size(359, 19);
			chkCheckOption2.TabIndex = 11;
			chkCheckOption2.Text = StringTable.Get(-1935518097);
			chkCheckOption2.UseVisualStyleBackColor = true;
			chkCheckOption2.Click += chkCheckOption2_Click;
			//
			// lblCheckOptionNumber3
			//
			lblCheckOptionNumber3.AutoSize = true;
			lblCheckOptionNumber3.Location = new Point(5, 150);
			lblCheckOptionNumber3.Margin = new Padding(2, 0, 2, 0);
			lblCheckOptionNumber3.Name = StringTable.Get(-1935522690);
			lblCheckOptionNumber3.Size = new Size(218, 15);
			lblCheckOptionNumber3.TabIndex = 17;
			lblCheckOptionNumber3.Text = StringTable.Get(-1935513951);
			//
			// nudCheckOptionNumber3
			//
			nudCheckOptionNumber3.Location = new Point(341, 149);
			nudCheckOptionNumber3.Margin = new Padding(2);
			nudCheckOptionNumber3.Name = StringTable.Get(-1935522708);
			nudCheckOptionNumber3.Size = new Size(51, 23);
			nudCheckOptionNumber3.TabIndex = 9;
			nudCheckOptionNumber3.Leave += nudCheckOptionNumber3_Leave;
			//
			// txtCheckOptionText2
			//
			txtCheckOptionText2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtCheckOptionText2.BackColor = SystemColors.Window;
			txtCheckOptionText2.BorderColor = Color.DarkGray;
			txtCheckOptionText2.ErrorBorder = false;
			txtCheckOptionText2.Location = new Point(341, 55);
			txtCheckOptionText2.Margin = new Padding(2);
			txtCheckOptionText2.MultiLine = false;
			txtCheckOptionText2.Name = StringTable.Get(-1935522810);
			txtCheckOptionText2.Padding = new Padding(5);
			txtCheckOptionText2.Size = new Size(608, 26);
			txtCheckOptionText2.TabIndex = 6;
			txtCheckOptionText2.Leave += txtCheckOptionText2_Leave;
			//
			// lblCheckOptionText2
			//
			lblCheckOptionText2.AutoSize = true;
			lblCheckOptionText2.Location = new Point(5, 59);
			lblCheckOptionText2.Margin = new Padding(2, 0, 2, 0);
			lblCheckOptionText2.Name = StringTable.Get(-1935522753);
			lblCheckOptionText2.Size = new Size(142, 15);
			lblCheckOptionText2.TabIndex = 14;
			lblCheckOptionText2.Text = StringTable.Get(-1935518027);
			//
			// lblCheckOptionNumber1
			//
			lblCheckOptionNumber1.AutoSize = true;
			lblCheckOptionNumber1.Location = new Point(5, 92);
			lblCheckOptionNumber1.Margin = new Padding(2, 0, 2, 0);
			lblCheckOptionNumber1.Name = StringTable.Get(-1935522771);
			lblCheckOptionNumber1.Size = new Size(193, 15);
			lblCheckOptionNumber1.TabIndex = 13;
			lblCheckOptionNumber1.Text = StringTable.Get(-1935521837);
			//
			// nudCheckOptionNumber1
			//
			nudCheckOptionNumber1.Location = new Point(341, 86);
			nudCheckOptionNumber1.Margin = new Padding(2);
			nudCheckOptionNumber1.Maximum = new decimal(new int[] { 1001, 0, 0, 0 });
			nudCheckOptionNumber1.Name = StringTable.Get(-1935521819);
			nudCheckOptionNumber1.Size = new Size(51, 23);
			nudCheckOptionNumber1.TabIndex = 7;
			nudCheckOptionNumber1.Leave += nudCheckOptionNumber1_Leave;
			//
			// lblCheckOptionNumber2
			//
			lblCheckOptionNumber2.AutoSize = true;
			lblCheckOptionNumber2.Location = new Point(5, 121);
			lblCheckOptionNumber2.Margin = new Padding(2, 0, 2, 0);
			lblCheckOptionNumber2.Name = StringTable.Get(-1935521891);
			lblCheckOptionNumber2.Size = new Size(220, 15);
			lblCheckOptionNumber2.TabIndex = 11;
			lblCheckOptionNumber2.Text = StringTable.Get(-1935521917);
			//
			// nudCheckOptionNumber2
			//
			nudCheckOptionNumber2.Location = new Point(341, 118);
			nudCheckOptionNumber2.Margin = new Padding(2);
			nudCheckOptionNumber2.Name = StringTable.Get(-1935521966);
			nudCheckOptionNumber2.Size = new Size(51, 23);
			nudCheckOptionNumber2.TabIndex = 8;
			nudCheckOptionNumber2.Leave += nudCheckOptionNumber2_Leave;
			//
			// chkCheckOption1
			//
			chkCheckOption1.CheckAlign = ContentAlignment.MiddleRight;
			chkCheckOption1.Location = new Point(490, 108);
			chkCheckOption1.Margin = new Padding(2);
			chkCheckOption1.Name = StringTable.Get(-1935521934);
			chkCheckOption1.Size = new Size(359, 19);
			chkCheckOption1.TabIndex = 10;
			chkCheckOption1.Text = StringTable.Get(-1935522031);
			chkCheckOption1.UseVisualStyleBackColor = true;
			chkCheckOption1.Click += chkCheckOption1_Click;
			//
			// txtCheckOptionText1
			//
			txtCheckOptionText1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtCheckOptionText1.BackColor = SystemColors.Window;
			txtCheckOptionText1.BorderColor = Color.DarkGray;
			txtCheckOptionText1.ErrorBorder = false;
			txtCheckOptionText1.Location = new Point(341, 22);
			txtCheckOptionText1.Margin = new Padding(2);
			txtCheckOptionText1.MultiLine = false;
			txtCheckOptionText1.Name = StringTable.Get(-1935522003);
			txtCheckOptionText1.Padding = new Padding(5);
			txtCheckOptionText1.Size = new Size(608, 26);
			txtCheckOptionText1.TabIndex = 5;
			txtCheckOptionText1.Leave += (sender, e) =>
			{
				UpdateFineTuning(StringTable.Get(-1935513974)).Match(OnCheckOptionTextUpdated, failure => ShowFailure(failure));
			};
			//
			// lblCheckOptionText1
			//
			lblCheckOptionText1.AutoSize = true;
			lblCheckOptionText1.Location = new Point(5, 29);
			lblCheckOptionText1.Margin = new Padding(2, 0, 2, 0);
			lblCheckOptionText1.Name = StringTable.Get(-1935522087);
			lblCheckOptionText1.Size = new Size(198, 15);
			lblCheckOptionText1.TabIndex = 4;
			lblCheckOptionText1.Text = StringTable.Get(-1935522097);
			//
			// btnResetCheckSettings
			//
			btnResetCheckSettings.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btnResetCheckSettings.Location = new Point(840, 435);
			btnResetCheckSettings.Margin = new Padding(2);
			btnResetCheckSettings.Name = StringTable.Get(-1935522157);
			btnResetCheckSettings.Size = new Size(111, 30);
			btnResetCheckSettings.TabIndex = 14;
			btnResetCheckSettings.Text = StringTable.Get(-1935520251);
			btnResetCheckSettings.UseVisualStyleBackColor = true;
			btnResetCheckSettings.Click += btnResetCheckSettings_Click;
			//
			// grpCheckSettingText
			//
			grpCheckSettingText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grpCheckSettingText.Controls.Add(txtCheckSettingText);
			grpCheckSettingText.Controls.Add(lblCheckSettingText);
			grpCheckSettingText.Location = new Point(6, 351);
			grpCheckSettingText.Margin = new Padding(2);
			grpCheckSettingText.Name = StringTable.Get(-1935522163);
			grpCheckSettingText.Padding = new Padding(2);
			grpCheckSettingText.Size = new Size(958, 58);
			grpCheckSettingText.TabIndex = 3;
			grpCheckSettingText.TabStop = false;
			grpCheckSettingText.Text = StringTable.Get(-1935522115);
			//
			// txtCheckSettingText
			//
			txtCheckSettingText.BackColor = SystemColors.Window;
			txtCheckSettingText.BorderColor = Color.DarkGray;
			txtCheckSettingText.ErrorBorder = false;
			txtCheckSettingText.Location = new Point(341, 20);
			txtCheckSettingText.Margin = new Padding(2);
			txtCheckSettingText.MultiLine = false;
			txtCheckSettingText.Name = StringTable.Get(-1935522218);
			txtCheckSettingText.Padding = new Padding(5);
			txtCheckSettingText.Size = new Size(608, 26);
			txtCheckSettingText.TabIndex = 12;
			txtCheckSettingText.Leave += txtCheckSettingText_Leave;
			//
			// lblCheckSettingText
			//
			lblCheckSettingText.AutoSize = true;
			lblCheckSettingText.Location = new Point(5, 25);
			lblCheckSettingText.Margin = new Padding(2, 0, 2, 0);
			lblCheckSettingText.Name = StringTable.Get(-1935522191);
			lblCheckSettingText.Size = new Size(232, 15);
			lblCheckSettingText.TabIndex = 4;
			lblCheckSettingText.Text = StringTable.Get(-1935517954);
			//
			// grpFineTuning
			//
			grpFineTuning.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			grpFineTuning.Controls.Add(chkFineTuningOption);
			grpFineTuning.Controls.Add(txtFineTuning3);
			grpFineTuning.Controls.Add(lblFineTuning3);
			grpFineTuning.Controls.Add(txtFineTuning2);
			grpFineTuning.Controls.Add(txtFineTuning1);
			grpFineTuning.Controls.Add(lblFineTuning2);
			grpFineTuning.Controls.Add(lblFineTuning1);
			grpFineTuning.Location = new Point(6, 10);
			grpFineTuning.Margin = new Padding(2);
			grpFineTuning.Name = StringTable.Get(-1935509618);
			grpFineTuning.Padding = new Padding(2);
			grpFineTuning.Size = new Size(958, 149);
			grpFineTuning.TabIndex = 1;
			grpFineTuning.TabStop = false;
			grpFineTuning.Text = StringTable.Get(-1935522201);
			//
			// chkFineTuningOption
			//
			chkFineTuningOption.CheckAlign = ContentAlignment.MiddleRight;
			chkFineTuningOption.Location = new Point(4, 121);
			chkFineTuningOption.Margin = new Padding(2);
			chkFineTuningOption.Name = StringTable.Get(-1935522280);
			chkFineTuningOption.Size = new Size(352, 19);
			chkFineTuningOption.TabIndex = 4;
			chkFineTuningOption.Text = StringTable.Get(-1935517906);
			chkFineTuningOption.UseVisualStyleBackColor = true;
			chkFineTuningOption.Click += (sender, e) =>
			{
				UpdateFineTuning(StringTable.Get(-1935517906)).Match(OnFineTuningOptionUpdated, failure => ShowFailure(failure));
			};
			//
			// txtFineTuning3
			//
			txtFineTuning3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFineTuning3.BackColor = SystemColors.Window;
			txtFineTuning3.BorderColor = Color.DarkGray;
			txtFineTuning3.ErrorBorder = false;
			txtFineTuning3.Location = new Point(341, 86);
			txtFineTuning3.Margin = new Padding(2);
			txtFineTuning3.MultiLine = false;
			txtFineTuning3.Name = StringTable.Get(-1935522270);
			txtFineTuning3.Padding = new Padding(5);
			txtFineTuning3.Size = new Size(608, 26);
			txtFineTuning3.TabIndex = 3;
			txtFineTuning3.Leave += txtFineTuning3_Leave;
			//
			// lblFineTuning3
			//
			lblFineTuning3.AutoSize = true;
			lblFineTuning3.Location = new Point(4, 88);
			lblFineTuning3.Margin = new Padding(2, 0, 2, 0);
			lblFineTuning3.Name = StringTable.Get(-1935492668);
			lblFineTuning3.Size = new Size(200, 15);
			lblFineTuning3.TabIndex = 4;
			lblFineTuning3.Text = StringTable.Get(-1935517948);
			//
			// txtFineTuning2
			//
			txtFineTuning2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFineTuning2.BackColor = SystemColors.Window;
			txtFineTuning2.BorderColor = Color.DarkGray;
			txtFineTuning2.ErrorBorder = false;
			txtFineTuning2.Location = new Point(341, 54);
			txtFineTuning2.Margin = new Padding(2);
			txtFineTuning2.MultiLine = false;
			txtFineTuning2.Name = StringTable.Get(-1935492662);
			txtFineTuning2.Padding = new Padding(5);
			txtFineTuning2.Size = new Size(608, 26);
			txtFineTuning2.TabIndex = 2;
			txtFineTuning2.Leave += txtFineTuning2_Leave;
			//
			// txtFineTuning1
			//
			txtFineTuning1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			txtFineTuning1.BackColor = SystemColors.Window;
			txtFineTuning1.BorderColor = Color.DarkGray;
			txtFineTuning1.ErrorBorder = false;
			txtFineTuning1.Location = new Point(341, 21);
			txtFineTuning1.Margin = new Padding(2);
			txtFineTuning1.MultiLine = false;
			txtFineTuning1.Name = StringTable.Get(-1935492626);
			txtFineTuning1.Padding = new Padding(5);
			txtFineTuning1.Size = new Size(608, 26);
			txtFineTuning1.TabIndex = 1;
			txtFineTuning1.Leave += txtFineTuning1_Leave;
			//
			// lblFineTuning2
			//
			lblFineTuning2.AutoSize = true;
			lblFineTuning2.Location = new Point(4, 58);
			lblFineTuning2.Margin = new Padding(2, 0, 2, 0);
			lblFineTuning2.Name = StringTable.Get(-1935492734);
			lblFineTuning2.Size = new Size(150, 15);
			lblFineTuning2.TabIndex = 1;
			lblFineTuning2.Text = StringTable.Get(-1935517884);
			//
			// lblFineTuning1
			//
			lblFineTuning1.AutoSize = true;
			lblFineTuning1.Location = new Point(4, 28);
			lblFineTuning1.Margin = new Padding(2, 0, 2, 0);
			lblFineTuning1.Name = StringTable.Get(-1935492688);
			lblFineTuning1.Size = new Size(147, 15);
			lblFineTuning1.TabIndex = 0;
			lblFineTuning1.Text = StringTable.Get(-1935517852);
			//
			// tbpGlobalSettings
			//
			tbpGlobalSettings.Controls.Add(lblGlobalSettingsNote);
			tbpGlobalSettings.Controls.Add(grpGlobalOptions);
			tbpGlobalSettings.Controls.Add(grpSectionsToSkip);
			tbpGlobalSettings.Controls.Add(grpGlobalText);
			tbpGlobalSettings.Controls.Add(grpReportOptions);
			tbpGlobalSettings.Location = new Point(4, 24);
			tbpGlobalSettings.Name = StringTable.Get(-1935492698);
			tbpGlobalSettings.Padding = new Padding(3);
			tbpGlobalSettings.Size = new Size(973, 484);
			tbpGlobalSettings.TabIndex = 8;
			tbpGlobalSettings.Text = StringTable.Get(-1935492770);
			tbpGlobalSettings.UseVisualStyleBackColor = true;
			//
			// lblGlobalSettingsNote
			//
			lblGlobalSettingsNote.AutoSize = true;
			lblGlobalSettingsNote.Location = new Point(19, 20);
			lblGlobalSettingsNote.Margin = new Padding(4, 0, 4, 0);
			lblGlobalSettingsNote.Name = StringTable.Get(-1935492745);
			lblGlobalSettingsNote.Size = new Size(0, 15);
			lblGlobalSettingsNote.TabIndex = 32;
			//
			// grpGlobalOptions
			//
			grpGlobalOptions.Controls.Add(lblGlobalOptionsNote);
			grpGlobalOptions.Controls.Add(chkGlobalOption1);
			grpGlobalOptions.Controls.Add(chkGlobalOption2);
			grpGlobalOptions.Location = new Point(6, 137);
			grpGlobalOptions.Margin = new Padding(2);
			grpGlobalOptions.Name = StringTable.Get(-1935492763);
			grpGlobalOptions.Padding = new Padding(2);
			grpGlobalOptions.Size = new Size(958, 112);
			grpGlobalOptions.TabIndex = 2;
			grpGlobalOptions.TabStop = false;
			grpGlobalOptions.Text = StringTable.Get(-1935492843);
			//
			// lblGlobalOptionsNote
			//
			lblGlobalOptionsNote.Location = new Point(7, 70);
			lblGlobalOptionsNote.Margin = new Padding(2, 0, 2, 0);
			lblGlobalOptionsNote.Name = StringTable.Get(-1935492860);
			lblGlobalOptionsNote.Size = new Size(321, 19);
			lblGlobalOptionsNote.TabIndex = 19;
			lblGlobalOptionsNote.Text = StringTable.Get(-1935492854);
			//
			// chkGlobalOption1
			//
			chkGlobalOption1.CheckAlign = ContentAlignment.MiddleRight;
			chkGlobalOption1.Location = new Point(6, 20);
			chkGlobalOption1.Margin = new Padding(2);
			chkGlobalOption1.Name = StringTable.Get(-1935492901);
			chkGlobalOption1.Size = new Size(350, 19);
			chkGlobalOption1.TabIndex = 6;
			chkGlobalOption1.Text = StringTable.Get(-1935492876);
			chkGlobalOption1.UseVisualStyleBackColor = true;
			chkGlobalOption1.Click += chkGlobalOption1_Click;
			//
			// chkGlobalOption2
			//
			chkGlobalOption2.CheckAlign = ContentAlignment.MiddleRight;
			chkGlobalOption2.Location = new Point(6, 53);
			chkGlobalOption2.Margin = new Padding(2);
			chkGlobalOption2.Name = StringTable.Get(-1935492896);
			chkGlobalOption2.Size = new Size(350, 19);
			chkGlobalOption2.TabIndex = 7;
			chkGlobalOption2.Text = StringTable.Get(-1935492985);
			chkGlobalOption2.UseVisualStyleBackColor = true;
			chkGlobalOption2.Click += chkGlobalOption2_Click;
			//
			// grpSectionsToSkip
			//
			grpSectionsToSkip.Controls.Add(chkIgnoreAbstracts);
			grpSectionsToSkip.Controls.Add(chkIgnoreTablesBoxesFigures);
			grpSectionsToSkip.Controls.Add(chkSkipSection3);
			grpSectionsToSkip.Controls.Add(chkIgnoreReferences);
			grpSectionsToSkip.Controls.Add(chkSkipSection2);
			grpSectionsToSkip.Location = new Point(6, 10);
			grpSectionsToSkip.Margin = new Padding(2);
			grpSectionsToSkip.Name = StringTable.Get(-1935493052);
			grpSectionsToSkip.Padding = new Padding(2);
			grpSectionsToSkip.Size = new Size(958, 123);
			grpSectionsToSkip.TabIndex = 1;
			grpSectionsToSkip.TabStop = false;
			grpSectionsToSkip.Text = StringTable.Get(-1935493004);
			//
			// chkIgnoreAbstracts
			//
			chkIgnoreAbstracts.CheckAlign = ContentAlignment.MiddleRight;
			chkIgnoreAbstracts.Location = new Point(6, 84);
			chkIgnoreAbstracts.Margin = new Padding(2);
			chkIgnoreAbstracts.Name = StringTable.Get(-1935493012);
			chkIgnoreAbstracts.Size = new Size(350, 19);
			chkIgnoreAbstracts.TabIndex = 3;
			chkIgnoreAbstracts.Text = StringTable.Get(-1935493113);
			chkIgnoreAbstracts.UseVisualStyleBackColor = true;
			chkIgnoreAbstracts.CheckedChanged += (sender, e) =>
			{
				string sectionName = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.IgnoreAbstracts.Value].Value;
				globalSettingsService.UpdateSectionToSkip(CurrentStyle, sectionName, chkIgnoreAbstracts.Checked)
					.Match(OnIgnoreAbstractsUpdated, failure => ShowFailure(failure));
			};
			//
			// chkIgnoreTablesBoxesFigures
			//
			chkIgnoreTablesBoxesFigures.CheckAlign = ContentAlignment.MiddleRight;
			chkIgnoreTablesBoxesFigures.ForeColor = SystemColors.ControlText;
			chkIgnoreTablesBoxesFigures.Location = new Point(547, 54);
			chkIgnoreTablesBoxesFigures.Margin = new Padding(2);
			chkIgnoreTablesBoxesFigures.Name = StringTable.Get(-1935493059);
			chkIgnoreTablesBoxesFigures.Size = new Size(350, 19);
			chkIgnoreTablesBoxesFigures.TabIndex = 5;
			chkIgnoreTablesBoxesFigures.Text = StringTable.Get(-1935492135);
			chkIgnoreTablesBoxesFigures.UseVisualStyleBackColor = true;
			chkIgnoreTablesBoxesFigures.CheckedChanged += (sender, e) =>
			{
				string sectionName = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.IgnoreTableBoxFigureTitles.Value].Value;
				globalSettingsService.UpdateSectionToSkip(CurrentStyle, sectionName, chkIgnoreTablesBoxesFigures.Checked)
					.Match(OnIgnoreTablesBoxesFiguresUpdated, ShowFailure);
			};
			//
			// chkSkipSection3
			//
			chkSkipSection3.CheckAlign = ContentAlignment.MiddleRight;
			chkSkipSection3.ForeColor = SystemColors.ControlText;
			chkSkipSection3.Location = new Point(547, 24);
			chkSkipSection3.Margin = new Padding(2);
			chkSkipSection3.Name = StringTable.Get(-1935492123);
			chkSkipSection3.Size = new Size(350, 19);
			chkSkipSection3.TabIndex = 4;
			chkSkipSection3.Text = StringTable.Get(-1935492205);
			chkSkipSection3.UseVisualStyleBackColor = true;
			chkSkipSection3.CheckedChanged += chkSkipSection3_CheckedChanged;
			//
			// chkIgnoreReferences
			//
			chkIgnoreReferences.CheckAlign = ContentAlignment.MiddleRight;
			chkIgnoreReferences.Location = new Point(6, 24);
			chkIgnoreReferences.Margin = new Padding(2);
			chkIgnoreReferences.Name = StringTable.Get(-1935492212);
			chkIgnoreReferences.RightToLeft = RightToLeft.No;
			chkIgnoreReferences.Size = new Size(350, 19);
			chkIgnoreReferences.TabIndex = 1;
			chkIgnoreReferences.Text = StringTable.Get(-1935492166);
			chkIgnoreReferences.UseVisualStyleBackColor = true;
			chkIgnoreReferences.Click += (sender, e) =>
			{
				string sectionName = CheckOptionTypes.GlobalSettingsStyleOptions[GlobalSettingsKeys.IgnoreReferences.Value].Value;
				globalSettingsService.UpdateSectionToSkip(CurrentStyle, sectionName, chkIgnoreReferences.Checked)
					.Match(OnIgnoreReferencesUpdated, failure => ShowFailure(failure));
			};
			//
			// chkSkipSection2
			//
			chkSkipSection2.CheckAlign = ContentAlignment.MiddleRight;
			chkSkipSection2.Checked = true;
			chkSkipSection2.CheckState = CheckState.Checked;
			chkSkipSection2.Location = new Point(6, 54);
			chkSkipSection2.Margin = new Padding(2);
			chkSkipSection2.Name = StringTable.Get(-1935492282);
			chkSkipSection2.Size = new Size(350, 19);
			chkSkipSection2.TabIndex = 2;
			chkSkipSection2.Text = StringTable.Get(-1935492230);
			chkSkipSection2.UseVisualStyleBackColor = true;
			chkSkipSection2.Click += chkSkipSection2_Click;
			//
			// grpGlobalText
			//
			grpGlobalText.Controls.Add(txtGlobalText);
			grpGlobalText.Controls.Add(lblGlobalText);
			grpGlobalText.Location = new Point(6, 380);
			grpGlobalText.Margin = new Padding(2);
			grpGlobalText.Name = StringTable.Get(-1935492345);
			grpGlobalText.Padding = new Padding(2);
			grpGlobalText.Size = new Size(958, 83);
			grpGlobalText.TabIndex = 4;
			grpGlobalText.TabStop = false;
			grpGlobalText.Text = StringTable.Get(-1935492297);
			//
			// txtGlobalText
			//
			txtGlobalText.Location = new Point(341, 26);
			txtGlobalText.Margin = new Padding(2);
			txtGlobalText.Name = StringTable.Get(-1935492294);
			txtGlobalText.Size = new Size(556, 23);
			txtGlobalText.TabIndex = 13;
			txtGlobalText.Leave += txtGlobalText_Leave;
			//
			// lblGlobalText
			//
			lblGlobalText.Font = new Font(StringTable.Get(-1935535142), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lblGlobalText.Location = new Point(5, 23);
			lblGlobalText.Margin = new Padding(2, 0, 2, 0);
			lblGlobalText.Name = StringTable.Get(-1935492393);
			lblGlobalText.Size = new Size(270, 40);
			lblGlobalText.TabIndex = 17;
			lblGlobalText.Text = StringTable.Get(-1935492410);
			//
			// grpReportOptions
			//
			grpReportOptions.Controls.Add(chkReportOption5);
			grpReportOptions.Controls.Add(chkReportOption4);
			grpReportOptions.Controls.Add(chkReportOption3);
			grpReportOptions.Controls.Add(chkReportOption2);
			grpReportOptions.Controls.Add(chkReportOption1);
			grpReportOptions.Location = new Point(6, 253);
			grpReportOptions.Margin = new Padding(2);
			grpReportOptions.Name = StringTable.Get(-1935492447);
			grpReportOptions.Padding = new Padding(2);
			grpReportOptions.Size = new Size(958, 123);
			grpReportOptions.TabIndex = 3;
			grpReportOptions.TabStop = false;
			grpReportOptions.Text = StringTable.Get(-1935492527);
			//
			// chkReportOption5
			//
			chkReportOption5.CheckAlign = ContentAlignment.MiddleRight;
			chkReportOption5.Location = new Point(547, 49);
			chkReportOption5.Margin = new Padding(2);
			chkReportOption5.Name = StringTable.Get(-1935492540);
			chkReportOption5.Size = new Size(350, 19);
			chkReportOption5.TabIndex = 12;
			chkReportOption5.Text = StringTable.Get(-1935492483);
			chkReportOption5.UseVisualStyleBackColor = true;
			chkReportOption5.Click += chkReportOption5_Click;
			//
			// chkReportOption4
			//
			chkReportOption4.CheckAlign = ContentAlignment.MiddleRight;
			chkReportOption4.Location = new Point(547, 19);
			chkReportOption4.Margin = new Padding(2);
			chkReportOption4.Name = StringTable.Get(-1935492568);
			chkReportOption4.Size = new Size(350, 19);
			chkReportOption4.TabIndex = 11;
			chkReportOption4.Text = StringTable.Get(-1935491647);
			chkReportOption4.UseVisualStyleBackColor = true;
			chkReportOption4.Click += chkReportOption4_Click;
			//
			// chkReportOption3
			//
			chkReportOption3.CheckAlign = ContentAlignment.MiddleRight;
			chkReportOption3.Location = new Point(6, 81);
			chkReportOption3.Margin = new Padding(2);
			chkReportOption3.Name = StringTable.Get(-1935491652);
			chkReportOption3.Size = new Size(350, 19);
			chkReportOption3.TabIndex = 10;
			chkReportOption3.Text = StringTable.Get(-1935491669);
			chkReportOption3.UseVisualStyleBackColor = true;
			chkReportOption3.Click += chkReportOption3_Click;
			//
			// chkReportOption2
			//
			chkReportOption2.CheckAlign = ContentAlignment.MiddleRight;
			chkReportOption2.Location = new Point(6, 49);
			chkReportOption2.Margin = new Padding(2);
			chkReportOption2.Name = StringTable.Get(-1935491727);
			chkReportOption2.Size = new Size(350, 19);
			chkReportOption2.TabIndex = 9;
			chkReportOption2.Text = StringTable.Get(-1935491733);
			chkReportOption2.UseVisualStyleBackColor = true;
			chkReportOption2.Click += chkReportOption2_Click;
			//
			// chkReportOption1
			//
			chkReportOption1.CheckAlign = ContentAlignment.MiddleRight;
			chkReportOption1.Location = new Point(6, 19);
			chkReportOption1.Margin = new Padding(2);
			chkReportOption1.Name = StringTable.Get(-1935491782);
			chkReportOption1.Size = new Size(350, 19);
			chkReportOption1.TabIndex = 8;
			chkReportOption1.Text = StringTable.Get(-1935491876);
			chkReportOption1.UseVisualStyleBackColor = true;
			chkReportOption1.Click += chkReportOption1_Click;
			//
			// tbpCheckStatus
			//
			tbpCheckStatus.Controls.Add(lblCheckStatusCheck);
			tbpCheckStatus.Controls.Add(btnResetCheckStatus);
			tbpCheckStatus.Controls.Add(btnUpdateCheckStatus);
			tbpCheckStatus.Controls.Add(lblCheckStatus);
			tbpCheckStatus.Controls.Add(cmbCheckStatusCheck);
			tbpCheckStatus.Controls.Add(dgvCheckStatus);
			tbpCheckStatus.Controls.Add(cmbCheckStatus);
			tbpCheckStatus.Location = new Point(4, 24);
			tbpCheckStatus.Name = StringTable.Get(-1935491857);
			tbpCheckStatus.Padding = new Padding(3);
			tbpCheckStatus.Size = new Size(973, 484);
			tbpCheckStatus.TabIndex = 9;
			tbpCheckStatus.Text = StringTable.Get(-1935491956);
			tbpCheckStatus.UseVisualStyleBackColor = true;
			//
			// lblCheckStatusCheck
			//
			lblCheckStatusCheck.AutoSize = true;
			lblCheckStatusCheck.Location = new Point(12, 21);
			lblCheckStatusCheck.Margin = new Padding(2, 0, 2, 0);
			lblCheckStatusCheck.Name = StringTable.Get(-1935491932);
			lblCheckStatusCheck.Size = new Size(216, 15);
			lblCheckStatusCheck.TabIndex = 30;
			lblCheckStatusCheck.Text = StringTable.Get(-1935520293);
			//
			// btnResetCheckStatus
			//
			btnResetCheckStatus.Location = new Point(578, 80);
			btnResetCheckStatus.Margin = new Padding(2);
			btnResetCheckStatus.Name = StringTable.Get(-1935491926);
			btnResetCheckStatus.Size = new Size(80, 30);
			btnResetCheckStatus.TabIndex = 25;
			btnResetCheckStatus.Text = StringTable.Get(-1935520251);
			btnResetCheckStatus.UseVisualStyleBackColor = true;
			btnResetCheckStatus.Visible = false;
			//
			// btnUpdateCheckStatus
			//
			btnUpdateCheckStatus.Location = new Point(664, 80);
			btnUpdateCheckStatus.Margin = new Padding(2);
			btnUpdateCheckStatus.Name = StringTable.Get(-1935492021);
			btnUpdateCheckStatus.Size = new Size(80, 30);
			btnUpdateCheckStatus.TabIndex = 2;
			btnUpdateCheckStatus.Text = StringTable.Get(-1935521308);
			btnUpdateCheckStatus.UseVisualStyleBackColor = true;
			btnUpdateCheckStatus.Click += btnUpdateCheckStatus_Click;
			//
			// lblCheckStatus
			//
			lblCheckStatus.AutoSize = true;
			lblCheckStatus.Location = new Point(12, 50);
			lblCheckStatus.Margin = new Padding(2, 0, 2, 0);
			lblCheckStatus.Name = StringTable.Get(-1935491992);
			lblCheckStatus.Size = new Size(80, 15);
			lblCheckStatus.TabIndex = 28;
			lblCheckStatus.Text = StringTable.Get(-1935492066);
			//
			// cmbCheckStatusCheck
			//
			cmbCheckStatusCheck.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCheckStatusCheck.FormattingEnabled = true;
			cmbCheckStatusCheck.ItemHeight = 15;
			cmbCheckStatusCheck.Location = new Point(344, 12);
			cmbCheckStatusCheck.Margin = new Padding(2);
			cmbCheckStatusCheck.Name = StringTable.Get(-1935492044);
			cmbCheckStatusCheck.Size = new Size(319, 23);
			cmbCheckStatusCheck.TabIndex = 0;
			cmbCheckStatusCheck.SelectedIndexChanged += cmbCheckStatusCheck_SelectedIndexChanged;
			//
			// dgvCheckStatus
			//
			dgvCheckStatus.AllowUserToAddRows = false;
			dgvCheckStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dgvCheckStatus.BorderStyle = BorderStyle.None;
			dgvCheckStatus.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dgvCheckStatus.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvCheckStatus.Location = new Point(1, 155);
			dgvCheckStatus.Margin = new Padding(2);
			dgvCheckStatus.MultiSelect = false;
			dgvCheckStatus.Name = StringTable.Get(-1935491105);
			dgvCheckStatus.RowTemplate.Height = 20;
			dgvCheckStatus.Size = new Size(966, 310);
			dgvCheckStatus.TabIndex = 3;
			dgvCheckStatus.CellBeginEdit += dgvCheckStatus_CellBeginEdit;
			dgvCheckStatus.CellClick += dgvCheckStatus_CellClick;
			dgvCheckStatus.CellContentClick += dgvCheckStatus_CellClick;
			dgvCheckStatus.CellEnter += dgvCheckStatus_CellEnter;
			//
			// cmbCheckStatus
			//
			cmbCheckStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCheckStatus.FormattingEnabled = true;
			cmbCheckStatus.ItemHeight = 15;
			cmbCheckStatus.Location = new Point(344, 48);
			cmbCheckStatus.Margin = new Padding(2);
			cmbCheckStatus.Name = StringTable.Get(-1935491079);
			cmbCheckStatus.Size = new Size(319, 23);
			cmbCheckStatus.TabIndex = 1;
			cmbCheckStatus.SelectedIndexChanged += cmbCheckStatus_SelectedIndexChanged;
			//
			// openFileDialog
			//
			openFileDialog.Filter = StringTable.Get(-1935491145);
			//
			// txtFilter
			//
			txtFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			txtFilter.BackColor = SystemColors.Window;
			txtFilter.BorderColor = Color.DarkGray;
			txtFilter.ErrorBorder = false;
			txtFilter.Location = new Point(68, 538);
			txtFilter.MultiLine = false;
			txtFilter.Name = StringTable.Get(-1935491240);
			txtFilter.Padding = new Padding(4);
			txtFilter.Size = new Size(218, 26);
			txtFilter.TabIndex = 8;
			txtFilter.TextChanged += txtFilter_TextChanged;
			txtFilter.KeyDown += txtFilter_KeyDown;
			//
			// lblFilter
			//
			lblFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lblFilter.AutoSize = true;
			lblFilter.Location = new Point(18, 542);
			lblFilter.Margin = new Padding(2, 0, 2, 0);
			lblFilter.Name = StringTable.Get(-1935491256);
			lblFilter.Size = new Size(45, 15);
			lblFilter.TabIndex = 35;
			lblFilter.Text = StringTable.Get(-1935491208);
			//
			// StyleSheetEditor
			//
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(1005, 576);
			Controls.Add(lblFilter);
			Controls.Add(txtFilter);
			Controls.Add(tabSettings);
			Controls.Add(btnCancel);
			Controls.Add(btnSave);
			Font = new Font(StringTable.Get(-1935535142), 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			Icon = (Icon)resources.GetObject(StringTable.Get(-1935513356));
			KeyPreview = true;
			Margin = new Padding(2);
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(1018, 609);
			Name = StringTable.Get(-1935491218);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = StringTable.Get(-1935491321);
			FormClosing += StyleSheetEditor_FormClosing;
			tabSettings.ResumeLayout(false);
			tbpStyleDetails.ResumeLayout(false);
			tbpStyleDetails.PerformLayout();
			grpUpgradeStyle.ResumeLayout(false);
			grpUpgradeStyle.PerformLayout();
			((ISupportInitialize)picLogo).EndInit();
			tbpAlwaysFind.ResumeLayout(false);
			tbpAlwaysFind.PerformLayout();
			((ISupportInitialize)dgvAlwaysFind).EndInit();
			tbpAlwaysIgnore.ResumeLayout(false);
			tbpAlwaysIgnore.PerformLayout();
			((ISupportInitialize)dgvAlwaysIgnore).EndInit();
			tbpStyleChoices.ResumeLayout(false);
			tbpStyleChoices.PerformLayout();
			((ISupportInitialize)dgvStyleChoices).EndInit();
			tbpPreferences.ResumeLayout(false);
			tbpPreferences.PerformLayout();
			((ISupportInitialize)dgvPreferences).EndInit();
			tbpTerms.ResumeLayout(false);
			tbpTerms.PerformLayout();
			((ISupportInitialize)dgvTerms).EndInit();
			tbpPhrases.ResumeLayout(false);
			tbpPhrases.PerformLayout();
			((ISupportInitialize)dgvPhrases).EndInit();
			tbpReplacement.ResumeLayout(false);
			tbpReplacement.PerformLayout();
			((ISupportInitialize)dgvReplacements).EndInit();
			tbpCheckSettings.ResumeLayout(false);
			grpSkip.ResumeLayout(false);
			grpSkip.PerformLayout();
			((ISupportInitialize)numMinimumExclusion).EndInit();
			grpCheckOptions.ResumeLayout(false);
			grpCheckOptions.PerformLayout();
			((ISupportInitialize)nudCheckOptionNumber3).EndInit();
			((ISupportInitialize)nudCheckOptionNumber1).EndInit();
			((ISupportInitialize)nudCheckOptionNumber2).EndInit();
			grpCheckSettingText.ResumeLayout(false);
			grpCheckSettingText.PerformLayout();
			grpFineTuning.ResumeLayout(false);
			grpFineTuning.PerformLayout();
			tbpGlobalSettings.ResumeLayout(false);
			tbpGlobalSettings.PerformLayout();
			grpGlobalOptions.ResumeLayout(false);
			grpSectionsToSkip.ResumeLayout(false);
			grpGlobalText.ResumeLayout(false);
			grpGlobalText.PerformLayout();
			grpReportOptions.ResumeLayout(false);
			tbpCheckStatus.ResumeLayout(false);
			tbpCheckStatus.PerformLayout();
			((ISupportInitialize)dgvCheckStatus).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
#endif

		#endregion
	}
}
