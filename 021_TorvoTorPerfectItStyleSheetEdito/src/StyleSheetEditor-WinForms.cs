/*
 * Keeps the style sheet editor's grid and edit controls in step with the current editor mode and
 * the selected check. ApplyEditorMode fills the description and preference combo boxes from the
 * mode or the check's options. ApplyRuleFilter hides every grid row except those for the current
 * check whose description matches the chosen description. RefreshState recomputes the add button
 * first and then the second action button from the grid, the backing dataTable and the text boxes,
 * and SetButtonEnabled copies each enabled state into the matching view model. ReloadRules and
 * ApplyRuleFilter handle any exception by logging it, setting HitError, showing an error box and
 * closing the form.
 */
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using LanguageExt;
using System;
using System.Data;
using System.Windows.Forms;

// ReSharper disable CheckNamespace

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Only the CheckName header is set in every mode. Any column a branch does not name keeps
        /// its current header text, so a mode outside these branches changes nothing but that one
        /// header.
        /// </summary>
        private void ConfigureColumnHeaders(DataGridView dg)
        {
            dg.CheckName().HeaderText = "Check Name";

            if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleExcludeWords)
            {
                dg.CheckOrGroupName().HeaderText = "Language(s)";
                dg.SearchFor().HeaderText = "Exception";
            }
            else if (StyleSheetEditMode is DataTypes.Legacy.EditorMode.styleFindReplace or DataTypes.Legacy.EditorMode.styleWildcards)
            {
                dg.CheckOrGroupName().HeaderText = "Language(s)";
                dg.SearchFor().HeaderText = "Find";
                dg.ReplaceWith().HeaderText = "Replace";
                dg.StyleInstructions().HeaderText = "Style Instructions";
                // Of the two find and replace modes, only wildcards also labels the
                // StyleAnnotations column.
                if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleWildcards)
                {
                    dg.StyleAnnotations().HeaderText = "Style Annotations";
                }
            }
            else if (StyleSheetEditMode is DataTypes.Legacy.EditorMode.styleSettings or DataTypes.Legacy.EditorMode.stylePrefixes or DataTypes.Legacy.EditorMode.styleItalics or DataTypes.Legacy.EditorMode.styleSuperscripts)
            {
                dg.RuleDescription().HeaderText = "Description";
                dg.PreferenceValue().HeaderText = "Preference Value";
                dg.StyleInstructions().HeaderText = "Style Instructions";
            }
            else if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleChecksToInclude)
            {
                // In checks-to-include mode the PreferenceValue and StyleInstructions columns are
                // reused to show check status and style headings.
                dg.PreferenceValue().HeaderText = "Check Status";
                dg.StyleInstructions().HeaderText = "Style Headings";
            }
        }

        /// <summary>
        /// Recomputes the button states unless the form is still loading, then clears isDirty.
        /// isDirty is cleared even when the refresh was skipped. If RefreshState throws, isDirty
        /// keeps its value, and the form shows an error box with an empty message and closes.
        /// </summary>
        private void ReloadRules()
        {
            try
            {
                if (isLoading == false)
                {
                    RefreshState();
                }
                isDirty = false;
            }
            catch (Exception e)
            {
                logger.LogDebug(e);
                HitError = true;
                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, ApplicationName + " Error", string.Empty, MessageBoxButtons.OK);
                Close();
            }
        }

        private void ApplyEditorMode(DataTypes.Legacy.EditorMode editMode)
        {
            // isChangingMode is true only while the combo boxes are refilled below and is reset at
            // the end.
            isChangingMode = true;
            if (editMode == DataTypes.Legacy.EditorMode.styleSettings)
            {
                var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, checkComboBox, currentCheckName);

                // A check id above zero always loads its options. A non-positive id loads options
                // only when it is the Ellipses check id; otherwise the combo boxes keep their
                // items.
                if (checkId > 0 || checkId == Core.Checks.Ellipses.CheckType.Id)
                {
                    LoadOptionsForCheck(checkId);
                }
            }
            else if (editMode is DataTypes.Legacy.EditorMode.styleItalics or DataTypes.Legacy.EditorMode.stylePrefixes or DataTypes.Legacy.EditorMode.styleSuperscripts)
            {
                var preferences = Lst<CheckPreferenceType>.Empty;
                if (editMode == DataTypes.Legacy.EditorMode.styleItalics)
                {
                    preferences = Core.Checks.Configuration.CheckPreferenceTypes.ItalicsStylePreferences;
                }
                else if (editMode == DataTypes.Legacy.EditorMode.styleSuperscripts)
                {
                    preferences = Core.Checks.Configuration.CheckPreferenceTypes.SuperscriptStylePreferences;
                }
                else if (editMode == DataTypes.Legacy.EditorMode.stylePrefixes)
                {
                    preferences = Core.Checks.Configuration.CheckPreferenceTypes.CompoundWordsStylePreferences;
                }
                FillComboBoxes(Lst<CheckOptionType>.Empty, preferences);
            }
            isChangingMode = false;
        }

        /// <summary>
        /// An unknown check id falls back to CheckType.Empty. The preference combo box is filled
        /// from the first option's preferences only, even when the check has several options.
        /// </summary>
        private void LoadOptionsForCheck(CheckId checkId)
        {
            var checkOptions = CheckTypes.GetById(checkId).IfNone(CheckType.Empty).Options;
            var preferences = checkOptions.First().Preferences;
            FillComboBoxes(checkOptions, preferences);
        }

        /// <summary>
        /// A combo box is cleared and refilled only when its list has at least one entry. An empty
        /// list, or a null combo box, leaves that box's items untouched, so stale items can remain.
        /// Each item pairs an integer key with display text.
        /// </summary>
        private void FillComboBoxes(Lst<CheckOptionType> checkOptions, Lst<CheckPreferenceType> preferences)
        {
            if (descriptionComboBox != null && checkOptions.Count > 0)
            {
                descriptionComboBox.Items.Clear();
                checkOptions.Map(x => CustomComboBoxItemInt.New(x.Key.Value, x.Value)).ToList().ForEach(x =>
                    {
                        descriptionComboBox.Items.Add(x);
                    }
                );
            }

            if (preferenceComboBox != null && preferences.Count > 0)
            {
                preferenceComboBox.Items.Clear();

                // Preference items show their value text after SplitByCapitalLetters, so the
                // display text can differ from the stored value.
                preferences.Map(x => CustomComboBoxItemInt.New(x.Value.Key.Value, x.Value.Value.SplitByCapitalLetters())).ToList().ForEach(y =>
                    {
                        preferenceComboBox.Items.Add(y);
                    }
                );

            }
        }

        /// <summary>
        /// Does nothing while loading. When the description combo box is empty no rows are shown or
        /// hidden, but the buttons are still refreshed.
        /// </summary>
        private void ApplyRuleFilter()
        {
            try
            {
                if (isLoading == false)
                {
                    var checkChoice = descriptionComboBox.Text;
                    if (string.IsNullOrEmpty(checkChoice) == false)
                    {
                        // WinForms will not hide the row that holds the current cell, so the
                        // selection and current cell are cleared before any row is hidden.
                        mainGrid.ClearSelection();
                        mainGrid.CurrentCell = null;
                        foreach (DataGridViewRow dgvr in mainGrid.Rows)
                        {
                            var rowVisible = false;
                            var checkName = string.Empty;
                            if (dgvr.CheckName().Value != null)
                            {
                                checkName = dgvr.CheckName().Value.ToString();
                            }

                            // A row can only stay visible when currentCheckName is non-empty and
                            // equals the row's check name exactly. A null check name is treated as
                            // an empty string, so that row is hidden.
                            if (string.IsNullOrEmpty(currentCheckName) == false && currentCheckName == checkName)
                            {
                                var ruleDescription = string.Empty;
                                if (dgvr.RuleDescription().Value != null)
                                {
                                    ruleDescription = dgvr.RuleDescription().Value.ToString();
                                    // Only descriptions with a left curly quote are normalised.
                                    // The left quote becomes a straight quote, and then every
                                    // straight quote becomes a right curly quote, so "‘re'" turns
                                    // into "’re’". A description with only straight quotes is
                                    // compared as stored.
                                    if (ruleDescription.IndexOf("‘", StringComparison.Ordinal) > -1)
                                    {
                                        ruleDescription = ruleDescription.Replace("‘", "'");
                                        ruleDescription = ruleDescription.Replace('\'', '’');
                                    }
                                }

                                // The match with the combo box text is exact and case sensitive.
                                if (string.IsNullOrEmpty(ruleDescription) == false && ruleDescription == checkChoice)
                                {
                                    mainGrid.Rows[dgvr.Index].Visible = true;
                                    rowVisible = true;
                                }
                            }

                            if (rowVisible == false)
                            {
                                // Every row that fails either test is hidden, including rows of
                                // other checks.
                                MakeRowNotVisible(dgvr);
                            }
                        }
                    }
                    // Runs whether or not rows were filtered, so the buttons follow the new
                    // visibility and the cleared selection.
                    RefreshState();
                }
            }
            catch (Exception e)
            {
                logger.LogDebug(e);
                HitError = true;
                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this, ApplicationName + " Error", string.Empty, MessageBoxButtons.OK);
                Close();
            }
        }

        private void RefreshState()
        {
            // The add button is updated before the second action button.
            UpdateAddButton();
            UpdateSaveButton();
        }

        private void UpdateAddButton()
        {
            // The button starts disabled, and each branch below can only turn it on. The final
            // value is also gated on the style not being read-only.
            var addButtonState = false;
            var activeRows = false;

            // The three preference modes always count as having active rows. Other modes need a
            // current check that is neither empty nor the all-checks entry.
            if (StyleSheetEditMode is DataTypes.Legacy.EditorMode.stylePrefixes or DataTypes.Legacy.EditorMode.styleItalics
                or DataTypes.Legacy.EditorMode.styleSuperscripts)
            {
                activeRows = true;
            }
            else
            {
                if (string.IsNullOrEmpty(currentCheckName) == false && currentCheckName != StyleSheetEditorValidationHelper.AllChecksText)
                {
                    activeRows = true;
                }
            }

            if (activeRows)
            {

                if (addButton != null && (StyleSheetEditMode is DataTypes.Legacy.EditorMode.styleExcludeWords or DataTypes.Legacy.EditorMode.styleFindReplace or DataTypes.Legacy.EditorMode.styleWildcards))
                {
                    addButton.Text = "Add";
                    if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleExcludeWords)
                    {
                        // Enabled only when the search text is non-empty and no live row already
                        // has that exception, compared in upper case. For example, typing "etc" is
                        // blocked by a stored "ETC". Deleted rows are skipped, and a
                        // DeletedRowInaccessibleException is ignored so the scan goes on.
                        if (string.IsNullOrEmpty(searchTextBox.Text) == false)
                        {
                            addButtonState = true;
                            var exception = searchTextBox.Text.ToUpper();
                            foreach (DataRow dr in dataTable.Rows)
                            {
                                try
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        if (dr.SearchFor().ToString().ToUpper() == exception)
                                        {
                                            addButtonState = false;
                                            break;
                                        }
                                    }
                                }
                                catch (DeletedRowInaccessibleException)
                                {
                                }
                            }
                        }
                    }
                    else
                    {
                        // BindButtonToRow sets the button text and selects any matching row before
                        // the enabled state is worked out.
                        var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, checkComboBox, currentCheckName);
                        BindButtonToRow(mainGrid, dataTable, addButton, checkId, currentCheckName, searchTextBox.Text, replaceTextBox.Text);
                        addButtonState = true;

                        // The button is turned off when the check does not use the replace column
                        // for something and the replace text is empty.
                        if (RowOptions.ReplaceWithColumnIsUsedForSomething(checkId) == false && string.IsNullOrEmpty(replaceTextBox.Text))
                        {
                            addButtonState = false;
                        }

                        if (dataTable != null)
                        {
                            // When a table is present, the helper's result replaces the state
                            // worked out above. It also sees the search text, the replace text and
                            // the always-find checkbox.
                            addButtonState = StyleSheetEditorDataTableHelper.EnableAddButton(dataTable, checkId, addButtonState, searchTextBox.Text, replaceTextBox.Text, alwaysFindOptionCheckBox.Checked);
                        }
                    }
                }
                else if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSettings)
                {
                    // Settings mode never changes the button text. It enables the button only when
                    // both combo boxes have text and a row is selected whose stored preference
                    // differs from the chosen one. A GetSelectedRowIndex result of -1 keeps the
                    // button disabled.
                    if (string.IsNullOrEmpty(descriptionComboBox.Text) == false && string.IsNullOrEmpty(preferenceComboBox.Text) == false)
                    {
                        var rowIndex = 0;
                        rowIndex = GetSelectedRowIndex();
                        if (rowIndex != -1 && preferenceComboBox.Text != mainGrid.Rows[rowIndex].PreferenceValue().ToValue())
                        {
                            addButtonState = true;
                        }
                    }
                }
                else
                {
                    if (addButton != null)
                    {
                        if (StyleSheetEditMode is DataTypes.Legacy.EditorMode.stylePrefixes or DataTypes.Legacy.EditorMode.styleItalics
                            or DataTypes.Legacy.EditorMode.styleSuperscripts)
                        {
                            // With text and a preference entered, the button starts as enabled
                            // "Add". If a selected row's description matches the search text,
                            // ignoring case, the button says "Change" when the preference differs.
                            // It is disabled when the preference is the same. For example, a row
                            // "anti" with preference A and input "ANTI" shows Change with
                            // preference B and is disabled with A.
                            if (string.IsNullOrEmpty(searchTextBox.Text) == false && string.IsNullOrEmpty(preferenceComboBox.Text) == false)
                            {
                                var buttonText = "Add";
                                var rowIndex = 0;
                                rowIndex = GetSelectedRowIndex();
                                addButtonState = true;
                                if (rowIndex != -1)
                                {
                                    var storedPreference = mainGrid.Rows[rowIndex].PreferenceValue().ToValue();
                                    var storedRuleDescription = mainGrid.Rows[rowIndex].RuleDescription().Value.ToString();
                                    // Only prefixes mode normalises the stored description's
                                    // quotes. The raw description is tested first and the
                                    // normalised one second, so typed text with either quote style
                                    // can match.
                                    if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.stylePrefixes)
                                    {
                                        storedRuleDescription = storedRuleDescription.Replace("‘", "'");
                                        storedRuleDescription = storedRuleDescription.Replace('\'', '’');
                                    }

                                    if (storedPreference != preferenceComboBox.Text)
                                    {
                                        if (searchTextBox.Text.ToUpper() == mainGrid.Rows[rowIndex].RuleDescription().Value.ToString().ToUpper())
                                        {
                                            buttonText = "Change";
                                        }
                                        else if (searchTextBox.Text.ToUpper() == storedRuleDescription.ToUpper())
                                        {
                                            buttonText = "Change";
                                        }
                                    }
                                    else
                                    {
                                        if (searchTextBox.Text.ToUpper() == mainGrid.Rows[rowIndex].RuleDescription().Value.ToString().ToUpper())
                                        {
                                            addButtonState = false;
                                        }
                                        else if (searchTextBox.Text.ToUpper() == storedRuleDescription.ToUpper())
                                        {
                                            addButtonState = false;
                                        }
                                    }
                                }
                                // Button text is set only in this branch, so in the other modes it
                                // keeps whatever it last showed.
                                addButton.Text = buttonText;
                            }
                        }
                    }
                }
            }

            if (addButton != null)
            {
                // A read-only style always leaves the add button disabled, whatever was worked out
                // above.
                SetButtonEnabled(addButton, addButtonState && isCurrentStyleReadOnly == false);
            }
        }

        /// <summary>
        /// Despite its name, this method sets only secondActionButton. When no row counts as
        /// selected it returns without touching the button, so the button keeps its previous
        /// enabled state.
        /// </summary>
        private void UpdateSaveButton()
        {
            var editDeleteButtonState = false;
            if (mainGrid != null)
            {
                foreach (DataGridViewRow dgr in mainGrid.Rows)
                {
                    // Once the grid has a current cell, any unselected row also sets the flag, so
                    // a current cell alone is enough.
                    if (dgr.Selected)
                    {
                        editDeleteButtonState = true;
                    }
                    else if (mainGrid.CurrentCell != null && mainGrid.CurrentCell.RowIndex > -1)
                    {
                        editDeleteButtonState = true;
                    }
                }

                // visibleRows stays 0 when a selection was found, so the single-visible-row rule
                // below only applies when nothing is selected.
                var visibleRows = 0;
                if (editDeleteButtonState is false)
                {
                    foreach (DataGridViewRow dgr in mainGrid.Rows)
                    {
                        if (dgr.Visible)
                        {
                            visibleRows++;
                        }
                    }
                }

                // A filter that leaves exactly one visible row counts as a selection, for example
                // after ApplyRuleFilter has cleared the current cell.
                if (visibleRows == 1)
                {
                    editDeleteButtonState = true;
                }
            }

            if (editDeleteButtonState)
            {
                var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, checkComboBox, currentCheckName);
                var overrideToEdit = false;

                if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSettings ||
                    StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleItalics || StyleSheetEditMode == DataTypes.Legacy.EditorMode.stylePrefixes ||
                    StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSuperscripts)
                {
                    // The description to match comes from the description combo box in settings
                    // mode and from the search box in the other preference modes.
                    var ruleDescription = StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSettings ? descriptionComboBox.Text : searchTextBox.Text;
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        try
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                // Only the first live row matching both the check name and the
                                // description is looked at, and the scan stops there. A preference
                                // different from the default state resource marks it as
                                // overridden.
                                if (dr.CheckName().ToString() == currentCheckName && dr.RuleDescription().ToString() == ruleDescription)
                                {
                                    if (dr.PreferenceValue().ToString() != Properties.Resources.DefaultStateValue)
                                    {
                                        overrideToEdit = true;
                                    }
                                    break;
                                }
                            }
                        }
                        catch (DeletedRowInaccessibleException)
                        {
                        }
                    }
                }
                else if (RowOptions.IsSearchReplaceCheck(checkId) == false || StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleExcludeWords)
                {
                    if (string.IsNullOrEmpty(searchTextBox.Text))
                    {
                        overrideToEdit = true;
                    }
                }
                else if (string.IsNullOrEmpty(replaceTextBox.Text))
                {
                    overrideToEdit = true;
                }


                if (overrideToEdit && isCurrentStyleReadOnly == false)
                {
                    SetButtonEnabled(secondActionButton, true);
                }
                else
                {
                    // In settings mode the button is simply disabled when there is no override or
                    // the style is read-only.
                    if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSettings)
                    {
                        SetButtonEnabled(secondActionButton, false);
                    }
                    else
                    {
                        // Other modes rescan the live rows of the current check for the typed
                        // text, ignoring case. Preference modes compare the description, exclude
                        // words and non-search-replace checks compare SearchFor, and search and
                        // replace checks compare ReplaceWith. The first hit enables the button
                        // unless the style is read-only.
                        editDeleteButtonState = false;

                        if (dataTable != null)
                        {
                            foreach (DataRow dr in dataTable.Rows)
                            {
                                try
                                {
                                    if (dr.RowState != DataRowState.Deleted)
                                    {
                                        if (dr.CheckName().ToString() == currentCheckName)
                                        {
                                            if (StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleItalics ||
                                                StyleSheetEditMode == DataTypes.Legacy.EditorMode.stylePrefixes ||
                                                StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleSuperscripts)
                                            {
                                                if (dr.RuleDescription().ToString().ToUpper() == searchTextBox.Text.ToUpper())
                                                {
                                                    editDeleteButtonState = true;
                                                    break;
                                                }
                                            }
                                            else if (RowOptions.IsSearchReplaceCheck(checkId) == false ||
                                                     StyleSheetEditMode == DataTypes.Legacy.EditorMode.styleExcludeWords)
                                            {
                                                if (dr.SearchFor().ToString().ToUpper() == searchTextBox.Text.ToUpper())
                                                {
                                                    editDeleteButtonState = true;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (dr.ReplaceWith().ToString().ToUpper() == replaceTextBox.Text.ToUpper())
                                                {
                                                    editDeleteButtonState = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (DeletedRowInaccessibleException)
                                {
                                }
                            }
                        }

                        if (editDeleteButtonState && isCurrentStyleReadOnly == false)
                        {
                            SetButtonEnabled(secondActionButton, true);
                        }
                        else
                        {
                            SetButtonEnabled(secondActionButton, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the table helper for the button caption and an optional row id, then selects that
        /// row in the grid through a RowSelector. With a null table the button text and the grid
        /// selection are left unchanged.
        /// </summary>
        private static void BindButtonToRow(DataGridView grid, DataTable table, Button button, CheckId checkId, string checkName, string searchFor, string replaceWith)
        {
            var rowSelector = new RowSelector();
            rowSelector.Grid = grid;
            if (table != null)
            {
                var (buttonText, rowUniqueId) = StyleSheetEditorDataTableHelper.GetButtonAndRowUniqueId(table, checkId, checkName, searchFor, replaceWith);
                button.Text = buttonText;
                rowUniqueId.IfSome(rowSelector.SelectRowByStyleId);
            }
        }

        /// <summary>
        /// Sets Enabled on a non-null button, then copies the same value into the view model linked
        /// to that button. Each With call passes the value in one position and null in the others.
        /// The returns mean at most one view model is updated per call.
        /// </summary>
        private void SetButtonEnabled(Button button, bool enabled)
        {
            if (button != null)
            {
                button.Enabled = enabled;
            }

            if (button == alwaysFindButton && AlwaysFindViewModel != null)
            {
                AlwaysFindViewModel = AlwaysFindViewModel.With(null, null, null, null, null, null, null, enabled, null, null);
                return;
            }

            // The second action button's state goes into AlwaysFindViewModel, one position after
            // the always-find button's.
            if (button == secondActionButton && AlwaysFindViewModel != null)
            {
                AlwaysFindViewModel = AlwaysFindViewModel.With(null, null, null, null, null, null, null, null, enabled, null);
                return;
            }

            if (button == neverFindButton && NeverFindViewModel != null)
            {
                NeverFindViewModel = NeverFindViewModel.With(null, null, null, enabled, null, null);
                return;
            }

            // advancedRemoveButton has its own position in NeverFindViewModel, next to the
            // never-find button's.
            if (button == advancedRemoveButton && NeverFindViewModel != null)
            {
                NeverFindViewModel = NeverFindViewModel.With(null, null, null, null, enabled, null);
                return;
            }

            if (button == wildcardButton && WildcardViewModel != null)
            {
                WildcardViewModel = WildcardViewModel.With(null, null, null, null, enabled, null, null);
                return;
            }

            // wildcardRemoveButton2 is the last check, so no return is needed after it. A button
            // that matches none of these only has its Enabled property set.
            if (button == wildcardRemoveButton2 && WildcardViewModel != null)
            {
                WildcardViewModel = WildcardViewModel.With(null, null, null, null, null, enabled, null);
            }
        }
    }
}
