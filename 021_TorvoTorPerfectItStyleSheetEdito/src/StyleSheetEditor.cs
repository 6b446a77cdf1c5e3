using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Licensing.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        private void FillPreferenceItems(Option<CheckType> incomingObject)
        {
            // With no check given, the default trinary style preferences are listed.
            var newCheckPreferences = incomingObject.Match(
                x => x.IncludeCheckPreferences,
                () => CheckPreferenceTypes.CheckToIncludeTrinaryStylePreferences);

            // Cleared first, so repeated calls replace the items rather than append to them.
            checkOptionDropdown.Items.Clear();
            newCheckPreferences.Map(CreateComboItem).ToList().ForEach(AddCheckItem);
        }

        // Repeat of FillChecksListDropDown: the copy in StyleSheetEditor.FillSections.cs is built; this one stays out.
#if PIT_REPEAT
        public void FillChecksListDropDown(ComboBox dropDownOfTests, EditorMode editorMode, string nameOfSelectedCheck = "")
        {
            if (dropDownOfTests != null)
            {
                // For these three modes the list is left exactly as it was, not even cleared, and
                // nameOfSelectedCheck is ignored.
                switch (editorMode)
                {
                    case EditorMode.styleFindReplace:
                    case EditorMode.styleExcludeWords:
                    case EditorMode.styleWildcards:
                        // These use custom combo boxes
                        return;
                }

                dropDownOfTests.Items.Clear();

                // Display names are not deduplicated, so a name shared by two checks appears
                // twice.
                IEnumerable<CheckType> checksIncludingDuplicates = features.Features.Checks.Where(m => m.IsAvailableInEditorMode(editorMode));

                if (editorMode == EditorMode.styleChecksToInclude)
                {
                    // Only the checks-to-include list is sorted. Other modes keep the order of
                    // features.Features.Checks.
                    checksIncludingDuplicates = checksIncludingDuplicates.OrderBy(x => x.DisplayName);
                }

                var names = checksIncludingDuplicates.Select(x => x.DisplayName.ToString()).ToArray();

                dropDownOfTests.Items.AddRange(names);

                // Added after the names, so the all-checks entry always comes last and is never
                // sorted in among them.
                if (editorMode != EditorMode.styleChecksToInclude && editorMode != EditorMode.styleWildcards)
                {
                    dropDownOfTests.Items.Add(StyleSheetEditorValidationHelper.AllChecksText);
                }

                // With a blank name no item is selected, since the list was just cleared.
                if (!string.IsNullOrWhiteSpace(nameOfSelectedCheck))
                {
                    SelectDropdownHandler(nameOfSelectedCheck);
                }
            }
        }
