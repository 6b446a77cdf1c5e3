/*
 * Edits one style sheet's items in a form with one tab per editor mode, and keeps each mode's
 * items in its own DataTable. The constructor checks the services and takes the editor mode from
 * the passed Test. It fills the check-type list by probing every check id under each mode, then
 * loads the items. PopulateGrids turns a selected check display name into an optional CheckId,
 * fetches items through the presenter and sends them to the Populate method for the current mode;
 * ShowData then sets which inputs are enabled for that check. The Add methods send input to the
 * presenter and route its Either result to a success or failure handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.Spelling;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using PerfectIt.CustomControls;
using PerfectIt.Helpers;
using PerfectIt.Presenters;
using PerfectIt.Preferences;

namespace PerfectIt
{
  public partial class StyleSheetEditor : Form
  {
    /// <summary>
    /// Used only to build the throwaway probe Test objects that fill the check-type list in the
    /// constructor.
    /// </summary>
    private readonly ISpellingService speller;
    private readonly ILoggerService logger;
    private readonly IStyleService dataService;
    /// <summary>
    /// Built from the style service and the style given to the constructor; every fetch and add in
    /// this form goes through it, so it stays tied to that one style.
    /// </summary>
    private readonly StyleSheetEditorPresenter presenter;
    private readonly UserPreferences Preferences;
    private ComboBox cmbCheckType;
    private ComboBox cmbEditTable;
    private ComboBox cmbFormatting;
    private Button btnAdd;
    private Button btnBrowse;
    private TextBox txtFind;
    private TextBox txtReplaceWith;
    /// <summary>
    /// Set once in the constructor from the service's read-only flag for the current style.
    /// </summary>
    public bool readOnly;
    /// <summary>
    /// Its Data.EditMode picks the editor mode at construction, so it must be non-null when the
    /// constructor runs.
    /// </summary>
    public Test oTest;
    /// <summary>
    /// Each of these tables holds the tabulated items for one editor mode and is replaced on every
    /// PopulateGrids call for that mode.
    /// </summary>
    private DataTable dtItalicize;
    private DataTable dtNotFind;
    private DataTable dtWildcards;
    private DataTable dtSubSuper;
    private DataTable dtLinkField;
    private DataTable dtSoundsLike;
    /// <summary>
    /// Unlike the other tables, this one is never bound to a grid; its rows are copied one by one
    /// into the dash and sounds-like controls.
    /// </summary>
    private DataTable dtDashFormat;
    private DataTable dtFirstEleven;
    private string programName;
    private bool isUpdating;
    private string[] checkTypeNames;
    private bool isUndoing;
    private bool isRedoing;
    private bool hasUnsavedChanges;
    /// <summary>
    /// Set to true in the constructor, which matches the "AutoSave is ON." text placed in the
    /// title.
    /// </summary>
    private bool autoSaveEnabled;
    public bool blnLoaded;
    /// <summary>
    /// Supplies tooltip titles, messages and show flags by position; SetWindowName reads and writes
    /// slot 7.
    /// </summary>
    private Templates tempToast;
    /// <summary>
    /// Composed once in the constructor; SetWindowName builds the title from this value rather than
    /// from the current Text.
    /// </summary>
    private string DialogTitle;
    private ExComboBox cmbCheckTypeNew;
    private Label lblToolTip;
    private Button btnBuildItalic;
    private Button btnBuildPrefix;
    private Button btnClear;
    private Button btnBuildNeverFind;
    private Label lblEditTable;
    private Label lblFormatting;
    private DataGridView dgvWildcards;
    private ExTextBox txtFindNew;
    private CheckBox cbxCaseSensitive;
    private Label lblCaseSensitive;
    private TabControl tabsStyleEditor;
    private TabPage tbPageWildcard;
    private TabPage tbPageItalicize;
    private Label lblErrorOrInconsistency;
    private Button btnBuildWildcard;
    private Button btnAdvanced;
    private ExTextBox txtWildcardReplaceWith;
    private ExComboBox cmbEditTableNew;
    private Label lblFormattingNew;
    private TabPage tbPageNeverFindList;
    private Label lblWrongIncorrect;
    private Button btnBuildWrongIncorrect;
    private ExComboBox cmbEditTableFormattingNew;
    private Label lblEditTable2;
    private ExComboBox cmbNeverFindCheckType;
    private ExComboBox cmbNeverFindFormatting;
    private Label lblNeverFindFormatting;
    private TabPage tbPageSubSuper;
    private Button btnBuildSubSuper;
    private Button btnAddLinkFieldRow;
    private Label lblEditTableSubSuper;
    private ExComboBox cmbEditTableFormattingNewSubSuper;
    private Label lblErrorOrInconsistencySubSuper;
    private TabPage tbPageLinkField;
    private TabPage tbPageWrongIncorrect;
    private ExTextBox txtSubSuperFind;
    private ExTextBox txtSubSuperReplaceWith;
    private Button btnSubSuperAction;
    private Button btnAddNeverFindRow;
    private ExTextBox txtLinkFieldText;
    private Label lblLinkFieldText;
    private ExComboBox cmbLinkField;
    private Label lblEditTableLinkField;
    private Button btnBuildLinkField;
    private Button btnAdvLinkField;
    private ExTextBox txtFindLinkField;
    private ExTextBox txtReplaceWithLinkField;
    private Label lblFindLinkField;
    private Label lblReplaceWithLinkField;
    private Button btnAddRow;
    private Label lblChangeToDraw;
    private ExComboBox cmbChangeToDraw;
    private SubClassedDataGridView DGItalicize;
    private SubClassedDataGridView dgvNeverFind;
    private SubClassedDataGridView DGSubSuper;
    private SubClassedDataGridView dgvLinkField;
    private SubClassedDataGridView DGSoundsLike;
    private ExComboBox cmbLinkFieldCaseMatching;
    private TabPage tabSoundsLike;
    private GroupBox groupBox1;
    private GroupBox groupBox2;
    private Button btnBuildSoundsLike;
    private ExTextBox txtElementSoundsLike;
    private Label lblElementSoundsLike;
    private ExTextBox txtRuleSoundsLike;
    private ExTextBox txtIgnoreSoundsLike;
    private Label lblIgnoreSoundsLike;
    private Label lblRuleSoundsLike;
    private ExTextBox txtMinimumWordLengthSoundsLike;
    private Label lblMinimumWordLengthSoundsLike;
    private CheckBox cbxSoundsLikeUseSpellingMethod;
    private Label lblInFormSoundsLike;
    private GroupBox groupBox3;
    private ExTextBox txtWordSpaceNumbersDash;
    private Label lblWordSpaceNumbersDash;
    private CheckBox cbxDashWordsStartingWithNumber;
    private Label lblInFormWordSpaceNumbersDash;
    private Label lblMinimumSpaces;
    private NumericUpDown numWordSpaceNumbersMinSpaceNo;
    private TabPage tabFirstEleven;
    private SubClassedDataGridView DGFirstEleven;
    private Button btnBuildFirstEleven;
    private Button btnCloneRow;
    private ExTextBox txtFindFirstEleven;
    private Label lblFindFirstEleven;
    private ExComboBox cmbEditTableFormattingFirstEleven;
    private Label lblEditTableFirstEleven;
    private GroupBox groupBox4;
    private NumericUpDown numWordSpaceNumbersMaxSpaceNo;
    private Label lblMaximumSpaces;
    private ExTextBox txtNoLessThanSpaces;
    private Label lblNoLessThanSpaces;
    private Label lblMinimumNumbers;
    private NumericUpDown numWordSpaceNumbersMinNumberNo;
    private CheckBox cbxDashOption;
    private Label lblDashOption;
    private Label lblMaximumNumbers;
    private NumericUpDown numWordSpaceNumbersMaxNumberNo;
    private string strNewDialogTitle = string.Empty;
    private bool InLoadMethod = false;
    /// <summary>
    /// These strings each keep the value of one option exactly as read from the dash-format table,
    /// separate from the control that displays it.
    /// </summary>
    private string strCurSoundsLikeElement = string.Empty;
    private string strCurSoundsLikeSpellingMethod = string.Empty;
    private string strCurSoundsLikeIgnore = string.Empty;
    private string strCurSoundsLikeMinimumWordLength = string.Empty;
    private string strCurSoundsLikeRule = string.Empty;
    private string strCurDashWordSpace = string.Empty;
    private string strCurDashMinimumSpaces = string.Empty;
    private string strCurDashMinimumNumbers = string.Empty;
    private string strCurDashCheckWordsStartingWithNumbers = string.Empty;
    private string strCurDashMinimumSpaceNo = string.Empty;
    private string strCurDashMaximumSpaceNo = string.Empty;
    private string strCurDashMaximumNumbers = string.Empty;
    private string strCurDashOption = string.Empty;
    private IContainer components = null;

    /// <summary>
    /// The order matters: services are checked, the mode is read, and the presenter is created
    /// before any setup or loading. The combo lists are filled before the grids load, because
    /// PopulateGrids and ShowData rely on them.
    /// </summary>
    public StyleSheetEditor(Test objTest, IStyleService styleService,
      ISpellingService spellingService, ILoggerService logger,
      UserPreferences preferencesService,
      StyleId currentStyle, string strProgName)
    {
      // All four services are checked before anything is stored; objTest is not checked, and its
      // Data is read a few lines below.
      if (spellingService == null)
        throw new ArgumentNullException(nameof(speller));
      if (logger == null)
        throw new ArgumentNullException(nameof(logger));
      if (styleService == null)
        throw new ArgumentNullException(nameof(styleService));
      if (preferencesService == null)
        throw new ArgumentNullException(nameof(preferencesService));

      speller = spellingService;
      this.logger = logger;
      this.dataService = styleService;
      Preferences = preferencesService;
      this.oTest = objTest;
      // Read-only state is decided per style by the service, before any controls are set up.
      readOnly = styleService.IsCurrentStyleReadOnly(currentStyle);

      string strProgNameInner = strProgName;
      // This must be set before PopulateGrids, because the mode decides which Populate method runs
      // and which table is rebuilt.
      _eEditorMode = oTest.Data.EditMode;
      AddDataTables();
      presenter = new StyleSheetEditorPresenter(styleService, currentStyle);
      tempToast = new Templates();
      autoSaveEnabled = true;

      // Runs setup for each mode whose enum value is 0 through 6 in turn. Check names therefore
      // collect across modes, and the Contains tests keep any name from being added twice.
      for (int iCount = 0; iCount <= 6; iCount++)
      {
        SetupForm((EditorMode) iCount);
        if (!(cmbCheckType == null))
        {
          // Probes check ids 0 through 60 by casting each index to CheckId. A check's display name
          // is added only when TestBespoke accepts it under the Solriza setting. If the enum
          // grows past 61 entries, this bound must grow with it.
          for (int i = 0; i < 61; i++)
          {
            // Each probe is a new Test with no run type and empty text; it is only asked whether
            // it applies and is then discarded.
            Test objTestX = new Test(CheckTypes.GetById((CheckId) i), CheckRunTypes.None, String.Empty,
              speller, this.logger);
            // The mode is set on the probe, so TestBespoke is judged per mode as well as per
            // check.
            objTestX.Data.EditMode = (EditorMode) iCount;
            if (objTestX.TestBespoke(Properties.Settings.Default.Solriza) &&
              !cmbCheckType.Items.Contains(objTestX.Data.TestType.DisplayName))
            {
              cmbCheckType.Items.Add(objTestX.Data.TestType.DisplayName);
            }
          }

          // "All" goes in after the check names; PopulateGrids and ShowData treat it like an empty
          // selection, which means no filter.
          if (!cmbCheckType.Items.Contains("All"))
            cmbCheckType.Items.Add("All");
        }

        // Only these four controls are tested for null; the grids, buttons and check box below are
        // used directly, so they must exist by this point.
        if (!(btnAdd == null))
          btnAdd.Enabled = false;
        if (!(btnBrowse == null))
          btnBrowse.Enabled = false;
        if (!(cmbEditTable == null))
          cmbEditTable.DropDownStyle = ComboBoxStyle.DropDownList;
        if (!(cmbFormatting == null))
          cmbFormatting.DropDownStyle = ComboBoxStyle.DropDownList;
        // Users cannot delete rows from any grid directly, and the add, clone and new-row buttons
        // start hidden.
        DGItalicize.AllowUserToDeleteRows = false;
        dgvWildcards.AllowUserToDeleteRows = false;
        dgvNeverFind.AllowUserToDeleteRows = false;
        dgvLinkField.AllowUserToDeleteRows = false;
        DGSoundsLike.AllowUserToDeleteRows = false;
        DGFirstEleven.AllowUserToDeleteRows = false;
        DGSubSuper.AllowUserToDeleteRows = false;
        btnAddRow.Visible = false;
        btnAddNeverFindRow.Visible = false;
        btnAddLinkFieldRow.Visible = false;
        btnCloneRow.Visible = false;
        // Only the modes with values 3, 4 and 5 get the extra grid setup.
        if (iCount == 3 || iCount == 4 || iCount == 5)
          SetupForGrid((EditorMode) iCount);

        // The case-sensitive option starts hidden; ShowData shows it later only for the checks
        // that use it.
        cbxCaseSensitive.Visible = false;
        lblCaseSensitive.Visible = false;
      }

      // For a window text "Style Sheet Editor" and a style named "House", the title becomes "Style
      // Sheet Editor - House - AutoSave is ON.".
      DialogTitle = this.Text + " - " + currentStyle.Name + " - AutoSave is ON.";
      this.Text = DialogTitle;
      AddWildcardMenu();

      if (Properties.Settings.Default.Solriza)
      {
        // When Solriza is set, the tooltip names the program passed in instead of the generic
        // finder wording, and the never-find build button is hidden. Otherwise the change-to-draw
        // option is hidden.
        lblToolTip.Text = lblToolTip.Text.Replace("the Wildcard finder", strProgNameInner);
        btnBuildNeverFind.Visible = false;
      }
      else
      {
        cmbChangeToDraw.Visible = false;
        lblChangeToDraw.Visible = false;
      }

      // If fetching the next UID or loading the items throws, the error is logged, HitError is set
      // and the form closes; callers can read HitError to tell that loading failed.
      try
      {
        // Reserves the next item UID the service reports for this style.
        int_UID = styleService.GetNextUID(currentStyle);
        // An empty selection loads every item for the current mode, with no check filter.
        PopulateGrids(string.Empty);
      }
      catch (Exception ex)
      {
        logger.LogCritical(ex);
        HitError = true;
        Close();
      }

      // Runs whether or not loading succeeded, because the catch does not return.
      RefreshDataViewsAndMenus();
    }

    private DataGridView _dgView2 { get; set; }

    private DataTable _dt { get; set; }

    private EditorMode _eEditorMode { get; set; }

    private int int_UID { get; set; }

    /// <summary>
    /// True only when loading in the constructor threw; the form has already called Close by then.
    /// </summary>
    public bool HitError { get; set; }

    /// <summary>
    /// Empty or "All" maps to a null CheckId, which fetches unfiltered items. Any other text is
    /// matched exactly against check display names: a name that matches nothing also gives null,
    /// and a name that matches two checks makes SingleOrDefault throw InvalidOperationException.
    /// </summary>
    public void PopulateGrids(string selectedCheckId = "")
    {
      string strSelectedCheckId = selectedCheckId;
      CheckId? selectedCheckIdEnum = string.IsNullOrEmpty(strSelectedCheckId) || strSelectedCheckId == "All" ?
        (CheckId?) null :
        CheckTypes.All.Where(e => e.DisplayName == strSelectedCheckId).SingleOrDefault()?.Id;

      // Items come from the presenter each time, so the current mode's table is always rebuilt
      // from stored data.
      var values = presenter.FetchStyleItems(selectedCheckIdEnum);

      // A mode without a case here leaves every table as it was, but ShowData still runs for it.
      switch (_eEditorMode)
      {
        case EditorMode.AlwaysItalicize:
          PopulateItalicize(values);
          break;
        case EditorMode.NeverFind:
          PopulateNotFind(values);
          break;
        case EditorMode.Wildcards:
          PopulateWildcards(values);
          break;
        case EditorMode.SubSuper:
          PopulateSubSuper(values);
          break;
        case EditorMode.LinkField:
          PopulateLinkField(values);
          break;
        case EditorMode.FirstEleven:
          PopulateFirstEleven(values);
          break;
        case EditorMode.SoundsLike:
          PopulateSoundsLike(values);
          break;
        case EditorMode.DashFormat:
          PopulateDashWordSpaceNumbers(values);
          break;
      }

      ShowData(strSelectedCheckId);
      // Dash format has no find or replace grid, so this final step is skipped for it.
      if (!(_eEditorMode == EditorMode.DashFormat))
      {
        AdjustRebuildCLICheck();
      }
    }

    /// <summary>
    /// Tabulates the items into a new table for italics, which replaces any earlier one. It binds
    /// the table with filled columns, styles the grid and then reapplies the mode's form setup.
    /// </summary>
    private void PopulateItalicize(IEnumerable<StyleItem> values)
    {
      dtItalicize = values.Tabulate(EditorMode.AlwaysItalicize);

      DGItalicize.DataSource = dtItalicize;
      DGItalicize.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(DGItalicize);
      SetupForm(EditorMode.AlwaysItalicize);
    }

    /// <summary>
    /// Enables or disables the find, replace and case-sensitive inputs to suit the selected check.
    /// A specific name must match exactly one check, because its Id is read without a null test.
    /// </summary>
    private void ShowData(string strSelectedCheckId)
    {
      if (string.IsNullOrEmpty(strSelectedCheckId) || strSelectedCheckId == "All")
      {
        if (_eEditorMode != EditorMode.DashFormat)
        {
          txtFind.Enabled = true;
          txtFind.Text = String.Empty;
          txtReplaceWith.Enabled = true;
          txtReplaceWith.Text = String.Empty;
          cbxCaseSensitive.Visible = false;
          lblCaseSensitive.Visible = false;
        }
      }
      else
      {
        CheckId selectedCheck = CheckTypes.All.Where(e => e.DisplayName == strSelectedCheckId).SingleOrDefault().Id;

        switch (selectedCheck)
        {
          // These checks take find text only, so the replace box is cleared and disabled.
          case CheckId.IllogicalPhraseRepeat:
          case CheckId.SpacesInNumberMinusNumbers:
            txtFind.Enabled = true;
            txtReplaceWith.Enabled = false;
            txtReplaceWith.Text = String.Empty;
            cbxCaseSensitive.Visible = false;
            break;
          // The find box is disabled for these checks except in never-find mode. It is always
          // cleared, and the case option appears only for the opening-quotation-mark check.
          case CheckId.ColonsCapitalised:
          case CheckId.SetOpeningQuotationMark:
            if (_eEditorMode != EditorMode.NeverFind)
            {
              txtFind.Enabled = false;
            }

            txtFind.Text = String.Empty;
            txtReplaceWith.Enabled = true;
            cbxCaseSensitive.Visible = false;
            cbxCaseSensitive.Visible = selectedCheck == CheckId.SetOpeningQuotationMark;
            break;
          // All other checks use both boxes, and only the non-consecutive repeated spaces check
          // shows the case option.
          default:
            txtReplaceWith.Enabled = true;
            txtFind.Enabled = true;
            cbxCaseSensitive.Visible = selectedCheck == CheckId.NonConsecutiveRepeatedSpaces;
            break;
        }

        // In every specific-check case, the label follows the check box's final visibility.
        lblCaseSensitive.Visible = cbxCaseSensitive.Visible;
      }
    }

    /// <summary>
    /// Tabulates the items for never-find mode into a new table and binds it to the never-find
    /// grid, then reapplies that mode's setup.
    /// </summary>
    private void PopulateNotFind(IEnumerable<StyleItem> values)
    {
      dtNotFind = values.Tabulate(EditorMode.NeverFind);

      dgvNeverFind.DataSource = dtNotFind;
      dgvNeverFind.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(dgvNeverFind);
      SetupForm(EditorMode.NeverFind);
    }

    /// <summary>
    /// Tabulates the items for wildcard mode into a new table; btnUpdateWildcard_Click later
    /// searches this same table by option name.
    /// </summary>
    private void PopulateWildcards(IEnumerable<StyleItem> values)
    {
      dtWildcards = values.Tabulate(EditorMode.Wildcards);

      dgvWildcards.DataSource = dtWildcards;
      dgvWildcards.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(dgvWildcards);
      SetupForm(EditorMode.Wildcards);
    }

    /// <summary>
    /// Tabulates the items for sub/superscript mode and binds them to their grid, then reapplies
    /// that mode's setup.
    /// </summary>
    private void PopulateSubSuper(IEnumerable<StyleItem> values)
    {
      dtSubSuper = values.Tabulate(EditorMode.SubSuper);

      DGSubSuper.DataSource = dtSubSuper;
      DGSubSuper.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(DGSubSuper);
      SetupForm(EditorMode.SubSuper);
    }

    /// <summary>
    /// Tabulates the items for link-field mode and binds them to their grid, then reapplies that
    /// mode's setup.
    /// </summary>
    private void PopulateLinkField(IEnumerable<StyleItem> values)
    {
      dtLinkField = values.Tabulate(EditorMode.LinkField);

      dgvLinkField.DataSource = dtLinkField;
      dgvLinkField.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(dgvLinkField);
      SetupForm(EditorMode.LinkField);
    }

    /// <summary>
    /// Tabulates the items for first-eleven mode and binds them to their grid, then reapplies that
    /// mode's setup.
    /// </summary>
    private void PopulateFirstEleven(IEnumerable<StyleItem> values)
    {
      dtFirstEleven = values.Tabulate(EditorMode.FirstEleven);

      DGFirstEleven.DataSource = dtFirstEleven;
      DGFirstEleven.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(DGFirstEleven);
      SetupForm(EditorMode.FirstEleven);
    }

    /// <summary>
    /// Tabulates the items for sounds-like mode; its grid is filled here, while its option controls
    /// are filled by the dash-format loader.
    /// </summary>
    private void PopulateSoundsLike(IEnumerable<StyleItem> values)
    {
      dtSoundsLike = values.Tabulate(EditorMode.SoundsLike);

      DGSoundsLike.DataSource = dtSoundsLike;
      DGSoundsLike.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      DecorateGridView(DGSoundsLike);
      SetupForm(EditorMode.SoundsLike);
    }

    /// <summary>
    /// Each row's option name chooses the control that shows its value and the snapshot field that
    /// keeps it. Rows whose option name matches no case are skipped.
    /// </summary>
    private void PopulateDashWordSpaceNumbers(IEnumerable<StyleItem> values)
    {
      dtDashFormat = values.Tabulate(EditorMode.DashFormat);

      foreach (DataRow row in dtDashFormat.Rows)
      {
        string itemID = row[TableColumnKeys.ColumnKey_ItemID].ToString();
        string itemOptionName = row[TableColumnKeys.ColumnKey_OptionName].ToString();
        string itemValue = row[TableColumnKeys.ColumnKey_ItemValue].ToString();
        // Both strings come from the same cell: one feeds the control and the other is copied into
        // the snapshot field.
        string origItemValue = row[TableColumnKeys.ColumnKey_ItemValue].ToString();
        switch (itemOptionName)
        {
          case Definition.OptionNames.SoundsLikeRule:
            txtRuleSoundsLike.Text = itemValue;
            strCurSoundsLikeRule = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.SoundsLikeMinimumWordLength:
            txtMinimumWordLengthSoundsLike.Text = itemValue;
            strCurSoundsLikeMinimumWordLength = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.SoundsLikeIgnore:
            txtIgnoreSoundsLike.Text = itemValue;
            strCurSoundsLikeIgnore = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.SoundsLikeSpellingMethod:
            // Convert.ToBoolean accepts "True" or "False" in any case; empty or other text throws
            // FormatException.
            bool useSpellingMethod = System.Convert.ToBoolean(itemValue);
            cbxSoundsLikeUseSpellingMethod.Checked = useSpellingMethod;
            strCurSoundsLikeSpellingMethod = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.SoundsLikeElement:
            txtElementSoundsLike.Text = itemValue;
            strCurSoundsLikeElement = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.WordSpace:
            txtWordSpaceNumbersDash.Text = itemValue;
            strCurDashWordSpace = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashMinimumSpaces:
            txtNoLessThanSpaces.Text = itemValue;
            strCurDashMinimumSpaces = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashMinNumbers:
            // An empty value shows 0. Text that is not a number throws FormatException, and a
            // number outside the control's Minimum..Maximum throws ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(itemValue))
              numWordSpaceNumbersMinNumberNo.Value = (decimal)System.Convert.ToInt32(itemValue);
            else
              numWordSpaceNumbersMinNumberNo.Value = decimal.Zero;

            strCurDashMinimumNumbers = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashStartNumberWords:
            bool boolValue = System.Convert.ToBoolean(itemValue);
            cbxDashWordsStartingWithNumber.Checked = boolValue;
            strCurDashCheckWordsStartingWithNumbers = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashOption:
            bool optionValue = System.Convert.ToBoolean(itemValue);
            cbxDashOption.Checked = optionValue;
            strCurDashOption = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashMaxNumbers:
            // An empty value shows 4, while the snapshot keeps the empty text, so the control and
            // the snapshot can differ.
            if (!string.IsNullOrEmpty(itemValue))
              numWordSpaceNumbersMaxNumberNo.Value = (decimal)System.Convert.ToInt32(itemValue);
            else
              numWordSpaceNumbersMaxNumberNo.Value = 4m;

            strCurDashMaximumNumbers = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashMinSpaceNo:
            if (!string.IsNullOrEmpty(itemValue))
              numWordSpaceNumbersMinSpaceNo.Value = (decimal)System.Convert.ToInt32(itemValue);
            else
              numWordSpaceNumbersMinSpaceNo.Value = decimal.Zero;

            strCurDashMinimumSpaceNo = string.Copy(origItemValue);
            break;
          case Definition.OptionNames.DashMaxSpaceNo:
            // An empty value shows 1 here, unlike the minimum fields, which fall back to 0.
            if (string.IsNullOrEmpty(itemValue))
              numWordSpaceNumbersMaxSpaceNo.Value = decimal.One;
            else
              numWordSpaceNumbersMaxSpaceNo.Value = (decimal)System.Convert.ToInt32(itemValue);

            strCurDashMaximumSpaceNo = string.Copy(origItemValue);
            break;
        }
      }

      // Form setup runs once, after every row has been copied into the controls.
      SetupForm(EditorMode.DashFormat);
    }

    /// <summary>
    /// Sets the window title and shows the "auto save enabled" tooltip
    /// if the user has the appropriate preference.
    /// </summary>
    /// <param name="control"></param>
    private void SetWindowName(Control control)
    {
      // Built from DialogTitle, so repeated calls set the same title instead of adding another "
      // -" each time.
      string title = DialogTitle + " -";
      this.Text = title;

      // With the notification preference off, only the title changes.
      if (!Preferences.ShowAutosaveNotification)
      {
        return;
      }

      var tt = new ToolTip();
      tt.ToolTipTitle = tempToast.Title[7];
      tt.UseFading = true;
      tt.UseAnimation = true;
      tt.IsBalloon = true;
      // The balloon appears 15 pixels in from the control's right edge and 70 pixels above it, and
      // stays for 8000 ms.
      tt.Show(tempToast.ToolTipMessage[7], control, control.Width - 15, -70, 8000);
      tempToast.Show[7] = true;

      // The flag was just set to true, so the preference becomes false and the notification is
      // shown only once.
      Preferences.ShowAutosaveNotification = !tempToast.Show[7];
    }

    /// <summary>
    /// Nothing is added unless VerifyEntry accepts the input; AddSelectedItem is then run through
    /// CursorWait.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      if (VerifyEntry(sender))
      {
        this.CursorWait(AddSelectedItem);
      }
    }

    /// <summary>
    /// Finds the first wildcard row whose option name equals the selected edit-table item's name,
    /// ignoring case, so "Foo" matches "foo". If no row matches, nothing is updated. The edit-table
    /// selection must be an EditTableItem.
    /// </summary>
    private void btnUpdateWildcard_Click(object sender, EventArgs e)
    {
      if (!VerifyEntry(sender))
      {
        return;
      }

      if (!string.IsNullOrWhiteSpace(cmbCheckType.Text))
      {
        DataRow selectedRow = null;
        var editTableItem = cmbEditTable.SelectedItem as EditTableItem;
        var formatting = GetSelectedFormatting();
        foreach (DataRow row in dtWildcards.Rows)
        {
          if (row[TableColumnKeys.ColumnKey_OptionName].ToString().ToLower() == editTableItem.GetName().ToLower())
          {
            selectedRow = row;
            break;
          }
        }

        if (selectedRow != null)
        {
          // The row and formatting are found before CursorWait and captured by the lambda.
          this.CursorWait(() => UpdateWildcardRow(selectedRow, editTableItem, formatting));
        }
      }
    }

    /// <summary>
    /// The button text chooses the action: "Update" edits the selected row with the current
    /// formatting, and any other text runs ApplySubSuperAction.
    /// </summary>
    private void btnSubSuperAction_Click(object sender, EventArgs e)
    {
      if (!VerifyEntry(sender))
      {
        return;
      }

      if (btnSubSuperAction.Text == "Update")
      {
        var selectedRow = GetSelectedRow();
        var formatting = GetSelectedFormatting();
        this.CursorWait(() => UpdateSubSuperItem(selectedRow, formatting));
      }
      else
      {
        this.CursorWait(ApplySubSuperAction);
      }
    }

    /// <summary>
    /// The selected check id and the formatting's preference key are cast to their enum types
    /// before the call. The presenter returns an Either, and Match sends a definition to
    /// OnItalicOptionAdded or a Failure to OnItalicOptionFailed.
    /// </summary>
    private void AddItalicize()
    {
      CheckId checkId = (CheckId) GetSelectedCheckId(string.Empty);
      var formatting = GetSelectedFormatting();
      presenter.AddItalicOption(checkId, txtFind.Text, (CheckPreferenceTypeKey) formatting.GetPreferenceKey())
        .Match(definition => OnItalicOptionAdded(definition, formatting),
          failure => OnItalicOptionFailed(failure));
    }

    /// <summary>
    /// Same flow as AddItalicize, but through the presenter's prefix option, with the prefix
    /// success and failure handlers.
    /// </summary>
    private void AddPrefix()
    {
      CheckId checkId = (CheckId) GetSelectedCheckId(string.Empty);
      var formatting = GetSelectedFormatting();
      presenter.AddPrefixOption(checkId, txtFind.Text, (CheckPreferenceTypeKey) formatting.GetPreferenceKey())
        .Match(definition => OnPrefixOptionAdded(definition, formatting),
          failure => OnPrefixOptionFailed(failure));
    }

    /// <summary>
    /// Needs a check type. Never-find mode passes only the find text, while other modes also pass
    /// the replace text. The case-sensitive value is sent even when that check box is hidden.
    /// </summary>
    private void AddFindItem()
    {
      if (!string.IsNullOrWhiteSpace(cmbCheckType.Text))
      {
        CheckId checkId = (CheckId) GetSelectedCheckId(string.Empty);
        Either<Failure, StyleDefinition> result;
        if (_eEditorMode == EditorMode.NeverFind)
        {
          result = presenter.AddNeverFindItem(checkId, txtFind.Text, cbxCaseSensitive.Checked);
        }
        else
        {
          result = presenter.AddAlwaysFindItem(checkId, txtFind.Text, txtReplaceWith.Text, cbxCaseSensitive.Checked);
        }

        result.Match(definition => OnFindItemAdded(definition), failure => OnFindItemFailed(failure));
      }
    }

    /// <summary>
    /// The check type must not be blank, but only the find and replace text reach the presenter; no
    /// check id is passed.
    /// </summary>
    private void AddWildcard()
    {
      if (!string.IsNullOrWhiteSpace(cmbCheckType.Text))
      {
        presenter.AddWildcard(txtFind.Text, txtReplaceWith.Text)
          .Match(definition => OnWildcardAdded(definition), failure => OnWildcardFailed(failure));
      }
    }

    /// <summary>
    /// Same flow as AddItalicize, but through the presenter's sub/superscript option, with its own
    /// success and failure handlers.
    /// </summary>
    private void AddSubSuper()
    {
      CheckId checkId = (CheckId) GetSelectedCheckId(string.Empty);
      var formatting = GetSelectedFormatting();
      presenter.AddSubSuperscriptOption(checkId, txtFind.Text, (CheckPreferenceTypeKey) formatting.GetPreferenceKey())
        .Match(definition => OnSubSuperOptionAdded(definition, formatting),
          failure => OnSubSuperOptionFailed(failure));
    }
  }
}
