/*
 * Connects the editor form's WinForms events (combo selections, text edits, grid cell entry,
 * validation and row entry, key presses, quote-style buttons and closing) to presenter calls and
 * status helpers. Cell validation is one-shot: a CellEnter handler sets blnLoaded, and the first
 * validation after it runs VerifyEntry and clears the flag. Row selection is funnelled through
 * ShowChecksAsTrigger, which branches on StyleSheetEditMode. The find/replace, exclude-words and
 * wildcard modes ask a presenter to select the row and then refill suggestion choices. The list
 * modes copy the row into the check combo and description controls, and the remaining modes copy
 * find and replace text into the legacy boxes. Presenter results are matched into a success branch
 * that refills controls and a failure branch that calls ShowAlert, and combo text set from code
 * has its SelectedIndexChanged handler detached while the text changes.
 */
using System;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : System.Windows.Forms.Form
    {
        private void cboAlwaysSuggestChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starts empty so the view model update at the end still runs, with an empty id, when
            // the combo is null or its selection is not a CustomComboBoxItem.
            CheckId checkId = CheckId.Empty;
            if (cboAlwaysSuggestChoice is not null && cboAlwaysSuggestChoice.SelectedItem is CustomComboBoxItem selectedItem)
            {
                (CheckId c, object o) = selectedItem.FromCustomComboBoxItem();
                checkId = c;
                _ = WildcardPresenter.DropdownItemSelected(WildcardViewModel, (c, o))
                         .Match(
                             x => { FillTheWildcardGroupSuggestChoices(x, null); },
                             y => { ShowAlert(y); },
                             null
                         );
                InferResolveGroupNameTextBoxStatus();
            }

            // Null when the combo itself is null, because of the null-conditional.
            InferChecksListInfoBox = cboAlwaysSuggestChoice?.Text;
            // The "all checks" label is passed on as an empty string, so EnableDisableWindow never
            // receives that label as a check or group name.
            var tempCheckOrGroupName = InferChecksListInfoBox == StyleSheetEditorValidationHelper.AllChecksText ? string.Empty : InferChecksListInfoBox;
            EnableDisableWindow(grdWildcardGroups, tempCheckOrGroupName, "SuggestChoice");

            InferSaveButtonStatus(btnSaveWildcard);
            // Find and replace text are taken from the current WildcardViewModel, not from the
            // text boxes.
            UpdateWildcardViewModel(grdWildcardGroups, txtFindWhat, chkCaseSensitiveWildcard, checkId, InferChecksListInfoBox, WildcardViewModel.FindText, WildcardViewModel.ReplaceText);
        }

        /// <summary>
        /// Acts only when this combo holds a CustomComboBoxItemInt and a legacy check is selected.
        /// The legacy check's display name must also resolve to a known check type; if the lookup
        /// finds none, nothing is applied.
        /// </summary>
        private void cboChecksToInclude_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedItem = cboChecksToInclude.SelectedItem as CustomComboBoxItemInt;

            if (selectedItem is not null)
            {
                if (cboLegacyChecks.SelectedItem is not null)
                {
                    CheckTypes.GetByDisplayName(cboLegacyChecks.SelectedItem.ToString())
                              .IfSome(x => SelectCheckOption(x, selectedItem));
                }
            }
        }

        /// <summary>
        /// The check type lookup is passed on as an optional value, so
        /// EnableDisableWindowOnCheckForNeverFind is called even when the display name matches no
        /// check.
        /// </summary>
        private void cboLegacyChecks_SelectedIndexChanged(object sender, EventArgs e)
        {
            InferChecksListInfoBox = cboLegacyChecks.Text;
            EnableDisableWindowOnCheckForNeverFind(CheckTypes.GetByDisplayName(InferChecksListInfoBox));
        }

        private void cboCheckToInclude_TextChanged(object sender, EventArgs e)
        {
            InferRemoveAddStatus();
        }

        /// <summary>
        /// Each of these find, replace and exclude text boxes recomputes every save button's state
        /// on every keystroke.
        /// </summary>
        private void txtAlwaysFindSearchFor_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        private void txtAlwaysFindReplaceWith_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        private void txtWildcardFind_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        private void txtWildcardReplace_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        private void onstxtNeverFind_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        private void onstxtNeverFindFindExclude_TextChanged(object sender, EventArgs e)
        {
            InferSaveButtonsStatus();
        }

        /// <summary>
        /// All three grids share the one-shot validation in grdChecksToInclude_CellValidating.
        /// </summary>
        private void grdAlwaysFinds_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            grdChecksToInclude_CellValidating(sender, e);
        }

        private void grdOnceFinds_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            grdChecksToInclude_CellValidating(sender, e);
        }

        private void grdWildcardGroups_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            grdChecksToInclude_CellValidating(sender, e);
        }

        /// <summary>
        /// blnLoaded is set by the CellEnter handlers and cleared here whether or not VerifyEntry
        /// passed. Only the next CellEnter re-arms it, so within one cell entry only the first
        /// validation reaches VerifyEntry.
        /// </summary>
        private void grdChecksToInclude_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (blnLoaded)
            {
                if (!VerifyEntry(sender))
                {
                    // Cancelling keeps the grid's focus on the failing cell.
                    e.Cancel = true;
                }

                blnLoaded = false;
            }
        }

        /// <summary>
        /// Re-arms the one-shot validation for the cell just entered.
        /// </summary>
        private void grdChecksToInclude_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void grdAlwaysFinds_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void grdExpressions_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void grdOnceFind_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void grdWildcardGroups_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        private void grdSettings_CellEnter(object sender, DataGridViewCellCancelEventArgs e)
        {
            blnLoaded = true;
        }

        /// <summary>
        /// bteLoading is set by key values 38 or 40 in grdAlwaysFinds_KeyDown. When it is set,
        /// ShowChecksAsTrigger runs with null event args, so it resolves the row through
        /// IndexOfFirstRow rather than a cell's row.
        /// </summary>
        private void grdAlwaysFinds_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (bteLoading)
            {
                ShowChecksAsTrigger(sender, null);
            }

            bteLoading = false;

            // Save status is recomputed only for validations that do not come from loading data
            // into the grid.
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridSaveStatus(grdAlwaysFinds);
            }
        }

        /// <summary>
        /// This grid updates delete status on validation, not save status.
        /// </summary>
        private void grdOnceFinds_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridDeleteStatus(grdOnceFinds);
            }
        }

        private void grdSettings_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridSaveStatus(grdSettings);
            }
        }

        private void grdItalics_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridDeleteStatus(grdItalics);
            }
        }

        private void grdSuperscripts_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridDeleteStatus(grdSuperscripts);
            }
        }

        /// <summary>
        /// Same sequence as grdAlwaysFinds_CellValidated, including clearing the shared bteLoading
        /// flag.
        /// </summary>
        private void grdWildcardGroups_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (bteLoading)
            {
                ShowChecksAsTrigger(sender, null);
            }

            bteLoading = false;

            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridSaveStatus(grdWildcardGroups);
            }
        }

        private void grdChecksToInclude_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.IsNotRaisedByDataGridLoading())
            {
                InferGridDeleteStatus(grdChecksToInclude);
            }
        }

        /// <summary>
        /// Sets the current check combo's text to the given check name without running that combo's
        /// own selection logic. The handler to detach is picked by comparing the combo's Name with
        /// five known combos.
        /// </summary>
        private void TickOptionsFromLists(string pstrMatch)
        {
            EventHandler selectedIndexChangedEventHandler = null;
            if (cboCurrentChecks is not null)
            {
                var comboName = cboCurrentChecks.Name;
                if (comboName == nameof(cboAlwaysSuggestChoice))
                {
                    selectedIndexChangedEventHandler = cboAlwaysSuggestChoice_SelectedIndexChanged;
                }
                else if (comboName == nameof(cboAlwaysFindChoice))
                {
                    selectedIndexChangedEventHandler = cboAlwaysFindChoice_SelectedIndexChanged;
                }
                else if (comboName == nameof(cboNeverFindChoice))
                {
                    selectedIndexChangedEventHandler = cboNeverFindChoice_SelectedIndexChanged;
                }
                else if (comboName == nameof(cboCheckToInclude))
                {
                    selectedIndexChangedEventHandler = cboCheckToInclude_SelectedIndexChanged;
                }
                else if (comboName == nameof(cboLegacyChecks))
                {
                    selectedIndexChangedEventHandler = cboLegacyChecks_SelectedIndexChanged;
                }

                // If the name matches none of the five, the handler stays null, and removing and
                // then adding a null delegate leaves the subscriptions as they were.
                cboCurrentChecks.SelectedIndexChanged -= selectedIndexChangedEventHandler;
                // An empty or "all checks" value is shown as the AllChecksText label; any other
                // value is written as given.
                cboCurrentChecks.Text = StyleSheetEditorValidationHelper.IsChecksDropdownValueEmptyOrAllChecks(pstrMatch) ?
                                           StyleSheetEditorValidationHelper.AllChecksText :
                                           pstrMatch;
                // The handler is reattached only after the text is set, because assigning Text can
                // raise SelectedIndexChanged and re-run presenter or option logic.
                cboCurrentChecks.SelectedIndexChanged += selectedIndexChangedEventHandler;
                // Runs on the combo's final text, so an empty match infers the window from the
                // AllChecksText label.
                InferWindowFromCheckName(cboCurrentChecks.Text);
            }
        }

        /// <summary>
        /// The sender is not used; every branch reads its row from grdExpressions, whichever grid
        /// raised the event.
        /// </summary>
        private void ShowChecksAsTrigger(object sender, DataGridViewCellEventArgs e)
        {
            var rowIndex = GetRowIndex(e);

            // A negative index, either from the event or from IndexOfFirstRow, clears _isRowEnter
            // and leaves every control unchanged.
            if (rowIndex < 0)
            {
                _isRowEnter = false;
                return;
            }

            if (StyleSheetEditMode == EditorMode.styleFindReplace)
            {
                var dataGridViewRow = grdExpressions.Rows[rowIndex];
                // The row's unique id text is parsed as a GUID: success gives StyleUniqueId.New of
                // that value and failure gives StyleUniqueId.Empty. The row's check id and check
                // or group name go to the presenter with it.
                _ = AlwaysFindPresenter.SelectRow(AlwaysFindViewModel,
                                                  GuidHelper.Parse(dataGridViewRow.UniqueId().ToValue())
                                                            .Match<StyleUniqueId>(StyleUniqueId.New, StyleUniqueId.Empty),
                                                  CheckId.New(dataGridViewRow.CheckId().ToValue()), dataGridViewRow.CheckOrGroupName().ToValue())
                                      .Match(
                                          x => { FillTheAlwaysFindSuggestChoices(x, null); },
                                          ShowAlert,
                                          null
                                      );
            }
            else if (StyleSheetEditMode == EditorMode.styleExcludeWords)
            {
                var dataGridViewRow = grdExpressions.Rows[rowIndex];
                // Same selection pattern as the always-find branch, but it goes to the never-find
                // presenter and suggestion list.
                _ = NeverFindPresenter.SelectRow(NeverFindViewModel,
                                                 GuidHelper.Parse(dataGridViewRow.UniqueId().ToValue())
                                                           .Match<StyleUniqueId>(StyleUniqueId.New, StyleUniqueId.Empty),
                                                 CheckId.New(dataGridViewRow.CheckId().ToValue()), dataGridViewRow.CheckOrGroupName().ToValue())
                                     .Match(
                                         x => { FillTheNeverFindSuggestChoices(x, null); },
                                         y => { ShowAlert(y); },
                                         null
                                     );
            }
            else if (StyleSheetEditMode == EditorMode.styleWildcards)
            {
                var dataGridViewRow = grdExpressions.Rows[rowIndex];
                // Same selection pattern again, against the wildcard presenter and the wildcard
                // suggestion choices.
                _ = WildcardPresenter.SelectRow(WildcardViewModel,
                                                GuidHelper.Parse(dataGridViewRow.UniqueId().ToValue())
                                                          .Match<StyleUniqueId>(StyleUniqueId.New, StyleUniqueId.Empty),
                                                CheckId.New(dataGridViewRow.CheckId().ToValue()), dataGridViewRow.CheckOrGroupName().ToValue())
                                     .Match(
                                         x => { FillTheWildcardGroupSuggestChoices(x, null); },
                                         ShowAlert,
                                         null
                                     );
            }
            else if ((StyleSheetEditMode == EditorMode.styleSettings) ||
                     (StyleSheetEditMode == EditorMode.stylePrefixes) ||
                     (StyleSheetEditMode == EditorMode.styleItalics) ||
                     (StyleSheetEditMode == EditorMode.styleSuperscripts) ||
                     (StyleSheetEditMode == EditorMode.styleChecksToInclude))
            {
                // Stays true while row values are copied into controls. The checks-to-include
                // branch below returns before the reset, so on that path this flag and _isRowEnter
                // are left as they are.
                _isTemporarilyVeryLoading = true;
                var dataGridViewRow = grdExpressions.Rows[rowIndex];

                if (cboCurrentChecks is not null)
                {
                    // Puts the row's check name into the current combo with its handler detached,
                    // then mirrors the resulting text into the info box.
                    TickOptionsFromLists(dataGridViewRow.CheckName().ToValue());
                    InferChecksListInfoBox = cboCurrentChecks.Text;
                }

                if (StyleSheetEditMode == EditorMode.styleChecksToInclude)
                {
                    var preferenceValue = dataGridViewRow.PreferenceValue().ToValue();
                    // The never-find window state follows the check type looked up from the row's
                    // numeric check id.
                    EnableDisableWindowOnCheckForNeverFind(
                        CheckTypes.GetById(CheckId.New(dataGridViewRow.CheckId().ToValue()))
                    );

                    // The preference value becomes the checks-to-include combo text, with that
                    // combo's handler detached.
                    UpdateChecksToIncludeCombo(preferenceValue);
                    return;
                }
                else
                {
                    ShowOptionsForLists(StyleSheetEditMode);
                    _isRowEnter = true;

                    // The description goes through PrefixHelper.ConvertSingleToSmartQuotes. It
                    // lands in cboCheckDescription when that exists, otherwise in txtLegacyFind.
                    var checkDescription = PrefixHelper.ConvertSingleToSmartQuotes(dataGridViewRow.RuleDescription().ToValue());

                    if (cboCheckDescription is not null)
                    {
                        cboCheckDescription.Text = checkDescription;
                    }
                    else if (txtLegacyFind is not null)
                    {
                        txtLegacyFind.Text = checkDescription;
                    }

                    txtPreferenceValue.Text = dataGridViewRow.PreferenceValue().ToValue();
                }

                _isTemporarilyVeryLoading = false;
            }
            else
            {
                // Negative indexes already returned above, so this block runs for every row that
                // reaches this branch.
                if (rowIndex > -1)
                {
                    // Kept false while the legacy boxes are filled and set back to true after the
                    // save buttons are recomputed.
                    _temporaryNotLoading = false;
                    txtLegacyFind.Text = grdExpressions.Rows[rowIndex].SearchFor().ToValue();

                    // Replace text is copied only while the replace box is visible, so a hidden
                    // box keeps whatever it held.
                    if (txtLegacyReplace.Visible)
                    {
                        txtLegacyReplace.Text = grdExpressions.Rows[rowIndex].ReplaceWith().ToValue();
                    }

                    TickOptionsFromLists(grdExpressions.Rows[rowIndex].CheckName().ToValue());
                    InferChecksListInfoBox = cboCurrentChecks.Text;
                    try
                    {
                        // The row's check id is read as an integer. A value that is not a number
                        // throws, the catch swallows it, and the case-sensitive controls keep their
                        // previous state.
                        var id = Convert.ToInt32(
                            grdExpressions.Rows[rowIndex].CheckId().ToValue());

                        // The case-sensitive controls appear only outside exclude-words mode, and
                        // only for the PreferredSpelling and ConfusedWords checks. In every other
                        // case they are hidden and unchecked.
                        if (StyleSheetEditMode != EditorMode.styleExcludeWords)
                        {
                            if (id == (int)CheckTypes.PreferredSpelling.Id ||
                                id == (int)CheckTypes.ConfusedWords.Id)
                            {
                                chkCaseSensitiveFindReplace.Visible = true;
                                lblCaseSensitive.Visible = true;
                                var temp = grdExpressions.Rows[rowIndex].CaseSensitive().ToValue();

                                // Empty text leaves the box unchecked; "True" checks it. Any text
                                // Convert.ToBoolean rejects throws into the catch after the
                                // controls were already made visible.
                                if (!string.IsNullOrEmpty(temp))
                                {
                                    var caseSensitiveFail = Convert.ToBoolean(temp);
                                    chkCaseSensitiveFindReplace.Checked = caseSensitiveFail;
                                }
                                else
                                {
                                    chkCaseSensitiveFindReplace.Checked = false;
                                }
                            }
                            else
                            {
                                chkCaseSensitiveFindReplace.Visible = false;
                                lblCaseSensitive.Visible = false;
                                chkCaseSensitiveFindReplace.Checked = false;
                            }
                        }
                        else
                        {
                            chkCaseSensitiveFindReplace.Visible = false;
                            lblCaseSensitive.Visible = false;
                            chkCaseSensitiveFindReplace.Checked = false;
                        }
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }

                InferSaveButtonsStatus();
                _temporaryNotLoading = true;
            }

            _isRowEnter = false;
        }

        /// <summary>
        /// Null event args come from the CellValidated paths and fall back to IndexOfFirstRow.
        /// Otherwise the event's own row index is used, which can be -1.
        /// </summary>
        private int GetRowIndex(DataGridViewCellEventArgs e)
        {
            var rowIndex = -1;
            if (e != null)
            {
                rowIndex = e.RowIndex;
            }
            else
            {
                rowIndex = IndexOfFirstRow();
            }

            return rowIndex;
        }

        /// <summary>
        /// Unlike the other row-enter handlers, this one syncs the controls without first starting
        /// an edit.
        /// </summary>
        private void grdAlwaysFinds_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            ShowChecksAsTrigger(sender, e);
        }

        private void grdSettings_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // BeginEdit(false) opens the current cell for editing without selecting all of its
            // contents, and then the controls are synced to the row.
            grdSettings.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdPrefixes_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdPrefixes.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdItalics_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdItalics.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdSuperscripts_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdSuperscripts.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdWildcardGroups_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdWildcardGroups.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdOnceFind_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdOnceFinds.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        private void grdChecksToInclude_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            grdChecksToInclude.BeginEdit(false);
            ShowChecksAsTrigger(sender, e);
        }

        /// <summary>
        /// Setting the text with the handler detached keeps cboChecksToInclude_SelectedIndexChanged
        /// from applying a check option through SelectCheckOption.
        /// </summary>
        private void UpdateChecksToIncludeCombo(String checkValue)
        {
            EventHandler selectedIndexChangedEventHandler = cboChecksToInclude_SelectedIndexChanged;
            cboChecksToInclude.SelectedIndexChanged -= selectedIndexChangedEventHandler;
            cboChecksToInclude.Text = checkValue;
            cboChecksToInclude.SelectedIndexChanged += selectedIndexChangedEventHandler;
        }

        // Triggers the "show the check types as listed in the listbox" event on row enter when keys are pressed.
        private void grdAlwaysFinds_KeyDown(object sender, KeyEventArgs e)
        {
            // Key values 38 and 40 arm bteLoading, so the next CellValidated on this grid re-syncs
            // the controls through ShowChecksAsTrigger.
            if ((e.KeyValue == 38) || (e.KeyValue == 40))
            {
                bteLoading = true;
            }

            // The modifier test is an exact equality, so Ctrl+V pastes but Ctrl+Shift+V does not.
            if ((e.Modifiers == Keys.Control) && (e.KeyCode == Keys.V))
            {
                ClipboardEnterTextInCurrentCell(grdAlwaysFinds, null);
            }
        }

        /// <summary>
        /// A null predicate defaults to IsFocusedOnTextEditor. Clipboard text is converted to the
        /// cell's ValueType, so "12" pasted into an Int32 cell stores 12. A failed conversion, a
        /// missing current cell or a clipboard error is swallowed, and the cell keeps its value.
        /// </summary>
        private static void ClipboardEnterTextInCurrentCell(DataGridView grid, Func<bool> getIsFocusedOnTextEditor)
        {
            try
            {
                if (getIsFocusedOnTextEditor is null)
                {
                    getIsFocusedOnTextEditor = IsFocusedOnTextEditor;
                }

                if (getIsFocusedOnTextEditor())
                {
                    var dataCell = grid.CurrentCell;
                    if (!dataCell.ReadOnly)
                    {
                        var data = System.Windows.Forms.Clipboard.GetText();
                        dataCell.Value = Convert.ChangeType(data, dataCell.ValueType);
                    }
                }
            }
            catch (Exception)
            {
                // note if you get to here a bad error has occurred
            }
        }

        private void cboCheckDescription_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedIndex = cboCheckDescription.SelectedItem as CustomComboBoxItemInt;
            // The check is resolved from the edit mode, the current combo and the info box. An
            // unknown id becomes CheckType.Empty, which matches none of the four checks below.
            var checkType = CheckTypes.GetById(StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, cboCurrentChecks, InferChecksListInfoBox))
                                      .IfNone(CheckType.Empty);

            if (checkType == CheckTypes.StylePoints ||
                checkType == CheckTypes.AbbrevWithoutDefinitions ||
                checkType == CheckTypes.AbbrevInTwoForms ||
                checkType == CheckTypes.Cleanup)
            {
                // Only these four checks map the chosen description to an option key. For these
                // checks nothing is applied unless the selected item is a CustomComboBoxItemInt.
                if (selectedIndex is not null)
                {
                    // The selected item's integer value is used as an option key in the check's
                    // options. The matching option's preferences then go to the radio controls,
                    // with an empty option list as the first argument.
                    var optionType = CheckOptionTypeExtensions.FromKey(checkType.Options, CheckOptionTypeKey.New(selectedIndex.Value));
                    AssignValuesToRadioBoxControls(Lst<CheckOptionType>.Empty, optionType.Preferences);
                }
            }
        }

        /// <summary>
        /// Unlike the three custom-quote buttons, success here passes only the first item of the
        /// result to SetStylistQuoteButtons instead of calling SetStylist.
        /// </summary>
        private void InferOpenCloseRadioButtonStatus(object sender, EventArgs e)
        {
            _ = GetCustomQuoteStyle("")
                .Match(
                    x => { SetStylistQuoteButtons(x.Item1); },
                    ShowAlert,
                    null
                );
        }

        /// <summary>
        /// Start, End and Apostrophe each ask GetCustomQuoteStyle for their own part. Success
        /// applies the returned state and data through SetStylist; failure shows an alert.
        /// </summary>
        private void btnCustomStart_Click(object sender, EventArgs e)
        {
            _ = GetCustomQuoteStyle("Start")
                .Match(
                    x => { SetStylist(x.customStyleState, x.data); },
                    y => { ShowAlert(y); },
                    null
                );
        }

        private void btnCustomEnd_Click(object sender, EventArgs e)
        {
            _ = GetCustomQuoteStyle("End")
                .Match(
                    x => { SetStylist(x.customStyleState, x.data); },
                    ShowAlert,
                    null
                );
        }

        private void btnCustomApostrophe_Click(object sender, EventArgs e)
        {
            _ = GetCustomQuoteStyle("Apostrophe")
                .Match(
                    x => { SetStylist(x.customStyleState, x.data); },
                    y => { ShowAlert(y); },
                    null
                );
        }
        #region Form events

        private void BttnAddCheck_Click(object sender, EventArgs e)
        {
            AddChecksToForm();
        }

        private void CbxWildcardList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast to a WildOptions value, so the combo's item order must
            // match that enumeration.
            var strToAdd = TextAdjuster.ReturnWildcardCharacter((TorvoTor.PerfectIt.Core.DataTypes.GlobalVars.WildcardOptions.WildOptions)cbxWildcardList.SelectedIndex);

            // _replaceWithFocus is set by txtLegacyReplace_GotFocus. While it is false the
            // character goes to the find box, otherwise to the replace box.
            if (!_replaceWithFocus)
            {
                txtWildcardFind.Text += strToAdd;
            }
            else
            {
                txtWildcardReplace.Text += strToAdd;
            }
            // Assigning a different SelectedIndex raises this handler again. That nested run
            // appends the text for index 25 before its own assignment finds the index unchanged.
            cbxWildcardList.SelectedIndex = 25;
        }

        /// <summary>
        /// The state's runtime type picks the action. NoStyleChange and any unlisted state do
        /// nothing.
        /// </summary>
        private void ApplyCustomStyleReturnState(CustomStyleReturnState state)
        {
            Action action;
            switch (state)
            {
                case NewCustomStyle _:
                    action = AddNewCustomStyle;
                    break;
                case ExistingCustomStyle _:
                    action = UpdateExistingCustomStyle;
                    break;
                case NoStyleChange _:
                    action = () => { };
                    break;
                default:
                    action = () => { };
                    break;
            }

            action();
        }

        private void StyleSheetEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only find/replace mode saves on close, in this order: settings, then always-finds,
            // then wildcards.
            if (StyleSheetEditMode == EditorMode.styleFindReplace)
            {
                SaveSettingsStyle();
                SaveAlwaysFinds();
                SaveWildcards();
            }

            // The result is OK on every close. grdExpressions may be null, hence the
            // null-conditional, and EndEdit runs after the saves above.
            DialogResult = DialogResult.OK;
            grdExpressions?.EndEdit();
        }

        private void txtLegacyReplace_GotFocus(object sender, System.EventArgs e)
        {
            _replaceWithFocus = true;
        }

        /// <summary>
        /// On focus, the wildcard view model is rebuilt with the replace box's current text, and
        /// the form is then refreshed from the view models.
        /// </summary>
        private void txtWildcardReplace_GotFocus(object sender, EventArgs e)
        {
            var model = WildcardViewModel;
            var replaceText = txtWildcardReplace.Text;
            WildcardViewModel = model.With(
                ReplaceText: replaceText);
            UpdateFromViewModel(null);
        }

        /// <summary>
        /// Same refresh as the wildcard replace box, applied to AlwaysFindViewModel with the
        /// always-find replace text.
        /// </summary>
        private void txtAlwaysFindReplaceWith_GotFocus(object sender, EventArgs e)
        {
            var model = AlwaysFindViewModel;
            var replaceText = txtAlwaysFindReplaceWith.Text;
            AlwaysFindViewModel = model.With(
                ReplaceText: replaceText);
            UpdateFromViewModel(null);
        }
        #endregion
    }
}