#endif

        /// <summary>
        /// A null table is skipped. Each call adds another subscription, so binding the same table
        /// twice would run the handler twice per change.
        /// </summary>
        private void SubscribeColumnChanged(DataTable dataTableNameOrNothing, DataColumnChangeEventHandler eventHandlerToBind)
        {
            if (dataTableNameOrNothing != null)
            {
                dataTableNameOrNothing.ColumnChanged += eventHandlerToBind;
            }
        }

        private void LoadStyleDetails(StyleId styleId)
        {
            // A failure from the upgrade check skips StyleDetailsState and goes straight to
            // ShowFailure. Only one of the two handlers runs.
            BuiltInStyleUpgraderService.CanUpgradeStyle(styleService, styleId).Bind(
                upgradeStatus => StyleDetailsState(styleId, upgradeStatus, isViewOnly: false)
                ).Match(
                    Right: m => ShowStyleDetails(m, null),
                    Left: failure => ShowFailure(failure));

            // The search filter is hidden whether loading succeeded or failed.
            SetSearchFilterVisible(false);
        }

        private void ShowStyleDetails((CustomStyleReturnState, StyleDetailsViewModel) stateWithModel, Action continueToAction)
        {
            // The model is stored first because the lines below read StyleDetailsModel, not the
            // tuple.
            SetStyleDetailsModel(stateWithModel.Item2);

            CustomStyle(stateWithModel.Item1);

            SetStyleLogo(StyleDetailsModel.Logo);

            aboutTextBox.Text = StyleDetailsModel.Name.ToString();
            aboutTextBox.Enabled = StyleDetailsModel.CanEditName;

            aboutVersionBox.Text = StyleDetailsModel.Description.ToString();

            BrandingButton.Visible = StyleDetailsModel.ShowRemoveIcon;

            importLabel.Text = StyleDetailsModel.StyleUpgradeText;

            // The upgrade notice needs both the model's flag and the CanModifyStyles feature. The
            // mask test requires every bit of that flag to be set.
            importGroupBox.Visible = StyleDetailsModel.ShowStyleUpgradeNotice && (featuresService.AvailableFeatures & DesktopFeatures.CanModifyStyles) == DesktopFeatures.CanModifyStyles;

            // If no action is specified then continue as normal
            if (continueToAction != null)
            {
                continueToAction();
            }
        }

        private void SetStyleLogo(Option<Bitmap> logo)
        {
            // A style without its own logo shows the default logoBitmap.
            var x = logo.IfNone(() => logoBitmap);
            logoPictureBox.Image = x;
        }

        private void BindAlwaysFind(AlwaysFindViewModel stylesModel, string editMode, Action continueToAction)
        {
            AlwaysFindViewModel = stylesModel;

            UpdateComboWithoutEvents(alwaysFindCheckComboBox, OnAlwaysFindDropdownChanged,
                comboBox =>
                {
                    FillChecksListDropDown(comboBox, EditorMode.styleFindReplace);
                });

            SetSearchFilterVisible(true);

            UpdateAlwaysFindControls(AlwaysFindViewModel);

            // Each bind builds a new table, and the handler below is attached to this new table
            // only.
            alwaysFindTable = StyleSheetEditorQuery.CreateDataTableFromList(AlwaysFindViewModel.Rules);

            alwaysFindGrid.DataSource = alwaysFindTable;
            alwaysFindGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // An empty rule list leaves the grid disabled.
            alwaysFindGrid.Enabled = alwaysFindTable.Rows.Count > 0;

            setDataGridFormat(alwaysFindGrid);

            SetMode(EditorMode.styleFindReplace);

            SubscribeColumnChanged(alwaysFindTable, changingAlways_ColumnChanged);

            ApplyChecksFilter(alwaysFindGrid, editMode, ResourceStrings.GetString(-1980898016));

            continueToAction?.Invoke();
        }

        /// <summary>
        /// Unlike BindAlwaysFind, this refreshes only the dropdown selection and the input
        /// controls. The grid and its table are left as they are.
        /// </summary>
        private void ShowAlwaysFind(AlwaysFindViewModel stylesModel, Action continueToAction)
        {
            AlwaysFindViewModel = stylesModel;

            UpdateComboWithoutEvents(alwaysFindCheckComboBox, OnAlwaysFindDropdownChanged,
                comboBox =>
                {
                    // If the model has no selected check, the combo keeps its current selection.
                    stylesModel.ChecksSelectedItem.IfSome(m => comboBox.SelectedItem = AlwaysFindViewModel.ChecksBestDisplayName(m.Item1));
                });

            UpdateAlwaysFindControls(AlwaysFindViewModel);

            continueToAction?.Invoke();
        }

        private void UpdateAlwaysFindControls(AlwaysFindViewModel alwaysFindModel)
        {
            // Set new (reset/replace) rule text boxes
            searchTextBox.Text = alwaysFindModel.FindText;
            searchTextBox.Enabled = alwaysFindModel.IsFindTextEnabled;

            replaceTextBox.Text = alwaysFindModel.ReplaceText;
            replaceTextBox.Enabled = alwaysFindModel.IsReplaceTextEnabled;

            // alwaysFindReplaceTextBox shows the find text and alwaysFindTextBox the replace text,
            // mirroring searchTextBox and replaceTextBox.
            alwaysFindReplaceTextBox.Text = alwaysFindModel.FindText;
            alwaysFindReplaceTextBox.Enabled = alwaysFindModel.IsFindTextEnabled;

            alwaysFindTextBox.Text = alwaysFindModel.ReplaceText;
            alwaysFindTextBox.Enabled = alwaysFindModel.IsReplaceTextEnabled;

            // Case Sensitive checkbox
            alwaysFindOptionCheckBox.Visible = alwaysFindModel.CaseSensitive.Item1;
            // CaseSensitive.Item1 sets visibility and Item2 the checked state. The label is shown
            // only together with the checkbox.
            caseSensitiveLabel.Visible = alwaysFindOptionCheckBox.Visible;
            alwaysFindOptionCheckBox.Checked = alwaysFindModel.CaseSensitive.Item2;

            // Rule Buttons
            alwaysFindButton.Enabled = alwaysFindModel.IsAddButtonEnabled;
            leftButton.Enabled = alwaysFindModel.IsDeleteButtonEnabled;
        }

        /// <summary>
        /// Detaches the handler while update runs, so programmatic changes to the items or the
        /// selection do not reach the dropdown handler as if the user had picked a check. The
        /// finally block re-attaches it even when update throws. If the handler was not attached
        /// beforehand, it is attached afterwards.
        /// </summary>
        private void UpdateComboWithoutEvents(ComboBox comboBox, EventHandler selectedIndexChanged, Action<ComboBox> update)
        {
            try
            {
                comboBox.SelectedIndexChanged -= selectedIndexChanged;
                update(comboBox);
            }
            finally
            {
                comboBox.SelectedIndexChanged += selectedIndexChanged;
            }
        }

        private void BindNeverFind(NeverFindViewModel stylesModel, string editMode, Action continueToAction)
        {
            NeverFindViewModel = stylesModel;

            UpdateComboWithoutEvents(advancedComboBox, OnNeverFindDropdownChanged, comboBox =>
            {
                FillChecksListDropDown(comboBox, EditorMode.styleExcludeWords);
            });

            SetSearchFilterVisible(true);

            UpdateNeverFindControls(NeverFindViewModel);

            alwaysFindTable2 = StyleSheetEditorQuery.CreateDataTableFromList(NeverFindViewModel.Rules);

            excludeWordsGrid.DataSource = alwaysFindTable2;
            excludeWordsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            excludeWordsGrid.Enabled = alwaysFindTable2.Rows.Count > 0;

            setDataGridFormat(excludeWordsGrid);

            SetMode(EditorMode.styleExcludeWords);

            SubscribeColumnChanged(alwaysFindTable2, ChangingExclude_ColumnChanged);

            ApplyChecksFilter(excludeWordsGrid, editMode, ResourceStrings.GetString(-1980898016));

            // If no action is specified then continue as normal
            if (continueToAction != null)
            {
                continueToAction();
            }
        }

        private void UpdateNeverFindControls(NeverFindViewModel neverFindModel)
        {
            // Set new (reset/replace) rule text boxes
            advancedTextBox.Text = neverFindModel.NeverFindText;

            // Rule Buttons
            advancedAddButton.Enabled = neverFindModel.IsAddButtonEnabled;
            advancedRemoveButton.Enabled = neverFindModel.IsDeleteButtonEnabled;
        }

        /// <summary>
        /// Unlike BindNeverFind, this refreshes only the dropdown selection and the input controls,
        /// leaving the grid as it is.
        /// </summary>
        private void ShowNeverFind(NeverFindViewModel stylesModel, Action continueToAction)
        {
            NeverFindViewModel = stylesModel;

            UpdateComboWithoutEvents(advancedComboBox, OnNeverFindDropdownChanged, ShowSelectedCheck);

            UpdateNeverFindControls(NeverFindViewModel);

            // If no action is specified then continue as normal
            if (continueToAction != null)
            {
                continueToAction();
            }
        }

        private void BindWildcard(WildcardViewModel stylesModel, string editMode, Action continueToAction)
        {
            WildcardViewModel = stylesModel;

            UpdateComboWithoutEvents(prefixComboBox, OnWildcardDropdownChanged, comboBox =>
            {
                FillChecksListDropDown(comboBox, EditorMode.styleWildcards);
            });

            SetSearchFilterVisible(true);

            UpdateWildcardControls(WildcardViewModel);

            // textbox for name and replacement text
            prefixTextBox.Text = stylesModel.FindText;
            prefixNoteTextBox.Text = stylesModel.ReplaceText;

            superscriptTable = StyleSheetEditorQuery.CreateDataTableFromList(WildcardViewModel.Rules);

            // This is required due to a bug where the due to data table contents getting removed
            wildcardGrid.DataSource = null;
            wildcardGrid.DataSource = superscriptTable;
            wildcardGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            wildcardGrid.Enabled = superscriptTable.Rows.Count > 0;

            setDataGridFormat(wildcardGrid);

            SetMode(EditorMode.styleWildcards);

            SubscribeColumnChanged(superscriptTable, ChangingWildcards_ColumnChanged);

            ApplyChecksFilter(wildcardGrid, editMode, ResourceStrings.GetString(-1980898016));

            // If no action is specified then continue as normal
            if (continueToAction != null)
            {
                continueToAction();
            }
        }

        private void UpdateWildcardControls(WildcardViewModel wildcardModel)
        {
            // textbox for name and replacement text
            prefixTextBox.Text = wildcardModel.FindText;
            prefixNoteTextBox.Text = wildcardModel.ReplaceText;

            wildcardButton.Enabled = wildcardModel.IsAddButtonEnabled;
            wildcardRemoveButton2.Enabled = wildcardModel.IsDeleteButtonEnabled;
        }

        /// <summary>
        /// Unlike BindWildcard, this refreshes only the dropdown selection and the input controls,
        /// leaving the grid as it is.
        /// </summary>
        private void ShowWildcard(WildcardViewModel stylesModel, Action continueToAction)
        {
            WildcardViewModel = stylesModel;

            UpdateComboWithoutEvents(prefixComboBox, OnWildcardDropdownChanged, comboBox =>
            {
                WildcardViewModel.ChecksSelectedItem.IfSome(m => comboBox.SelectedItem = WildcardViewModel.ChecksBestDisplayName(m.Item1));
            });

            UpdateWildcardControls(WildcardViewModel);

            // If no action is specified then continue as normal
            if (continueToAction != null)
            {
                continueToAction();
            }
        }

        private void ApplyCheckSelection(string textBoxNameText)
        {
            var skipCheck = CheckTypes.GetByDisplayName(textBoxNameText);

            // An empty name, the all-checks entry and a name that matches no check all reset the
            // rule inputs to free find/replace entry. In fine-tuning mode this branch leaves every
            // control untouched.
            if (string.IsNullOrEmpty(textBoxNameText) || textBoxNameText == StyleSheetEditorValidationHelper.AllChecksText || skipCheck == Option<CheckType>.None)
            {
                if (StyleSheetEditMode != EditorMode.styleFineTuning)
                {
                    searchTextBox.Enabled = true;
                    searchTextBox.Text = string.Empty;

                    replaceTextBox.Enabled = true;
                    replaceTextBox.Text = string.Empty;

                    alwaysFindOptionCheckBox.Visible = false;
                    caseSensitiveLabel.Visible = false;
                }
            }
            else
            {
                var checkId = skipCheck.IfNone(CheckType.Empty).Id;
                switch (checkId)
                {
                    // The first-words and capitalization checks these cases name exist nowhere in
                    // this program, so their cases stay out.
#if PIT_NO_SUCH_CHECK
                    // First-words checks take only a find term. The replace box is disabled and
                    // emptied, while the search text is kept.
                    case CheckId.rstrcMultipleFirstWordsAccordingToStyle:
                    case CheckId.rstrcMultipleFirstWordsInStyle:
                        searchTextBox.Enabled = true;
                        replaceTextBox.Enabled = false;
                        replaceTextBox.Text = string.Empty;
                        alwaysFindOptionCheckBox.Visible = false;
                        break;
                    case CheckId.sprfCapitalizationAccordingToStyle:
                    case CheckId.sprfCapitalizationInStyle:
                        // In exclude-words mode the search box stays enabled for capitalization
                        // checks, but its text is still cleared below.
                        if (StyleSheetEditMode != EditorMode.styleExcludeWords)
                        {
                            searchTextBox.Enabled = false;
                        }
                        searchTextBox.Text = string.Empty;
                        replaceTextBox.Enabled = true;
                        alwaysFindOptionCheckBox.Visible = false;
                        if (checkId == CheckId.sprfCapitalizationAccordingToStyle)
                        {
                            alwaysFindOptionCheckBox.Visible = true;
                        }
                        else
                        {
                            alwaysFindOptionCheckBox.Visible = false;
                        }
                        break;
#endif
                    default:
                        replaceTextBox.Enabled = true;
                        searchTextBox.Enabled = true;
                        // The case-sensitive option is shown only for
                        // sprfCapitalizationAccordingToStyle and
                        // sprfLetterSpacingAccordingToStyle. Every other check hides it. Neither
                        // check exists in this program, so the option stays hidden.
#if PIT_NO_SUCH_CHECK
                        if (checkId == CheckId.sprfLetterSpacingAccordingToStyle)
                        {
                            alwaysFindOptionCheckBox.Visible = true;
                        }
                        else
#endif
                        {
                            alwaysFindOptionCheckBox.Visible = false;
                        }
                        break;
                }

                // The label follows the checkbox in every branch, so it never shows without the
                // option.
                caseSensitiveLabel.Visible = alwaysFindOptionCheckBox.Visible;
            }
        }

        private void BindStyleSettings(IEnumerable<StyleItemViewModel> stylesModel, string editMode)
        {
            neverFindTable = StyleSheetEditorQuery.CreateDataTable(stylesModel, EditorMode.styleSettings, featuresService);

            SubscribeColumnChanged(neverFindTable, ChangingStyleSettings_ColumnChanged);

            settingsGrid.DataSource = neverFindTable;
            settingsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            settingsGrid.Enabled = neverFindTable.Rows.Count > 0;

            setDataGridFormat(settingsGrid);

            SetMode(EditorMode.styleSettings);

            ApplyChecksFilter(settingsGrid, editMode, ResourceStrings.GetString(-1980907138));

            // Settings hide the search filter, while prefixes, italics and superscripts show it.
            SetSearchFilterVisible(false);
        }

        private void BindStylePrefixes(IEnumerable<StyleItemViewModel> StyleModel)
        {
            prefixesTable = StyleSheetEditorQuery.CreateDataTable(StyleModel, EditorMode.stylePrefixes, featuresService);

            SubscribeColumnChanged(prefixesTable, changingPrefixes_ColumnChanged);

            prefixesGrid.DataSource = prefixesTable;
            prefixesGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            prefixesGrid.Enabled = prefixesTable.Rows.Count > 0;

            setDataGridFormat(prefixesGrid);

            SetMode(EditorMode.stylePrefixes);

            SetSearchFilterVisible(true);

            ApplyEditorMode(EditorMode.stylePrefixes);
        }

        private void BindItalics(IEnumerable<StyleItemViewModel> StyleModel)
        {
            italicsTable = StyleSheetEditorQuery.CreateDataTable(StyleModel, EditorMode.styleItalics, featuresService);

            checkGrid.DataSource = italicsTable;
            checkGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            checkGrid.Enabled = italicsTable.Rows.Count > 0;

            setDataGridFormat(checkGrid);

            SetMode(EditorMode.styleItalics);

            SubscribeColumnChanged(italicsTable, changingItalics_ColumnChanged);

            SetSearchFilterVisible(true);

            ApplyEditorMode(EditorMode.styleItalics);
        }

        private void BindSuperscripts(IEnumerable<StyleItemViewModel> stylesModel)
        {
            // DataTable converted to be DataGridView friendly
            sectionsToSkipTable = StyleSheetEditorQuery.CreateDataTable(stylesModel, EditorMode.styleSuperscripts, featuresService);

            superscriptsGrid.DataSource = sectionsToSkipTable;
            superscriptsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            superscriptsGrid.Enabled = sectionsToSkipTable.Rows.Count > 0;

            setDataGridFormat(superscriptsGrid);

            SetMode(EditorMode.styleSuperscripts);

            SubscribeColumnChanged(sectionsToSkipTable, changingSuperscripts_ColumnChanged);

            SetSearchFilterVisible(true);

            ApplyEditorMode(EditorMode.styleSuperscripts);
        }

        private void BindFineTuning(IEnumerable<StyleItemViewModel> stylesModel)
        {
            fineTuningTable = StyleSheetEditorQuery.CreateDataTable(stylesModel, EditorMode.styleFineTuning, featuresService);

            // Each row is matched by its description text against resource strings. A description
            // that matches none is skipped, and its control keeps whatever value it had before. A
            // matched row sets one control and its pendingText field from the same stored value.
            foreach (DataRow row in fineTuningTable.Rows)
            {
                string ruleDescription = row.RuleDescription().ToString();
                string preferenceValue = row.PreferenceValue().ToString();
                string existingValue = row.PreferenceValue().ToString();

                if (ruleDescription != null)
                {
                    if (ruleDescription == ResourceStrings.GetString(-1980908275))
                    {
                        superscriptSampleBox.Text = preferenceValue;
                        pendingText5 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908211))
                    {
                        italicsPatternBox.Text = preferenceValue;
                        pendingText4 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908243))
                    {
                        italicsTextBox.Text = preferenceValue;
                        pendingText3 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908185))
                    {
                        // Convert.ToBoolean accepts only "True" or "False", in any case and with
                        // surrounding whitespace. Any other text, including an empty value, throws
                        // FormatException.
                        bool checkedValue = Convert.ToBoolean(preferenceValue);
                        italicsEnabledCheckBox.Checked = checkedValue;
                        pendingText2 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908361))
                    {
                        superscriptTextBox.Text = preferenceValue;
                        pendingText1 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980920637))
                    {
                        fineTuningTextBox.Text = preferenceValue;
                        pendingText6 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908292))
                    {
                        checksTextBox.Text = preferenceValue;
                        pendingText7 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908515))
                    {
                        // An empty value falls back to 0. Non-numeric text makes Convert.ToInt32
                        // throw, and a number outside the control's Minimum and Maximum makes
                        // setting Value throw ArgumentOutOfRangeException.
                        if (!string.IsNullOrEmpty(preferenceValue))
                        {
                            checksCountNumeric.Value = Convert.ToInt32(preferenceValue);
                        }
                        else
                        {
                            checksCountNumeric.Value = 0;
                        }
                        pendingText8 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908541))
                    {
                        bool checkedValue = Convert.ToBoolean(preferenceValue);
                        fineTuningEnabledCheckBox.Checked = checkedValue;
                        pendingText9 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980908506))
                    {
                        bool checkedValue = Convert.ToBoolean(preferenceValue);
                        checksEnabledCheckBox.Checked = checkedValue;
                        pendingText13 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980920600))
                    {
                        // An empty value falls back to 4 here, unlike the other numeric fields.
                        if (!string.IsNullOrEmpty(preferenceValue))
                        {
                            checksThresholdNumeric.Value = Convert.ToInt32(preferenceValue);
                        }
                        else
                        {
                            checksThresholdNumeric.Value = 4;
                        }
                        pendingText12 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980920668))
                    {
                        // An empty value falls back to 0.
                        if (!string.IsNullOrEmpty(preferenceValue))
                        {
                            fineTuningNumeric.Value = Convert.ToInt32(preferenceValue);
                        }
                        else
                        {
                            fineTuningNumeric.Value = 0;
                        }
                        pendingText10 = string.Copy(existingValue);
                    }
                    else if (ruleDescription == ResourceStrings.GetString(-1980920771))
                    {
                        // An empty value falls back to 1.
                        if (string.IsNullOrEmpty(preferenceValue))
                        {
                            checksNumeric.Value = 1;
                        }
                        else
                        {
                            checksNumeric.Value = Convert.ToInt32(preferenceValue);
                        }
                        pendingText11 = string.Copy(existingValue);
                    }
                }
            }

            // The mode is set only after every recognised field has been filled from the table.
            SetMode(EditorMode.styleFineTuning);

            SetSearchFilterVisible(false);
        }
    }
}
