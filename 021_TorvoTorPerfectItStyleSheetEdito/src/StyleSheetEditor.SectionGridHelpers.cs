// Written new: members of the style sheet editor that its pieces call and the first commit does not hold.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using TorvoTor.Controls;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.Core;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using LanguageExt;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using EditorMode = TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode;

    public partial class StyleSheetEditor : Form
    {
        #region Controls of the generation in StyleSheetEditor.ClickHandlers.cs

        /// <summary>
        /// Controls and tables of the checks section, read by the helpers below. The handlers that
        /// use them dereference them without a null test, so each must hold its control before that
        /// handler runs.
        /// </summary>
        private System.Windows.Forms.CheckBox autoSaveCheckBox;
        private System.Windows.Forms.CheckBox checkFootnotesBox;
        private System.Windows.Forms.CheckBox ignoreItalicsBox;
        private System.Windows.Forms.CheckBox checkSectionsNoProofingBox;
        private System.Windows.Forms.CheckBox ignoreLinksCheckBox;
        private System.Windows.Forms.CheckBox ignoreCodeCheckBox;
        private System.Windows.Forms.CheckBox ignoreSmartDoubleCheckBox;
        private System.Windows.Forms.CheckBox caseSensitiveCheckBox;
        private System.Windows.Forms.CheckBox guillemetBox;
        private System.Windows.Forms.CheckBox exportCheckBox;
        private System.Windows.Forms.CheckBox ignoreTableBoxFigureTitlesCheckBox;
        private System.Windows.Forms.CheckBox featureCheckBox;
        /// <summary>
        /// ReplaceStyleContext.Save reads this box's Checked state at the moment it saves, as the
        /// case-sensitive flag of the always-find rule.
        /// </summary>
        private System.Windows.Forms.CheckBox alwaysFindOptionCheckBox;
        private TextBox pathTextBox;
        private TextBox aboutCopyrightBox;
        /// <summary>
        /// searchTextBox and replaceTextBox supply the find and replace texts that VerifyEntry
        /// checks before an entry is accepted.
        /// </summary>
        private TextBox searchTextBox;
        private TextBox replaceTextBox;
        private System.Windows.Forms.Label aboutNoteLabel;
        /// <summary>
        /// GridOfMode returns this grid for the checks-to-include section.
        /// </summary>
        private DataGridView checksToIncludeGrid;
        private DataGridView checkGrid;
        private DataGridView superscriptsGrid;
        private Button applyButton;
        private Button addButton;
        private Button editPreferenceButton;
        private Button editNeverFindButton;
        private Button prefixesActionButton;
        private ComboBox alwaysFindCheckComboBox;
        private ComboBox prefixComboBox;
        private ComboBox checkComboBox;
        private ComboBox descriptionComboBox;
        private ComboBox advancedComboBox;
        private DataTable checksToIncludeTable;
        private DataTable neverFindTable;

        #endregion

        #region Controls of the generation in StyleSheetEditor.FillSections.cs

        private ComboBox comboBoxShowTrinaryStylePreferences;
        /// <summary>
        /// Each of these three drop-downs has a SelectedIndexChanged handler below that copies its
        /// selected item into SelectedDataColumn.
        /// </summary>
        private ComboBox comboBoxAlwaysFindChecks;
        private ComboBox comboBoxNeverFind;
        private ComboBox comboBoxWildcard;
        private ComboBox cmbChecksList;
        private ComboBox cmbChecksList2;
        private System.Windows.Forms.Label labelStyleName;
        private System.Windows.Forms.Label labelStyleUpgradeNotice;
        private System.Windows.Forms.Label labelCaseSensitive;
        private TextBox textBoxStyleDescription;
        private TextBox textBoxToFind;
        private TextBox textBoxReplace;
        private TextBox textBoxNeverFindText;
        private TextBox textBoxFindText;
        private TextBox textBoxReplaceText;
        private TextBox tbIgnoreText;
        private PictureBox pictureBoxDelete;
        private PictureBox pictureBoxAbout;
        private Panel panelStyleUpgrade;
        /// <summary>
        /// GridOfMode maps editor modes to these seven grids and to checksToIncludeGrid.
        /// </summary>
        private DataGridView dataGridViewFind;
        private DataGridView dataGridViewNeverFind;
        private DataGridView dataGridViewWildcardsMain;
        private DataGridView dataGridViewStyleConfig;
        private DataGridView dataGridViewStylePrefixes;
        private DataGridView dataGridViewStyleItalics;
        private DataGridView dataGridViewStyleSuperScripts;
        /// <summary>
        /// The handlers below named after these tables each take the changed row from
        /// DataColumnChangeEventArgs and save that whole row.
        /// </summary>
        private DataTable dtToFindReplace;
        private DataTable dtExcludedWordcsTable;
        private DataTable dtWildcardFindReplaceTable;
        private DataTable dtStyleConfig;
        private DataTable dtStyleSettingsPrefixesTable;
        private DataTable dtStyleSettingsItalicTable;
        private DataTable dtStyleSettingsSupersciptTable;
        private DataTable dtStyleFineTuningSettingsTable;
        private System.Windows.Forms.CheckBox checkBoxCaseSensitive;
        private System.Windows.Forms.CheckBox checkBoxBlankLine;
        private System.Windows.Forms.CheckBox checkBoxStraightSingleQuote;
        private System.Windows.Forms.CheckBox checkBoxFineTuningOption;
        private System.Windows.Forms.CheckBox bIgnoreReferences;
        private System.Windows.Forms.CheckBox cbIgnoreFootnotes;
        private System.Windows.Forms.CheckBox cbIgnoreItalics;
        private System.Windows.Forms.CheckBox cbIgnoreSpellingNoCheck;
        private System.Windows.Forms.CheckBox bStraightDouble;
        private System.Windows.Forms.CheckBox bStraightSingle;
        private System.Windows.Forms.CheckBox bSmartDouble;
        private System.Windows.Forms.CheckBox bSmartSingle;
        private System.Windows.Forms.CheckBox cbNeverSubstituteGuillemets;
        private System.Windows.Forms.CheckBox cbIgnoreTables;
        private System.Windows.Forms.CheckBox cbIgnoreTablesBoxAndFigureTitles;
        private System.Windows.Forms.CheckBox cbIgnoreAbstracts;
        private Button buttonAdd;
        private Button buttonDelete;
        private Button buttonAddNF;
        private Button buttonDeleteNF;
        private Button buttonAddW;
        private Button buttonDeleteW;
        /// <summary>
        /// Among the members here, only SetEditButtonState changes this button's Enabled state.
        /// </summary>
        private Button buttonEdit;
        private NumericUpDown numericMaxBlankLine;
        private NumericUpDown numericStartSpaces;
        private NumericUpDown numericShortPara;
        private NumericUpDown numericMaxEmptyParagraph;
        private NumericUpDown numericStraightDoubleQuotes;
        private NumericUpDown numericStyleRuns;
        private NumericUpDown numericFineTuningCount;
        private NumericUpDown numericFineTuningLimit;
        private NumericUpDown numericFineTuningThreshold;
        private NumericUpDown numericFineTuningMinimum;

        // The descriptions of the fine-tuning rows, kept as they were loaded.
        private string staticTextMaxBlankLine;
        private string staticTextStartSpaces;
        private string staticTextShortPara;
        private string staticTextBlankLine;
        private string staticTextMaxEmptyParagraph;
        private string staticTextStraightSingleQuote;
        private string staticTextStraightDoubleQuotes;
        private string staticTextStyleRuns;
        private string staticTextFineTuningCount;
        private string staticTextFineTuningOption;
        private string staticTextFineTuningLimit;
        private string staticTextFineTuningThreshold;
        private string staticTextFineTuningMinimum;

        #endregion

        #region Rule descriptions of the fine-tuning rows and grid column names

        /// <summary>
        /// There is one description per fine-tuning row, thirteen in all, the same count as the
        /// staticText fields above.
        /// </summary>
        private const string MaximumNumberOfBlankLinesRuleDescription = "Maximum number of blank lines";
        private const string MaximumNumberOfStartingSpacesRuleDescription = "Maximum number of starting spaces";
        private const string MaximumNumberOfSuccessiveShortParaRuleDescription = "Maximum number of successive short para";
        private const string MaximumCharCountForShortParasRuleDescription = "Maximum char count for short paras";
        private const string MaximumNumberOfEmptyParagraphsDescription = "Maximum number of empty paragraphs";
        private const string StraightSingleQuoteRemainingDescription = "Straight single quote remaining";
        private const string StraightDoubleQuotesDescription = "Straight double quotes";
        private const string MaximumNumberOfSuccessiveParagraphsWithTheSameFormattingDescription = "Maximum number of successive paragraphs with the same formatting";
        private const string FineTuningCountDescription = "Fine tuning count";
        private const string FineTuningOptionDescription = "Fine tuning option";
        private const string FineTuningLimitDescription = "Fine tuning limit";
        private const string FineTuningThresholdDescription = "Fine tuning threshold";
        private const string FineTuningMinimumDescription = "Fine tuning minimum";

        // The column of the editor's tables that holds the check's display name.
        private const string CheckTypeColumnName = "TestName";
        /// <summary>
        /// This has the same text as CheckTypeColumnName, so both constants address one column. The
        /// row handlers below read the check's display name through CheckTypeColumnName.
        /// </summary>
        private const string StyleTypeColumnName = "TestName";

        #endregion

        /// <summary>
        /// The features the licence gives, under the names the older pieces of the form use.
        /// </summary>
        private IFeaturesService PerfectItLicence => featuresService;

        /// <summary>
        /// PerfectItLicence, features and featuresService are one instance, so a licence test
        /// through any of the three gives the same answer.
        /// </summary>
        private IFeaturesService features => featuresService;

        /// <summary>
        /// The item of the checks drop-down that was selected when a section was filled.
        /// </summary>
        private object SelectedDataColumn { get; set; }

        /// <summary>
        /// Checks the entry about to be saved (the check, the find and replace texts) with
        /// StyleSheetEditorValidationHelper.CheckTextEntry; a failure is shown and the entry refused.
        /// </summary>
        private bool VerifyEntry(object sender)
        {
            // A fresh checker is made on each call, so a result from an earlier entry never
            // carries over. Owner is set before the check runs.
            var checker = new ValidationChecker();
            checker.Owner = this;
            // Text here is the form's own Text property. Match sends a success to MarkValid and a
            // failure to ShowFailure, both on the same checker.
            StyleSheetEditorValidationHelper.CheckTextEntry(
                    StyleSheetEditMode,
                    checker.ParseCheckName,
                    Text,
                    currentCheckName,
                    searchTextBox.Text,
                    replaceTextBox.Text,
                    string.Empty)
                .Match(checker.MarkValid, checker.ShowFailure);
            // This is read only after Match has run, so it reflects the outcome of this entry
            // alone.
            return checker.IsValid;
        }

        /// <summary>
        /// The preference chosen in the check option drop-down.
        /// </summary>
        private CustomComboBoxItemInt CheckWhatIsSelected() => checkOptionDropdown.SelectedItem as CustomComboBoxItemInt;

        /// <summary>
        /// This returns the selected row of prefixesGrid. It is a single row wherever
        /// SetSelectedRowStyle has been applied to that grid.
        /// </summary>
        private DataGridViewRow SelectedCustomCheckRow() => prefixesGrid.SelectedRow();

        /// <summary>
        /// This forwards the arguments unchanged and in the same order.
        /// </summary>
        private void ApplyChecksFilter(DataGridView grid, string input, string filterUsingColumn) => FilterChecksUsingInput(grid, input, filterUsingColumn);

        /// <summary>
        /// A check's include preference changed in the checks-to-include table (StyleSheetEditorQuery's
        /// rows: TestNumber, TestSelected as the preference's text) is saved to the style.
        /// </summary>
        private void def_StyleValueChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The row is the one whose column changed. Every column change calls this, so editing
            // several columns saves the row once per column.
            var row = e.Row;
            // TestNumber's text is converted to a CheckId. An id that CheckTypes does not know
            // gives CheckType.Empty, and the lookup below then searches that type's preference
            // list.
            var checkType = CheckTypes.GetById((CheckId)row["TestNumber"].ToString()).IfNone(CheckType.Empty);
            // The preference is matched by exact, case-sensitive equality of its text with
            // TestSelected. With no match, the IfSome body is skipped, nothing is saved and the
            // changed flag stays as it was.
            checkType.IncludeCheckPreferences.Find(p => p.Value.Value == row["TestSelected"].ToString())
                .IfSome(preference =>
                {
                    // The save runs under CursorWait, with the row's unique id and the WordComment
                    // column as the style instructions. The changed flag is set only after the
                    // save returns.
                    this.CursorWait(() => SaveChecksToIncludeFineTuning(checkType.Id, preference, row.UniqueId(), StyleInstructions.New(row["WordComment"].ToString())));
                    SetChecksToIncludeChanged(true);
                });
        }

        private void ChangeIgnoreCheckItemColour(CustomStyleReturnState returnState) => SetComponentData(returnState);

        private void InvalidSearchString(Failure failure) => DisplayError(failure);

        /// <summary>
        /// CurrentStyle takes the style id carried by the return state.
        /// </summary>
        private void SelectedColouringStyleId(CustomStyleReturnState styleState)
        {
            CurrentStyle = styleState.GetStyleId();
        }

        private void SetEditButtonState(bool enabled)
        {
            buttonEdit.Enabled = enabled;
        }

        /// <summary>
        /// Rows are selected whole, one at a time.
        /// </summary>
        private void SetSelectedRowStyle(DataGridView grid)
        {
            // Full-row, single selection means a lookup of the selected row sees at most one row.
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
        }

        private void ConfigureGridCommonProperties(DataGridView grid)
        {
            // Removing the new-row line keeps row loops, such as the one in
            // SetSelectedCheckOnDropDown, from visiting an empty placeholder row.
            grid.AllowUserToAddRows = false;
            SetSelectedRowStyle(grid);
        }

        /// <summary>
        /// The grid the section of the given mode shows its table in; fine tuning has none.
        /// </summary>
        private DataGridView GridOfMode(EditorMode editorMode)
        {
            // Any mode not listed, fine tuning included, returns null. Callers must test for null,
            // as SetColumnHeaderName and RemoveEditableViewsOfProAndBasicVersion do.
            switch (editorMode)
            {
                case EditorMode.styleFindReplace:
                    return dataGridViewFind;
                case EditorMode.styleExcludeWords:
                    return dataGridViewNeverFind;
                case EditorMode.styleWildcards:
                    return dataGridViewWildcardsMain;
                case EditorMode.styleSettings:
                    return dataGridViewStyleConfig;
                case EditorMode.stylePrefixes:
                    return dataGridViewStylePrefixes;
                case EditorMode.styleItalics:
                    return dataGridViewStyleItalics;
                case EditorMode.styleSuperscripts:
                    return dataGridViewStyleSuperScripts;
                case EditorMode.styleChecksToInclude:
                    return checksToIncludeGrid;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Heads the check-name column of the section's grid.
        /// </summary>
        private void SetColumnHeaderName(EditorMode editorMode)
        {
            // The ?. covers a null grid. A grid without a TestName column gives a null column from
            // the name indexer, and the header is then left as it is.
            var column = GridOfMode(editorMode)?.Columns[CheckTypeColumnName];

            if (column != null)
            {
                column.HeaderText = "Check Name";
            }
        }

        private void ConfigureCheckDisplayNameGridColumn(EditorMode editorMode) => SetColumnHeaderName(editorMode);

        /// <summary>
        /// Selects the first row whose value in the given column is the search text; with no such
        /// row the selection is left alone.
        /// </summary>
        private void SetSelectedCheckOnDropDown(DataGridView grid, string searchText, string columnName)
        {
            // Returning early matters here: Cells with an unknown column name throws, and an empty
            // search text would otherwise be compared against every row.
            if (string.IsNullOrEmpty(searchText) || !grid.Columns.Contains(columnName))
            {
                return;
            }

            foreach (DataGridViewRow row in grid.Rows)
            {
                // The comparison is ordinal and ignores case: a search text of 'Spelling' matches
                // a cell holding 'spelling'. A null cell value becomes null and never matches a
                // non-empty text.
                if (string.Equals(row.Cells[columnName].Value?.ToString(), searchText, StringComparison.OrdinalIgnoreCase))
                {
                    // Only the first match is selected. Setting CurrentCell also moves the grid's
                    // current row to it, and the return stops any later duplicate from being
                    // considered.
                    row.Selected = true;
                    grid.CurrentCell = row.Cells[columnName];
                    return;
                }
            }
        }

        /// <summary>
        /// Without the licence feature to customise styles, the rule columns of the section's grid
        /// are read-only.
        /// </summary>
        private void RemoveEditableViewsOfProAndBasicVersion(EditorMode editorMode)
        {
            var grid = GridOfMode(editorMode);

            if (grid != null)
            {
                // ReadOnly is set on the whole grid, and is true unless every bit of
                // FeatureFlags.Checks is present. For example, when AvailableFeatures lacks those
                // bits, the masked value differs from Checks and the grid becomes read-only.
                grid.ReadOnly = (featuresService.AvailableFeatures & FeatureFlags.Checks) != FeatureFlags.Checks;
            }
        }

        private void StyleSheetEditor_cmbChecksList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three handlers write the one SelectedDataColumn property, so it holds the item
            // of whichever drop-down changed last. That drop-down's text then goes to
            // ToggleSelectAllAndSelectNone.
            SelectedDataColumn = comboBoxAlwaysFindChecks.SelectedItem;
            ToggleSelectAllAndSelectNone(comboBoxAlwaysFindChecks.Text);
        }

        private void StyleSheetEditor_cmbChecksListNF_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedDataColumn = comboBoxNeverFind.SelectedItem;
            ToggleSelectAllAndSelectNone(comboBoxNeverFind.Text);
        }

        private void StyleSheetEditor_cmbChecksListW_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedDataColumn = comboBoxWildcard.SelectedItem;
            ToggleSelectAllAndSelectNone(comboBoxWildcard.Text);
        }

        #region Saves of the rows edited in the grids of StyleSheetEditor.FillSections.cs

        private void ValidationHelper_dtToFindReplace_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The whole always-find rule is rebuilt from the changed row and saved with no choice
            // group.
            var row = e.Row;
            // The check is found by its display name. An unknown name falls back to
            // CheckType.Empty's id rather than failing.
            var checkId = CheckTypes.GetByDisplayName(row[CheckTypeColumnName].ToString()).IfNone(CheckType.Empty).Id;
            var uniqueId = row.UniqueId();
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            var replaceTerm = ReplaceTerm.New(row.ReplaceWith().ToString());
            // Convert.ToBoolean takes a bool or text such as 'True' or 'false'; a null value gives
            // false.
            var caseSensitive = Convert.ToBoolean(row.CaseSensitive());
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            // CursorWait wraps the save, so the wait cursor shows while it runs.
            this.CursorWait(() => SaveAlwaysFindStyle(checkId, searchTerm, replaceTerm, caseSensitive, uniqueId, null, instructions));
        }

        private void ValidationHelper_dtExcludedWordcsTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Never-find rules carry only a search term, so no replace text or instructions are
            // read from the row.
            var row = e.Row;
            var checkId = CheckTypes.GetByDisplayName(row[CheckTypeColumnName].ToString()).IfNone(CheckType.Empty).Id;
            var uniqueId = row.UniqueId();
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            this.CursorWait(() => SaveNeverFindStyle(checkId, searchTerm, uniqueId, null));
        }

        private void ValidationHelper_dtWildcardFindReplaceTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Wildcard rows also carry annotations.
            var row = e.Row;
            var checkId = CheckTypes.GetByDisplayName(row[CheckTypeColumnName].ToString()).IfNone(CheckType.Empty).Id;
            var uniqueId = row.UniqueId();
            var searchTerm = SearchTerm.New(row.SearchFor().ToString());
            var replaceTerm = ReplaceTerm.New(row.ReplaceWith().ToString());
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            var annotations = StyleAnnotations.New(row.StyleAnnotations().ToString());
            // The argument order matches the always-find save, with the annotations added last,
            // after the instructions.
            this.CursorWait(() => SaveWildcardStyle(checkId, searchTerm, replaceTerm, uniqueId, null, instructions, annotations));
        }

        private void ValidationHelper_dtStyleConfig_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            var checkType = CheckTypes.GetByDisplayName(row[CheckTypeColumnName].ToString()).IfNone(CheckType.Empty);
            // The option key is chosen by matching the row's rule description against the options
            // of the check found above.
            var optionKey = CheckOptionTypeExtensions.FromValue(checkType.Options, row.RuleDescription().ToString()).Key;
            // Convert.ToInt32 turns the PreferenceId cell into the key: the text '12' gives 12,
            // and a null value gives 0.
            var preferenceKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            // The final argument is null here, as it is in ApplyRuleChangeContext.Save.
            this.CursorWait(() => SaveSettingsOptions(checkType.Id, optionKey, preferenceKey, uniqueId, instructions, null));
        }

        private void ValidationHelper_dtStyleSettingsPrefixesTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            // The check comes from the editor mode, not from the row, so every prefix row is saved
            // under the one check that WhatCheckIsThis returns for stylePrefixes.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(EditorMode.stylePrefixes, null, string.Empty);
            var preferenceKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            // The preference value is saved as the row's text, next to the numeric key read above
            // it.
            var preferenceValue = row.PreferenceValue().ToString();
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            this.CursorWait(() => SavePrefixesStyle(checkId, preferenceKey, preferenceValue, uniqueId, instructions, null));
        }

        private void ValidationHelper_dtStyleSettingsItalicTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            // As for prefixes, the check is fixed by the styleItalics mode, whatever the row
            // holds.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(EditorMode.styleItalics, null, string.Empty);
            var preferenceKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            var preferenceValue = row.PreferenceValue().ToString();
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            this.CursorWait(() => SaveItalicsStyle(checkId, preferenceKey, preferenceValue, uniqueId, instructions, null));
        }

        private void ValidationHelper_dtStyleSettingsSupersciptTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            var row = e.Row;
            // Superscript rows likewise take their check from the styleSuperscripts mode.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(EditorMode.styleSuperscripts, null, string.Empty);
            var preferenceKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            var preferenceValue = row.PreferenceValue().ToString();
            var uniqueId = row.UniqueId();
            var instructions = StyleInstructions.New(row.StyleInstructions().ToString());
            this.CursorWait(() => SaveSuperscriptOption(checkId, preferenceKey, preferenceValue, uniqueId, instructions, null));
        }

        #endregion

        #region Saves run by the handlers of StyleSheetEditor.ClickHandlers.cs

        /// <summary>
        /// Saves an always-find rule from the edit boxes for the selected row.
        /// </summary>
        private sealed class ReplaceStyleContext
        {
            /// <summary>
            /// The fields are filled first and Save is called afterwards. Editor must be set,
            /// because Save goes through it to the editor's private save method.
            /// </summary>
            public StyleSheetEditor Editor;
            public SearchTerm SearchTerm;
            public ReplaceTerm ReplaceTerm;
            public CheckId CheckId;
            public StyleUniqueId UniqueId;
            public StyleChoiceGroup? ChoiceGroup;
            public StyleInstructions Instructions;

            internal void Save()
            {
                // The case-sensitive flag is read from alwaysFindOptionCheckBox when Save runs,
                // not when the fields were filled, so a change to the box in between is picked up.
                Editor.SaveAlwaysFindStyle(CheckId, SearchTerm, ReplaceTerm, Editor.alwaysFindOptionCheckBox.Checked, UniqueId, ChoiceGroup, Instructions);
            }
        }

        /// <summary>
        /// Saves the preference chosen for a settings rule (the rule picked by its description).
        /// </summary>
        private sealed class ApplyRuleChangeContext
        {
            /// <summary>
            /// Both combo items must be set before Save. Their integer Value fields become the
            /// option key and the preference key.
            /// </summary>
            public StyleSheetEditor Editor;
            public CustomComboBoxItemInt DescriptionItem;
            public CustomComboBoxItemInt PreferenceItem;
            public CheckId CheckId;
            public StyleUniqueId UniqueId;
            public StyleInstructions Instructions;

            internal void Save()
            {
                Editor.SaveSettingsOptions(CheckId, CheckOptionTypeKey.New(DescriptionItem.Value), CheckPreferenceTypeKey.New(PreferenceItem.Value), UniqueId, Instructions, null);
            }
        }

        /// <summary>
        /// Saves the preference chosen for a prefix row.
        /// </summary>
        private sealed class CheckPreferenceSaver
        {
            /// <summary>
            /// ComboItem.Value becomes the preference key, and Label is passed as the preference
            /// value text.
            /// </summary>
            public StyleSheetEditor Editor;
            public CustomComboBoxItemInt ComboItem;
            public CheckId CheckId;
            public StyleUniqueId UniqueId;
            public StyleInstructions Instructions;
            public string Label;

            internal void Save()
            {
                Editor.SavePrefixesStyle(CheckId, CheckPreferenceTypeKey.New(ComboItem.Value), Label, UniqueId, Instructions, null);
            }
        }

        /// <summary>
        /// Saves the preference chosen for a check to include.
        /// </summary>
        private sealed class CheckPreferenceWriter
        {
            /// <summary>
            /// The method here is Write, not Save. The check id comes from CheckType, so CheckType
            /// must be set before Write runs.
            /// </summary>
            public StyleSheetEditor Editor;
            public StyleUniqueId UniqueId;
            public CheckType CheckType;
            public StyleInstructions Instructions;
            public CheckPreferenceType PreferenceType;

            internal void Write()
            {
                Editor.SaveChecksToIncludeFineTuning(CheckType.Id, PreferenceType, UniqueId, Instructions);
            }
        }

        #endregion
    }
}
