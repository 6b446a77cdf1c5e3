/*
 * Fills the style sheet editor form's sections from view models and style data: the check
 * dropdowns, the find/replace, never-find and wildcard rule grids, the style setting grids, the
 * fine-tuning controls and the global ignore options. Each Fill*Section method stores its view
 * model in a form property and runs the dropdown work with the dropdown's SelectedIndexChanged
 * handler detached. It then copies the view model values into the controls, builds a fresh
 * DataTable from the rules, binds it to the grid, subscribes the table's ColumnChanged handler and
 * finally runs the caller's callback. The Refresh* methods repeat only the view model, dropdown
 * and control steps, so the bound table and its subscription stay in place. The dt* table fields,
 * SelectedDataColumn and StyleDetailsModel are form state shared with other members of the partial
 * class.
 */
using TorvoTor.Controls;
using TorvoTor.Logging;
// using TorvoTor.PerfectIt.ChangeCapture.Display; (no such namespace in this tree, and nothing here uses it)
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
// using TorvoTor.PerfectIt.Remote.Clients; (no such namespace in this tree, and nothing here uses it)
// using TorvoTor.PerfectIt.Resources; (no such namespace in this tree, and nothing here uses it)
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Validation;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Models;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels.Validation;
using TorvoTor.PerfectIt.StyleSheetEditor.Views;
using TorvoTor.PerfectIt.StyleSheetEditor.Widgets;
using TorvoTor.Utilities;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using static TorvoTor.PerfectIt.StyleSheetEditor.Helpers.StyleSheetEditorValidationHelper;
using Action = System.Action;
// using ILogger = TorvoTor.Logging.ILogger; (no such type in this tree, and nothing here uses it)

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        #region Private Methods

        /// <summary>
        /// Picks the preference list for the trinary combo box. A given check type supplies its own
        /// IncludeCheckPreferences, and None falls back to the default
        /// CheckToIncludeTrinaryStylePreferences set. The box is cleared first, so repeated calls
        /// replace the items instead of adding to them.
        /// </summary>
        private void SetShowTrinaryStylePreferences(Option<CheckType> checkType)
        {
            var configuration = checkType.Match(x => x.IncludeCheckPreferences, () => CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences);

            comboBoxShowTrinaryStylePreferences.Items.Clear();
            // Each preference becomes one custom combo item, and the items keep the order of the
            // configuration sequence.
            configuration.Map(y => y.ToCustomComboBoxItemInt())
                .ToList()
                .ForEach(y => comboBoxShowTrinaryStylePreferences.Items.Add(y));
        }

        /// <summary>
        /// Rebuilds a check dropdown when one is given and the mode is outside the three modes
        /// named in the guard. A null dropdown leaves everything unchanged. The optional name is
        /// matched against the display strings added here, so it must equal a check's DisplayName
        /// text exactly to be selected.
        /// </summary>
        public void FillChecksListDropDown(ComboBox dropDownOfTests, EditorMode editorMode, string nameOfSelectedCheck = "")
        {
            var currentEditMode = editorMode;

            if (dropDownOfTests != null && currentEditMode != EditorMode.styleFindReplace
                                        && currentEditMode != EditorMode.styleExcludeWords
                                        && currentEditMode != EditorMode.styleWildcards)
            {
                // Clearing the items also clears the current selection, so a stale check name
                // cannot stay selected once the list is rebuilt.
                dropDownOfTests.Items.Clear();

                IEnumerable<CheckType> checks = PerfectItLicence.Features.Checks;
                // Checks not available in this mode are never offered. The order follows the licence's
                // feature list, and only the checks-to-include mode sorts by display name.
                var filteredChecks = checks.Where(x => x.IsAvailableInEditorMode(currentEditMode));

                if (currentEditMode == EditorMode.styleChecksToInclude)
                {
                    // OrderBy is a stable sort, so checks with equal display names keep their
                    // licence order relative to each other.
                    filteredChecks = filteredChecks.OrderBy(m => m.DisplayName);
                }

                // The query is materialised once into an array, so the availability filter and the
                // sort run a single time before AddRange.
                var checkDisplayNames = filteredChecks.Select(x => x.DisplayName.ToString()).ToArray();

                dropDownOfTests.Items.AddRange(checkDisplayNames);

                // Need to include All Checks option for all drop downs
                if (currentEditMode != EditorMode.styleChecksToInclude || currentEditMode != EditorMode.styleWildcards)
                {
                    dropDownOfTests.Items.Add(AllChecksText);
                }

                if (!string.IsNullOrWhiteSpace(nameOfSelectedCheck))
                {
                    // Selection is by display string. An empty or whitespace name skips this step
                    // and leaves the dropdown with no selection after the clear above.
                    dropDownOfTests.SelectedItem = nameOfSelectedCheck;
                }
            }
        }

        /// <summary>
        /// Subscribes a ColumnChanged handler on a table and ignores a null table. Each call adds
        /// one more subscription, so calling it twice on the same table would run the handler twice
        /// per edit. The Fill methods avoid this by building a new table just before they call it.
        /// </summary>
        private void AddDataColumnChange(DataTable dataTable, DataColumnChangeEventHandler action)
        {
            if (dataTable != null)
            {
                dataTable.ColumnChanged += action;
            }
        }

        /// <summary>
        /// Shows the details of the chosen style and then turns editing off. The style details are
        /// built only when the upgrade check succeeds, using the upgrade status that check returns.
        /// The edit button is disabled whatever the outcome.
        /// </summary>
        private void EnableStyleCtrlsBasedOnStyleSupportForView(StyleId styleId)
        {
            // Checks whether the style can be upgraded and, only on success, builds the style
            // details of the style and its parent with that upgrade status.
            var result = BuiltInStyleUpgraderService.CanUpgradeStyle(styleService, styleId)
                .Bind(upgradeStatus => new StyleDetailsLoader { Owner = this, StyleId = styleId }.GetStyleDetails(upgradeStatus));

            // On failure the empty branch discards the error, so the controls keep whatever style
            // details they showed before.
            result.Match(styleResult => UpdateStyleDetails(styleResult, null), _ => { });

            SetEditButtonState(false);
        }

        /// <summary>
        /// Pushes one loaded style's details into the header controls. The model is stored first
        /// because every line after it reads the StyleDetailsModel property rather than the tuple,
        /// so moving this call lower would display the previous style's values.
        /// </summary>
        private void UpdateStyleDetails((CustomStyleReturnState styleState, StyleDetailsViewModel styleDetails) styleResult, Action action)
        {
            SetStyleDetailsModel(styleResult.styleDetails);
            // The colouring selection is driven by the return state half of the tuple, which the
            // details view model does not carry.
            SelectedColouringStyleId(styleResult.styleState);
            SetDescription(StyleDetailsModel.Logo);
            this.labelStyleName.Text = StyleDetailsModel.Name.ToString();
            this.labelStyleName.Enabled = StyleDetailsModel.CanEditName;
            this.textBoxStyleDescription.Text = StyleDetailsModel.Description.ToString();
            this.pictureBoxDelete.Visible = StyleDetailsModel.ShowRemoveIcon;
            this.labelStyleUpgradeNotice.Text = StyleDetailsModel.StyleUpgradeText;
            // The upgrade panel needs both conditions. For example, a model with
            // ShowStyleUpgradeNotice true stays hidden when the licence lacks the
            // BuiltInStyleUpgrade flag.
            this.panelStyleUpgrade.Visible = StyleDetailsModel.ShowStyleUpgradeNotice && PerfectItLicence.AvailableFeatures.HasFlag(Core.FeatureFlags.BuiltInStyleUpgrade);

            // The callback runs only after every control has been updated, so it sees the new
            // style's values.
            action?.Invoke();
        }

        /// <summary>
        /// Shows the style's logo, or the default about image when the option is None.
        /// </summary>
        private void SetDescription(Option<Bitmap> bitMap)
        {
            // The local function is passed to IfNone as a delegate, so the resource image is
            // loaded only in the None case.
            Bitmap emptyIcon()
            {
                var image = Resources.StyleSheetEditorImages.doc_details_about;
                return image;
            };

            var icon = bitMap.IfNone(emptyIcon);

            this.pictureBoxAbout.Image = icon;

        }
        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Shows the always-find rules. The dropdown work is done first with its change handler
        /// detached, then the edit button is enabled and the text boxes are filled. Next a new
        /// table is built from the rules and bound to the grid, and the row matching searchText is
        /// selected before the callback runs.
        /// </summary>
        private void FillAlwaysFindSection(AlwaysFindViewModel alwaysFindViewModel, string searchText,
            Action action)
        {
            AlwaysFindViewModel = alwaysFindViewModel;
            // The helper detaches the dropdown's SelectedIndexChanged handler while the list
            // changes, so the changes made in code do not fire the user-selection logic.
            ExecuteOnAlwaysFindComponent(comboBoxAlwaysFindChecks, StyleSheetEditor_cmbChecksList_SelectedIndexChanged, (checksDropDown) =>
            {
                FillChecksListDropDown(checksDropDown, EditorMode.styleFindReplace, AlwaysFindViewModel.Type);
                // SelectedDataColumn records the dropdown's selection as it stands after the list
                // work, while the handler is still detached.
                SelectedDataColumn = comboBoxAlwaysFindChecks.SelectedItem;
            });

            SetEditButtonState(true);
            PopulateAlwaysFindSection(AlwaysFindViewModel);

            // A new table is built on every call, so edits held only in the previous table are
            // dropped when the section is refilled.
            dtToFindReplace = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTableFromList(AlwaysFindViewModel.Rules);
            // Clearing DataSource first makes the grid drop its old binding and columns before the
            // new table is attached.
            dataGridViewFind.DataSource = null;
            dataGridViewFind.DataSource = dtToFindReplace;
            dataGridViewFind.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // A section with no rules gets a disabled grid. For example, an empty Rules list gives
            // Rows.Count 0 and Enabled false.
            dataGridViewFind.Enabled = dtToFindReplace.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewFind);
            SetColumnHeaderName(EditorMode.styleFindReplace);
            // The handler is subscribed after the table is built and filled, so loading the rules
            // does not fire validation; only later edits reach it.
            AddDataColumnChange(dtToFindReplace, ValidationHelper_dtToFindReplace_ColumnChanged);

            // Selects the grid row whose check type column matches searchText.
            SetSelectedCheckOnDropDown(dataGridViewFind, searchText, CheckTypeColumnName);

            action?.Invoke();
        }

        /// <summary>
        /// Refreshes the always-find edit fields without touching the grid. The existing table, its
        /// binding and its ColumnChanged subscription stay in place, and the edit button state is
        /// left unchanged.
        /// </summary>
        private void RefreshFindReplaceGrid(AlwaysFindViewModel alwaysFindViewModel, System.Action action)
        {
            AlwaysFindViewModel = alwaysFindViewModel;
            ExecuteOnAlwaysFindComponent(comboBoxAlwaysFindChecks, StyleSheetEditor_cmbChecksList_SelectedIndexChanged, (checksDropDown) =>
            {
                // The parameter and the AlwaysFindViewModel property refer to the same object at
                // this point, because the property is assigned just above.
                FillChecksListDropDown(checksDropDown, EditorMode.styleFindReplace, alwaysFindViewModel.Type);
                SelectedDataColumn = comboBoxAlwaysFindChecks.SelectedItem;
            });
            PopulateAlwaysFindSection(AlwaysFindViewModel);

            action?.Invoke();
        }

        /// <summary>
        /// Copies one always-find view model into the edit controls. The find and replace strings
        /// go both into the text boxes and into the two cmbChecksList combo boxes, each with the
        /// matching enabled flag.
        /// </summary>
        private void PopulateAlwaysFindSection(AlwaysFindViewModel alwaysFindViewModel)
        {
            textBoxToFind.Text = alwaysFindViewModel.FindText;
            textBoxToFind.Enabled = alwaysFindViewModel.IsFindTextEnabled;
            textBoxReplace.Text = alwaysFindViewModel.ReplaceText;
            textBoxReplace.Enabled = alwaysFindViewModel.IsReplaceTextEnabled;

            cmbChecksList.Text = alwaysFindViewModel.FindText;
            cmbChecksList.Enabled = alwaysFindViewModel.IsFindTextEnabled;
            cmbChecksList2.Text = alwaysFindViewModel.ReplaceText;
            cmbChecksList2.Enabled = alwaysFindViewModel.IsReplaceTextEnabled;

            // CaseSensitive is a pair: Item1 decides whether the checkbox is shown and Item2
            // whether it is ticked.
            checkBoxCaseSensitive.Visible = alwaysFindViewModel.CaseSensitive.Item1;
            // The label's visibility is read back from the checkbox, so it follows the checkbox
            // rather than the view model directly.
            labelCaseSensitive.Visible = checkBoxCaseSensitive.Visible;
            checkBoxCaseSensitive.Checked = alwaysFindViewModel.CaseSensitive.Item2;

            buttonAdd.Enabled = alwaysFindViewModel.IsAddButtonEnabled;
            buttonDelete.Enabled = alwaysFindViewModel.IsDeleteButtonEnabled;

        }

        /// <summary>
        /// Runs an action on a combo box while the given handler is detached. Used by the
        /// always-find, never-find and wildcard sections alike. The finally block re-subscribes the
        /// handler even when the action throws, so the net subscription count is unchanged whenever
        /// the handler was subscribed at least once before.
        /// </summary>
        private void ExecuteOnAlwaysFindComponent(ComboBox comboBox, EventHandler eventHandler, Action<ComboBox> action)
        {
            try
            {
                comboBox.SelectedIndexChanged -= eventHandler;
                action(comboBox);
            }
            finally
            {
                comboBox.SelectedIndexChanged += eventHandler;
            }
        }

        // create view filled for Never Find section of style sheet editor
        private void FillNeverFindSection(NeverFindViewModel neverFindViewModel, string searchText, System.Action action)
        {
            // Follows the same steps as FillAlwaysFindSection, but with the never-find combo box,
            // its own change handler, the exclude-words mode and the excluded-words table and
            // grid.
            NeverFindViewModel = neverFindViewModel;
            ExecuteOnAlwaysFindComponent(comboBoxNeverFind, StyleSheetEditor_cmbChecksListNF_SelectedIndexChanged, (checksDropDown) =>
            {
                // Never-find rules are matched to the dropdown by the view model's StyleName,
                // where always-find uses Type.
                FillChecksListDropDown(checksDropDown, EditorMode.styleExcludeWords, NeverFindViewModel.StyleName);
                SelectedDataColumn = comboBoxNeverFind.SelectedItem;
            });

            SetEditButtonState(true);
            PopulateNeverFindSection(NeverFindViewModel);

            dtExcludedWordcsTable = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTableFromList(NeverFindViewModel.Rules);
            dataGridViewNeverFind.DataSource = null;
            dataGridViewNeverFind.DataSource = dtExcludedWordcsTable;
            dataGridViewNeverFind.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewNeverFind.Enabled = dtExcludedWordcsTable.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewNeverFind);
            SetColumnHeaderName(EditorMode.styleExcludeWords);
            // Subscribed after the new table is filled, so only user edits to the excluded-words
            // table reach validation.
            AddDataColumnChange(dtExcludedWordcsTable, ValidationHelper_dtExcludedWordcsTable_ColumnChanged);
            SetSelectedCheckOnDropDown(dataGridViewNeverFind, searchText, CheckTypeColumnName);

            action?.Invoke();
        }

        // update edit fields to that of selected never find item from DataGridView
        private void RefreshNeverFindGrid(NeverFindViewModel neverFindViewModel, Action action)
        {
            // Updates only the never-find view model, dropdown and edit fields. The bound table
            // and grid are left as they are.
            NeverFindViewModel = neverFindViewModel;
            ExecuteOnAlwaysFindComponent(comboBoxNeverFind, StyleSheetEditor_cmbChecksListNF_SelectedIndexChanged, (checksDropDown) =>
            {
                FillChecksListDropDown(checksDropDown, EditorMode.styleExcludeWords, NeverFindViewModel.StyleName);
                SelectedDataColumn = comboBoxNeverFind.SelectedItem;
            });
            PopulateNeverFindSection(NeverFindViewModel);

            action?.Invoke();
        }

        /// <summary>
        /// Never-find has a single text field, so only the text and the add and delete button
        /// states are copied.
        /// </summary>
        private void PopulateNeverFindSection(NeverFindViewModel neverFindViewModel)
        {
            textBoxNeverFindText.Text = neverFindViewModel.NeverFindText;
            buttonAddNF.Enabled = neverFindViewModel.IsAddButtonEnabled;
            buttonDeleteNF.Enabled = neverFindViewModel.IsDeleteButtonEnabled;
        }

        /// <summary>
        /// Follows the same sequence as the other Fill*Section methods, for the wildcard combo box,
        /// the wildcards mode and the wildcard find/replace table and grid.
        /// </summary>
        private void FillWildcardSection(WildcardViewModel wildcardViewModel, string searchText, System.Action action)
        {
            WildcardViewModel = wildcardViewModel;
            ExecuteOnAlwaysFindComponent(comboBoxWildcard, StyleSheetEditor_cmbChecksListW_SelectedIndexChanged, (checksDropDown) =>
            {
                FillChecksListDropDown(checksDropDown, EditorMode.styleWildcards, WildcardViewModel.StyleName);
                SelectedDataColumn = comboBoxWildcard.SelectedItem;
            });

            SetEditButtonState(true);
            PopulateWildcardSection(WildcardViewModel);

            textBoxFindText.Text = wildcardViewModel.FindText;
            textBoxReplaceText.Text = wildcardViewModel.ReplaceText;
            dtWildcardFindReplaceTable = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTableFromList(WildcardViewModel.Rules);
            dataGridViewWildcardsMain.DataSource = null;
            dataGridViewWildcardsMain.DataSource = dtWildcardFindReplaceTable;
            dataGridViewWildcardsMain.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewWildcardsMain.Enabled = dtWildcardFindReplaceTable.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewWildcardsMain);
            SetColumnHeaderName(EditorMode.styleWildcards);
            // The ColumnChanged handler is subscribed only after the freshly built table holds its
            // rows, as in the other sections.
            AddDataColumnChange(dtWildcardFindReplaceTable, ValidationHelper_dtWildcardFindReplaceTable_ColumnChanged);
            // The initial row selection again uses the check type column, matched against
            // searchText.
            SetSelectedCheckOnDropDown(dataGridViewWildcardsMain, searchText, CheckTypeColumnName);
            action?.Invoke();
        }

        /// <summary>
        /// Updates only the wildcard view model, dropdown and edit fields. The wildcard table and
        /// its binding stay in place.
        /// </summary>
        private void RefreshWildcardGrid(WildcardViewModel wildcardViewModel, System.Action action)
        {
            WildcardViewModel = wildcardViewModel;
            ExecuteOnAlwaysFindComponent(comboBoxWildcard, StyleSheetEditor_cmbChecksListW_SelectedIndexChanged, (checksDropDown) =>
            {
                FillChecksListDropDown(checksDropDown, EditorMode.styleWildcards, WildcardViewModel.StyleName);
                SelectedDataColumn = comboBoxWildcard.SelectedItem;
            });
            PopulateWildcardSection(WildcardViewModel);

            action?.Invoke();
        }

        /// <summary>
        /// Copies the wildcard find and replace text and the add and delete button states into the
        /// controls.
        /// </summary>
        private void PopulateWildcardSection(WildcardViewModel wildcardViewModel)
        {
            textBoxFindText.Text = wildcardViewModel.FindText;
            textBoxReplaceText.Text = wildcardViewModel.ReplaceText;
            buttonAddW.Enabled = wildcardViewModel.IsAddButtonEnabled;
            buttonDeleteW.Enabled = wildcardViewModel.IsDeleteButtonEnabled;
        }
        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Resets the find/replace edit controls to suit the check chosen in a dropdown.
        /// </summary>
        private void ToggleSelectAllAndSelectNone(String selectedCheck)
        {
            // The lookup is by display name, and it yields None when no check has that name.
            Option<CheckType> type = CheckTypes.GetByDisplayName(selectedCheck);
            // An empty name, the All Checks entry or an unknown name count as no specific check.
            if (string.IsNullOrEmpty(selectedCheck)
                || selectedCheck == StyleSheetEditorValidationHelper.AllChecksText
                || type == Option<CheckType>.None)
            {
                // Outside fine-tuning mode, both boxes are enabled and emptied and the
                // case-sensitive option is hidden, so no text from a previous check carries over.
                if (StyleSheetEditMode != EditorMode.styleFineTuning)
                {
                    textBoxToFind.Enabled = true;
                    textBoxToFind.Text = string.Empty;
                    textBoxReplace.Enabled = true;
                    textBoxReplace.Text = string.Empty;
                    checkBoxCaseSensitive.Visible = false;
                    labelCaseSensitive.Visible = false;
                }
            }
            else
            {
                TorvoTor.PerfectIt.DataTypes.Checks.CheckId checkType = type.IfNone(TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty).Id;
                if (false /* no check Abbreviate in this tree */
                    || false /* no check CheckNeverWordsBlocks in this tree */)
                {
                    textBoxToFind.Enabled = true;
                    textBoxReplace.Enabled = false;
                    textBoxReplace.Text = string.Empty;
                    checkBoxCaseSensitive.Visible = false;
                }
                else if (false /* no check AvoidRepeatedWords in this tree */
                    || false /* no check CaseSensitiveAcronyms in this tree */)
                {
                    if (StyleSheetEditMode != EditorMode.styleExcludeWords)
                    {
                        textBoxToFind.Enabled = false;
                    }
                    textBoxToFind.Text = string.Empty;
                    textBoxReplace.Enabled = true;
                    checkBoxCaseSensitive.Visible = false;

                    if (false /* no check CaseSensitiveAcronyms in this tree */)
                    {
                        checkBoxCaseSensitive.Visible = true;
                    }
                    else
                    {
                        checkBoxCaseSensitive.Visible = false;
                    }
                }
                else
                {
                    textBoxReplace.Enabled = true;
                    textBoxToFind.Enabled = true;
                    if (false /* no check ChangeCapitalization in this tree */)
                    {
                        checkBoxCaseSensitive.Visible = true;
                    }
                    else
                    {
                        checkBoxCaseSensitive.Visible = false;
                    }
                }
                // The label is kept in step with whatever visibility the branches above gave the
                // checkbox.
                labelCaseSensitive.Visible = checkBoxCaseSensitive.Visible;
            }
        }

        /// <summary>
        /// Builds and binds the style settings grid. The licence is passed to the table builder
        /// along with the rows and the mode. Here the ColumnChanged handler is subscribed before
        /// binding, which is still before any user edit can happen.
        /// </summary>
        private void FillStyleSettingDataGrid(IEnumerable<TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel> styleSettingsOptionsWithStateViewModels, string styleType)
        {
            dtStyleConfig = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTable(styleSettingsOptionsWithStateViewModels, EditorMode.styleSettings, PerfectItLicence);
            AddDataColumnChange(dtStyleConfig, ValidationHelper_dtStyleConfig_ColumnChanged);
            dataGridViewStyleConfig.DataSource = dtStyleConfig;
            dataGridViewStyleConfig.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // An empty settings list leaves the grid disabled.
            dataGridViewStyleConfig.Enabled = dtStyleConfig.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewStyleConfig);

            SetColumnHeaderName(EditorMode.styleSettings);
            // The initial row is chosen by matching styleType in the style type column, not the
            // check type column.
            SetSelectedCheckOnDropDown(dataGridViewStyleConfig, styleType, StyleTypeColumnName);
            // Editing stays off after this grid is filled, unlike the prefixes, italics and
            // superscripts grids.
            SetEditButtonState(false);
        }

        /// <summary>
        /// Builds and binds the prefixes grid from the given items, subscribes validation on the
        /// new table and enables editing.
        /// </summary>
        private void FillStylePrefixesDataGrid(IEnumerable<TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel> stylePreferencesWithStateViewModels)
        {
            dtStyleSettingsPrefixesTable = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTable(stylePreferencesWithStateViewModels, EditorMode.stylePrefixes, PerfectItLicence);
            AddDataColumnChange(dtStyleSettingsPrefixesTable, ValidationHelper_dtStyleSettingsPrefixesTable_ColumnChanged);
            dataGridViewStylePrefixes.DataSource = dtStyleSettingsPrefixesTable;
            dataGridViewStylePrefixes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewStylePrefixes.Enabled = this.dtStyleSettingsPrefixesTable.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewStylePrefixes);
            SetColumnHeaderName(EditorMode.stylePrefixes);
            SetEditButtonState(true);
            // Called last, after the table is bound and the headers are set, so it works on the
            // grid as the user will see it.
            RemoveEditableViewsOfProAndBasicVersion(EditorMode.stylePrefixes);
        }

        /// <summary>
        /// Builds and binds the italics grid. The same steps apply as for prefixes, except that the
        /// validation handler is subscribed after binding.
        /// </summary>
        private void FillStyleItalicsDataGrid(IEnumerable<TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel> stylePreferencesWithStateViewModels)
        {
            dtStyleSettingsItalicTable = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTable(stylePreferencesWithStateViewModels, EditorMode.styleItalics, PerfectItLicence);
            dataGridViewStyleItalics.DataSource = this.dtStyleSettingsItalicTable;
            dataGridViewStyleItalics.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewStyleItalics.Enabled = this.dtStyleSettingsItalicTable.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewStyleItalics);
            SetColumnHeaderName(EditorMode.styleItalics);
            AddDataColumnChange(dtStyleSettingsItalicTable, ValidationHelper_dtStyleSettingsItalicTable_ColumnChanged);
            SetEditButtonState(true);
            RemoveEditableViewsOfProAndBasicVersion(EditorMode.styleItalics);
        }

        /// <summary>
        /// Builds and binds the superscripts grid with the same steps as italics, using its own
        /// table field and validation handler.
        /// </summary>
        private void FillStyleSuperscriptsDataGrid(IEnumerable<TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel> styleSettingsWithStateViewModels)
        {
            dtStyleSettingsSupersciptTable = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTable(styleSettingsWithStateViewModels, EditorMode.styleSuperscripts, PerfectItLicence);
            dataGridViewStyleSuperScripts.DataSource = this.dtStyleSettingsSupersciptTable;
            dataGridViewStyleSuperScripts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewStyleSuperScripts.Enabled = this.dtStyleSettingsSupersciptTable.Rows.Count > 0;
            SetSelectedRowStyle(dataGridViewStyleSuperScripts);
            SetColumnHeaderName(EditorMode.styleSuperscripts);
            AddDataColumnChange(dtStyleSettingsSupersciptTable, ValidationHelper_dtStyleSettingsSupersciptTable_ColumnChanged);
            SetEditButtonState(true);
            RemoveEditableViewsOfProAndBasicVersion(EditorMode.styleSuperscripts);
        }

        /// <summary>
        /// Loads the fine-tuning values into individual controls instead of a grid. The built table
        /// is kept in dtStyleFineTuningSettingsTable. Each row is routed by its rule description to
        /// one control and one static text field. Rows whose description matches no case are
        /// ignored, and if two rows share a description the later row's value wins.
        /// </summary>
        private void FillFineTuningSettingsView(IEnumerable<TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.StyleItemViewModel> styleSettingsWithStateViewModels)
        {
            var stylePreferencesDataSource = TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleSheetEditorQuery.CreateDataTable(styleSettingsWithStateViewModels, EditorMode.styleFineTuning, PerfectItLicence);
            dtStyleFineTuningSettingsTable = stylePreferencesDataSource;

            foreach (DataRow dataRow in stylePreferencesDataSource.Rows)
            {
                string description = dataRow.RuleDescription(null).ToString();
                string preferenceValue = dataRow.PreferenceValue(null).ToString();
                string preferenceDescription = dataRow.PreferenceValue(null).ToString();

                if (description != null)
                {
                    switch (description)
                    {
                        case MaximumNumberOfBlankLinesRuleDescription:
                            // Setting Text on a NumericUpDown defers parsing, whereas the Value
                            // assignments below are range-checked immediately.
                            numericMaxBlankLine.Text = preferenceValue;
                            // string.Copy stores a separate string instance in the static text
                            // field.
                            staticTextMaxBlankLine = string.Copy(preferenceDescription);
                            break;
                        case MaximumNumberOfStartingSpacesRuleDescription:
                            numericStartSpaces.Text = preferenceValue;
                            staticTextStartSpaces = string.Copy(preferenceDescription);
                            break;
                        case MaximumNumberOfSuccessiveShortParaRuleDescription:
                            numericShortPara.Text = preferenceValue;
                            staticTextShortPara = string.Copy(preferenceDescription);
                            break;
                        case MaximumCharCountForShortParasRuleDescription:
                            // Convert.ToBoolean accepts only "True" or "False" in any letter case.
                            // For example, "true" gives a ticked checkbox, while "1" or an empty
                            // string throws FormatException.
                            var maxShortParaValue = Convert.ToBoolean(preferenceValue);
                            checkBoxBlankLine.Checked = maxShortParaValue;
                            staticTextBlankLine = string.Copy(preferenceDescription);
                            break;
                        case MaximumNumberOfEmptyParagraphsDescription:
                            numericMaxEmptyParagraph.Text = preferenceValue;
                            staticTextMaxEmptyParagraph = string.Copy(preferenceDescription);
                            break;
                        case StraightSingleQuoteRemainingDescription:
                            checkBoxStraightSingleQuote.Checked = Convert.ToBoolean(preferenceValue);
                            staticTextStraightSingleQuote = string.Copy(preferenceDescription);
                            break;
                        case StraightDoubleQuotesDescription:
                            numericStraightDoubleQuotes.Text = preferenceValue;
                            staticTextStraightDoubleQuotes = string.Copy(preferenceDescription);
                            break;
                        case MaximumNumberOfSuccessiveParagraphsWithTheSameFormattingDescription:
                            numericStyleRuns.Text = preferenceValue;
                            staticTextStyleRuns = string.Copy(preferenceDescription);
                            break;
                        case FineTuningCountDescription:
                            // An empty value falls back to a default instead of being converted.
                            // The defaults are 0 for count, 4 for limit, 0 for threshold and 1 for
                            // minimum.
                            if (!string.IsNullOrEmpty(preferenceValue))
                            {
                                // Convert.ToInt32 turns "12" into 12 and throws on non-numeric
                                // text. Assigning Value outside the control's Minimum and Maximum
                                // throws ArgumentOutOfRangeException.
                                numericFineTuningCount.Value = Convert.ToInt32(preferenceValue);
                            }
                            else
                            {
                                numericFineTuningCount.Value = 0;
                            }
                            staticTextFineTuningCount = string.Copy(preferenceDescription);
                            break;
                        case FineTuningOptionDescription:
                            checkBoxFineTuningOption.Checked = Convert.ToBoolean(preferenceValue);
                            staticTextFineTuningOption = string.Copy(preferenceDescription);
                            break;
                        case FineTuningLimitDescription:
                            if (!string.IsNullOrEmpty(preferenceValue))
                            {
                                numericFineTuningLimit.Value = Convert.ToInt32(preferenceValue);
                            }
                            else
                            {
                                numericFineTuningLimit.Value = 4;
                            }
                            staticTextFineTuningLimit = string.Copy(preferenceDescription);
                            break;
                        case FineTuningThresholdDescription:
                            if (!string.IsNullOrEmpty(preferenceValue))
                            {
                                numericFineTuningThreshold.Value = Convert.ToInt32(preferenceValue);
                            }
                            else
                            {
                                numericFineTuningThreshold.Value = 0;
                            }
                            staticTextFineTuningThreshold = string.Copy(preferenceDescription);
                            break;
                        case FineTuningMinimumDescription:
                            // The test here is the inverse of the cases above, but the result is
                            // the same: an empty value gives 1 and any other value is converted.
                            if (string.IsNullOrEmpty(preferenceValue))
                            {
                                numericFineTuningMinimum.Value = 1;
                            }
                            else
                            {
                                numericFineTuningMinimum.Value = Convert.ToInt32(preferenceValue);
                            }
                            staticTextFineTuningMinimum = string.Copy(preferenceDescription);
                            break;
                    }
                }
            }

            // Headers are set and editing is turned off only after every row has been applied.
            SetColumnHeaderName(EditorMode.styleFineTuning);
            SetEditButtonState(false);
        }

        // initialise style configuration view with values from the style definition
        private void FillStyleConfigurationView(StyleDefinition styleConfiguration)
        {

            // Each control mirrors one getter on the style's GlobalSettings. Values flow only into
            // the controls here and nothing is read back.
            this.bIgnoreReferences.Checked = styleConfiguration.GlobalSettings.GetIgnoreReferences();
            this.cbIgnoreFootnotes.Checked = styleConfiguration.GlobalSettings.GetIgnoreFootnotes();
            this.cbIgnoreItalics.Checked = styleConfiguration.GlobalSettings.GetIgnoreItalics();
            this.cbIgnoreSpellingNoCheck.Checked = styleConfiguration.GlobalSettings.GetIgnoreSectionsWithDoNotCheckSpelling();
            this.bStraightDouble.Checked = styleConfiguration.GlobalSettings.GetIgnoreStraightDouble();
            this.bStraightSingle.Checked = styleConfiguration.GlobalSettings.GetIgnoreStraightSingle();
            this.bSmartDouble.Checked = styleConfiguration.GlobalSettings.GetIgnoreSmartDouble();
            this.bSmartSingle.Checked = styleConfiguration.GlobalSettings.GetIgnoreSmartSingle();
            this.cbNeverSubstituteGuillemets.Checked = styleConfiguration.GlobalSettings.GetIgnoreGuillemet();
            this.cbIgnoreTables.Checked = styleConfiguration.GlobalSettings.GetIgnoreTables();
            this.cbIgnoreTablesBoxAndFigureTitles.Checked = styleConfiguration.GlobalSettings.GetIgnoreTableBoxFigureTitles();
            this.cbIgnoreAbstracts.Checked = styleConfiguration.GlobalSettings.GetIgnoreAbstracts();
            // The text box receives the style name that the global settings mark to be ignored.
            this.tbIgnoreText.Text = styleConfiguration.GlobalSettings.GetStyleToIgnore();

            // Editing is turned off once the configuration values are shown.
            SetEditButtonState(false);
        }



        #endregion Private Methods
    }
}
