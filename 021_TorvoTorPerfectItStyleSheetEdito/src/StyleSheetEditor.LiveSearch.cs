/*
 * Handles the style sheet editor's live-search, live-instruction, search-term, find/replace,
 * check-type-choice and option edits, and restores the available-checks grid on undo. Button and
 * combo handlers first pass the sender through VerifyEntry. They then read the selected grid row
 * or combo items and build a check id, a unique id (a parsed guid, or Empty when parsing fails)
 * and a preference. These values go to LiveCheckStringsCon or one of the repositories, usually
 * inside CursorWait so the wait cursor shows during the save. Each call yields a two-sided result
 * whose failure side is routed to an error handler and whose success side goes to a success
 * handler. The Update… methods also pass act-wrapped callbacks so the handler can reselect the
 * saved row and show the return state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Rebuilds _availableChecks from the given view models in styleChecksToInclude mode and
        /// rebinds it to dataGridViewResults. It then reapplies the caller's previous filter text
        /// so the grid looks as it did before the change being undone.
        /// </summary>
        private void UndoCheckList(IEnumerable<StyleItemViewModel> oldAvailableChecks, string previousFilterSearch)
        {
            // Update the data table.
            // Create the new table.
            _availableChecks = StyleSheetEditorQuery.CreateDataTable(oldAvailableChecks, EditorMode.styleChecksToInclude, _options);
            dataGridViewResults.DataSource = _availableChecks;
            dataGridViewResults.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // An empty table (zero rows) leaves the results grid disabled rather than showing an
            // empty, clickable grid.
            dataGridViewResults.Enabled = _availableChecks.Rows.Count > 0;
            FormatGrid(dataGridViewResults);
            buttonSelectAll(EditorMode.styleChecksToInclude);

            buttonAdvancedOptions.Enabled = false;
            // The change handler is attached to the newly created table, because the grid is now
            // bound to it rather than to the earlier one.
            AddPropertyChangedEventHandler(_availableChecks, CheckStatusChanged);
            // Filtering runs last, after the table is bound and formatted, so the saved search
            // text applies to the rows that were just created.
            SetFilterOnDisplayData(dataGridViewResults, previousFilterSearch, MultipleFilterMode);

            EnableWelcome(false);
        }

        /// <summary>
        /// Shows or hides both "no filter results" labels together.
        /// </summary>
        private void EnableWelcome(bool welcomeIsOn)
        {
            labelNoFilterResults.Visible = welcomeIsOn;
            labelNoFilterResultsAdditionalText.Visible = welcomeIsOn;
            // The main label's text is cleared whether the labels are being shown or hidden, so
            // any earlier message never reappears.
            labelNoFilterResults.Text = string.Empty;
        }

        private void HandleSaveSuccess(Control dialogReferralControl)
        {
            // The title is updated on every successful save, before the early return, so it
            // changes even when no balloon is shown.
            TaskbarTitle = StyleSheetEditorTitleCon.AutosavedTitle(CurrentStyle);

            if (!ShouldShowSaveBalloon())
                return;

            Balloons balloons = new Balloons();
            // Balloon slot 7 supplies both the text and the title; it stays up for 8000 ms.
            DialogHelper.ShowBalloon(dialogReferralControl, balloons.arrBalloonText[7],
                balloons.arrBalloonTitles[7], 8000);

            balloons.BalloonsShown[7] = true;
            // The flag was just set to true, so this always passes false, recording that the save
            // balloon has now been shown.
            SaveBalloonVisibilitySetting(!balloons.BalloonsShown[7]);
        }

        private void StyleAlreadyExistsMessage(Control dialogReferral, StyleId styleCheckFound)
        {
            // The message is the localised prefix followed by the existing style's name and a full
            // stop, shown for 8000 ms.
            DialogHelper.ShowBalloon(dialogReferral, LocalisedMessages.StyleSheetEditor.Validation.StyleRuleAlreadyExists + styleCheckFound.Name + ".",
                LocalisedMessages.Styles.SetBreaker.StyleNotAdded, 8000);
        }

        private void StyleSheetEditor_Resize(object sender, EventArgs e)
        {
            // Resize work only runs when the sender passes VerifyEntry, and it runs under the wait
            // cursor.
            if (VerifyEntry(sender))
            {
                this.CursorWait(StyleSheetEditor_Resize_actions);
            }
        }

        private void findRules_Button_LiveSearch_Click(object sender, EventArgs eventArgs)
        {
            // Nothing happens when the sender fails verification or the rule text is empty or
            // whitespace.
            if (!VerifyEntry(sender) || string.IsNullOrWhiteSpace(findingRules.Text))
            {
                return;
            }

            DataRow oldRecord = null;

            // The rule combo must hold a CustomComboBoxItemInt; any other item, or no selection,
            // ends the handler silently.
            var customComboBoxItemInt = comboBoxChecks4.SelectedItem as CustomComboBoxItemInt;
            if (customComboBoxItemInt == null)
                return;
            // The preference is read once, before scanning, and is reused for whichever row
            // matches.
            var preferenceSelected = WhatCheckPreferenceIsThis();

            var checkType = CheckType.Empty;

            foreach (var datarow in _includedChecks.Rows.Cast<DataRow>())
            {
                // A display name that CheckTypes does not recognise resolves to CheckType.Empty,
                // which can never pass the guard after the loop.
                checkType =
                    CheckTypes.GetByDisplayName(datarow.CheckName().ToString())
                              .IfNone(CheckType.Empty);

                // A row matches only when both the check's display name and the rule description
                // equal the typed text and the chosen combo item, ignoring case; the first match
                // wins.
                if ((checkType.DisplayName.Value.ToLower() == findingRules.Text.ToLower()) &&
                    (datarow.RuleDescription().ToString().ToLower() == customComboBoxItemInt.Text.ToLower()))
                {
                    oldRecord = datarow;
                    break;
                }
            }

            // checkType is reassigned on every pass, so it is only trusted together with a found
            // row. Example: with no match, checkType holds the last row's type but oldRecord is
            // still null, so nothing is saved.
            if (oldRecord != null && checkType != CheckType.Empty)
            {
                var checkId = checkType.Id;
                var uniqueId = oldRecord.UniqueId();
                // The row's stored instruction string is carried into the update so the custom
                // check keeps its existing wording.
                var customFormat = new StyleInstructions(oldRecord.StyleInstructions().ToString());

                this.CursorWait(() =>
                {
                    // Save adjustment to the style.
                    var styleCheckToUpdate =
                        LiveCheckStringsCon.CreateCustomCheck(CurrentStyle, _repository, checkId, uniqueId,
                            customFormat, preferenceSelected,
                            _uniqueIdsRepository);

                    // The result is tested before either handler runs, so each branch calls exactly
                    // one handler: failures go only to the error path and successes only to the
                    // success path.
                    if (styleCheckToUpdate.IsLeft)
                        styleCheckToUpdate.IfLeft(HandleUpdateLiveCheckString_Error);
                    else
                        styleCheckToUpdate.IfRight(HandleUpdateLiveCheckString_Success);
                });
            }
        }

        private void CheckAll_Button_LiveSearchResult(object sender, EventArgs eventArgs)
        {
            // Each action depends on the sender passing VerifyEntry first.
            if (VerifyEntry(sender))
            {
                // We might not have a selected row - e.g. on the welcome page.                
                if (checkAll4.Text == LocalisedMessages.Styles.CheckAll)
                {
                    // Get the selected row.
                    dataGridViewLiveSearch.FindSelectedRowByKey(textBoxSearchTerm.Text)
                        .IfSome(selectedRow =>
                        {
                            // Update the style.
                            // Update current styles.                    
                            var checkid = (CheckId)(selectedRow.CheckId().ToValue());

                            // A unique id string that parses as a guid becomes a new
                            // StyleUniqueId. Any other string, such as an empty one, gives
                            // StyleUniqueId.Empty.
                            var uniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue())
                                                     .Match(StyleUniqueId.New, StyleUniqueId.Empty);

                            // Unlike the rule-string handler, this preference comes from the
                            // selected row's own preference value rather than from the preference
                            // combo.
                            var selectedCheckPreference = selectedRow.PreferenceValue().ToValue();
                            var preferenceSelected = StyleSheetEditorValidationHelper.GetPreference(selectedCheckPreference);

                            var styleCheckToInclude =
                                LiveCheckStringsCon.CreateCustomCheck(CurrentStyle,
                                                                      _repository,
                                                                      checkid,
                                                                      uniqueId,
                                                                      preferenceSelected,
                                                                      _uniqueIdsRepository);

                            // If FindSelectedRowByKey finds no row for the search-term text, this
                            // lambda never runs and the click does nothing. Unlike the other
                            // branch, this save is not wrapped in CursorWait.
                            if (styleCheckToInclude.IsLeft)
                                styleCheckToInclude.IfLeft(HandleUpdateLiveCheckString_Error);
                            else
                                styleCheckToInclude.IfRight(HandleUpdateLiveCheckString_Success);

                        });
                }
                else
                {
                    // When the button does not read "Check All", the typed search term is saved as
                    // a live-search option instead.
                    this.CursorWait(() => AddOrUpdateLiveSearchOption());
                }
            }
        }

        /// <summary>
        /// Used to update all the Instruction String for the selected check.
        /// </summary>
        private void CheckAllSet_Button_LiveSearchRuleString_Click(object sender, EventArgs e)
        {
            // Returns at once when the sender fails verification.
            if (VerifyEntry(sender) == false)
                return;

            // We might not have a selected row - e.g. on the welcome page.                
            if (checkAll5.Text == LocalisedMessages.Styles.CheckAll)
            {

                // Get the selected row.
                dataGridViewLiveInstructions.FindSelectedRowByKey(textBoxSearchTerm.Text)
                    .IfSome(selectedRow =>
                    {
                        // Update the style.
                        // Update current styles.                    
                        var checkid = (CheckId)(selectedRow.CheckId().ToValue());                                                
                        // Same guid-to-unique-id rule as the live-search handler: an unparseable
                        // value falls back to StyleUniqueId.Empty.
                        var uniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
                        // The selected row's instruction text is passed on as the wording to
                        // apply.
                        var wordingShouldBe = new StyleInstructions(selectedRow.StyleInstructions().ToValue());
                        
                        // Here the preference comes from the preference combo via
                        // WhatCheckPreferenceIsThis, not from the row.
                        var selectedCheckPreference = WhatCheckPreferenceIsThis();

                        // The instruction update runs only when a selected row matched the
                        // search-term key; otherwise the click is ignored.
                        this.CursorWait(() => UpdateLiveInstructions(checkid, selectedCheckPreference, uniqueId, wordingShouldBe));
                    });
            }
            else
            {
                // Other button texts save the search-term text through the live-instruction option
                // repository.
                this.CursorWait(() => AddOrUpdateLiveInstructionOption());
            }
        }

        private void comboBoxPreferences_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only CustomComboBoxItemInt items carry the integer Value used as the preference key;
            // anything else is ignored.
            var selectedItem = comboBoxPreferences.SelectedItem as CustomComboBoxItemInt;
            if (selectedItem == null)
                return;

            // The check id, unique id and instructions all come from the current selection in the
            // results grid.
            var selectedRow = dataGridViewResults.SelectedRow();
            var uniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
            // An unknown check id falls back to CheckType.Empty.
            var checkType = CheckTypes.GetById((CheckId)(selectedRow.CheckId().ToValue()))
                                      .IfNone(CheckType.Empty);
            var instructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue());
            // The combo item's Value is wrapped as a preference key and looked up among the
            // check's include-preferences.
            var preference = checkType.IncludeCheckPreferences.FromKey(new CheckPreferenceTypeKey(selectedItem.Value));

            this.CursorWait(() => SaveChecksToIncludeFineTuning(checkType.Id, preference, uniqueId, instructions));

            // Advanced options are disabled after the preference is saved.
            buttonAdvancedOptions.Enabled = false;
        }

        private void AddOrUpdateSearchTerm()
        {
            // A blank check combo means no check is chosen, so nothing is saved.
            if (string.IsNullOrWhiteSpace(comboBoxSearchChecks.Text))
                return;

            var (checkId, choiceGroup) = comboBoxSearchChecks.GetSelectedCheckIdAndGroupValue();

            // The unique id slot is null here, whereas UpdateSearchTermChoice fills it with an
            // explicit id. The result is matched straight into the updated and failed handlers.
            _searchTermRepository.AddOrUpdate(CurrentStyle, checkId, new SearchTerm(textBoxSearchTerm.Text), null, choiceGroup)
                                 .Match(HandleSearchTermUpdated, HandleSearchTermFailed);
        }

        private void AddOrUpdateFindReplace()
        {
            // A blank find/replace check combo means there is nothing to save.
            if (string.IsNullOrWhiteSpace(comboBoxFindReplaceChecks.Text))
                return;

            var (checkId, choiceGroup) = comboBoxFindReplaceChecks.GetSelectedCheckIdAndGroupValue();

            // Argument order matches UpdateFindReplaceChoice: search, replace, match case, unique
            // id, group, instructions. Here the unique id and instructions are null rather than
            // Empty.
            _findReplaceRepository.AddOrUpdate(CurrentStyle, checkId, new SearchTerm(textBoxSearchTerm.Text),
                                               new ReplaceTerm(textBoxReplaceTerm.Text), checkBoxMatchCase.Checked,
                                               null, choiceGroup, null, null, false)
                                  .Match(HandleFindReplaceUpdated, HandleFindReplaceFailed);
        }

        private void AddOrUpdateLiveSearchOption()
        {
            // The check id comes from the rule text together with the current edit mode and the
            // check-name source.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, findingRules, _checkNameSource);
            var preferenceItem = WhatCheckPreferenceIsThis();

            // The preference combo's integer Value becomes the option key, and the raw search-box
            // text is the stored value.
            _liveSearchOptionRepository.AddOrUpdate(CurrentStyle, checkId, new CheckPreferenceTypeKey(preferenceItem.Value),
                                                    textBoxSearchTerm.Text, null, null, null)
                                       .Match(HandleLiveSearchOptionUpdated, HandleLiveSearchOptionFailed);
        }

        private void AddOrUpdateCustomOption()
        {
            // Same inputs as the live-search option, but saved through the custom-option
            // repository; failures go to ShowFailure.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, findingRules, _checkNameSource);
            var preferenceItem = WhatCheckPreferenceIsThis();

            _customOptionRepository.AddOrUpdate(CurrentStyle, checkId, new CheckPreferenceTypeKey(preferenceItem.Value),
                                                textBoxSearchTerm.Text, null, null, null)
                                   .Match(HandleCustomOptionUpdated, failure => ShowFailure(failure));
        }

        private void AddOrUpdateCheckTypeChoice()
        {
            // Nothing is saved while the check-type-choice combo text is blank.
            if (string.IsNullOrWhiteSpace(comboBoxCheckTypeChoices.Text))
                return;

            var (checkId, choiceGroup) = comboBoxCheckTypeChoices.GetSelectedCheckIdAndGroupValue();

            // The repository takes a CheckType rather than an id, so an unknown id is passed as
            // CheckType.Empty.
            _checkTypeChoiceRepository.AddOrUpdate(CurrentStyle, CheckTypes.GetById(checkId).IfNone(CheckType.Empty),
                                                   new SearchTerm(textBoxSearchTerm.Text), new ReplaceTerm(textBoxReplaceTerm.Text),
                                                   null, choiceGroup, null, null)
                                      .Match(HandleCheckTypeChoiceUpdated, HandleCheckTypeChoiceFailed);
        }

        private void AddOrUpdateLiveInstructionOption()
        {
            // Same check-and-preference lookup as the other option savers, written to the
            // live-instruction option repository.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, findingRules, _checkNameSource);
            var preferenceItem = WhatCheckPreferenceIsThis();

            _liveInstructionOptionRepository.AddOrUpdate(CurrentStyle, checkId, new CheckPreferenceTypeKey(preferenceItem.Value),
                                                         textBoxSearchTerm.Text, null, null, null)
                                            .Match(HandleLiveInstructionOptionUpdated, failure => ShowFailure(failure));
        }

        private void UpdateFindReplaceChoice(CheckId checkId, SearchTerm searchTerm, ReplaceTerm replaceTerm, bool matchCase,
                                             StyleUniqueId uniqueId, StyleChoiceGroup choiceGroup, StyleInstructions instructions)
        {
            // act turns these lambdas into actions that HandleChoiceUpdated can call after a
            // successful save. The first reselects the saved choice for this check, and the second
            // displays the returned state.
            var selectSavedChoice = act<StyleChoice>(choice => SelectSavedChoice(checkId, choice));
            var showReturnState = act<CustomStyleReturnState>(ShowReturnState);

            // Null instructions are replaced with StyleInstructions.Empty before saving, so the
            // repository never receives null for them here.
            _findReplaceRepository.AddOrUpdate(CurrentStyle, checkId, searchTerm, replaceTerm, matchCase, uniqueId, choiceGroup,
                                               instructions ?? StyleInstructions.Empty, null, false)
                                  .Match(result => HandleChoiceUpdated(result, selectSavedChoice, showReturnState),
                                         failure => HandleChoiceUpdateFailed(checkId, failure));
        }

        private void UpdateSearchTermChoice(CheckId checkId, SearchTerm searchTerm, StyleUniqueId uniqueId, StyleChoiceGroup choiceGroup)
        {
            var selectSavedChoice = act<StyleChoice>(choice => SelectSavedChoice(checkId, choice));
            var showReturnState = act<CustomStyleReturnState>(ShowReturnState);

            // On failure the check id is passed along so the error handler knows which check the
            // failed update was for.
            _searchTermRepository.AddOrUpdate(CurrentStyle, checkId, searchTerm, uniqueId, choiceGroup)
                                 .Match(result => HandleChoiceUpdated(result, selectSavedChoice, showReturnState),
                                        failure => HandleChoiceUpdateFailed(checkId, failure));
        }

        private void UpdateCheckTypeChoice(CheckId checkId, SearchTerm searchTerm, ReplaceTerm replaceTerm, StyleUniqueId uniqueId,
                                           StyleChoiceGroup choiceGroup, StyleInstructions instructions, StyleAnnotations annotations)
        {
            var selectSavedChoice = act<StyleChoice>(choice => SelectSavedChoice(checkId, choice));
            var showReturnState = act<CustomStyleReturnState>(ShowReturnState);

            // Null instructions and annotations are both replaced by their Empty values. The check
            // type is resolved from the id, falling back to CheckType.Empty.
            _checkTypeChoiceRepository.AddOrUpdate(CurrentStyle, CheckTypes.GetById(checkId).IfNone(CheckType.Empty),
                                                   searchTerm, replaceTerm, uniqueId, choiceGroup,
                                                   instructions ?? StyleInstructions.Empty, annotations ?? StyleAnnotations.Empty)
                                      .Match(result => HandleChoiceUpdated(result, selectSavedChoice, showReturnState),
                                             failure => HandleChoiceUpdateFailed(checkId, failure));
        }

        private void SelectChoiceRow(DataTable datagridSource, CheckId checkId, StyleChoice choice)
        {
            // The row is located by check id plus the choice's unique id; when no row matches,
            // nothing is marked.
            datagridSource.FindRowByUniqueId(checkId, choice.UniqueId)
                          .IfSome(selectedRow => MarkRowForChoice(selectedRow, choice));
        }

        private void UpdateStyleOption(CheckId checkId, CheckOptionTypeKey optionKey, CheckPreferenceTypeKey preferenceKey,
                                       StyleUniqueId uniqueId, StyleInstructions instructions, StyleAnnotations annotations)
        {
            // The success callback receives the whole list of saved options, which
            // SelectSavedOptions uses to reselect rows for this check.
            var selectSavedOptions = act<Lst<StyleOption>>(options => SelectSavedOptions(checkId, options));
            var showReturnState = act<CustomStyleReturnState>(ShowReturnState);

            // Failures reuse the choice error handler with the check id, just like the choice
            // updates.
            _optionRepository.Update(CurrentStyle, checkId, optionKey, preferenceKey, uniqueId,
                                     instructions ?? StyleInstructions.Empty, annotations ?? StyleAnnotations.Empty)
                             .Match(result => HandleOptionsUpdated(result, selectSavedOptions, showReturnState),
                                    failure => HandleChoiceUpdateFailed(checkId, failure));
        }

        private void ReCheckOptionRowsForCheck(DataTable datagridSource, CheckId optionTypeKeyToSelectCheckId, Lst<StyleOption> stylesWording)
        {
            // Set the checks on or off.
            foreach (var s in stylesWording)
            {                
                // The check type depends only on the check id, so it is the same on every pass; an
                // unknown id gives CheckType.Empty.
                var checkType = CheckTypes.GetById(optionTypeKeyToSelectCheckId)
                                         .IfNone(CheckType.Empty);

                // The saved option's Key selects the option, and its Value selects that option's
                // preference.
                var checkOption = checkType.Options.FromKey( s.Key);
                
                var checkPreference = checkOption.Preferences.FromKey(s.Value);
                
                // Select the UniqueId.
                datagridSource.FindRowByUniqueId(checkType.Id, s.UniqueId)
                              .IfSome(selectedRow =>
                              {
                                  // The row is partly refreshed with the preference key, and the
                                  // row returned by that update is the one that gets selected.
                                  var x = PartialUpdateRowNumber(selectedRow, checkPreference.Value.Key);
                                  // Selection in the results grid is cleared on each match, so
                                  // when several options match, only the row from the last match
                                  // stays selected there.
                                  dataGridViewResults.ClearSelection();
                                  x.Selected = true;
                              });
            }
        }
    }
}
