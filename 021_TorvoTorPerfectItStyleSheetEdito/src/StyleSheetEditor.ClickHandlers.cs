/*
 * Handles the style sheet editor's button and dropdown events, and loads global settings and
 * included checks into its controls. Most click handlers first call VerifyEntry with the sender
 * and stop if it fails. They then branch on the button's caption: one caption saves the selected
 * grid row through a context, saver, updater or writer object, and any other caption refreshes the
 * matching list. A saved row's unique id becomes StyleUniqueId.Empty when it does not parse, and
 * the save runs under CursorWait. The Save...Style and Save...Preference helpers call a service's
 * AddOrUpdate for CurrentStyle and send success and failure to separate callbacks through Match.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using LanguageExt;

#endregion

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Copies each global ignore flag onto a checkbox and the style to ignore into pathTextBox,
        /// then hides the search filter; every control takes the getter's value, so a reload
        /// overwrites whatever these controls held before.
        /// </summary>
        private void LoadGlobalSettings(StyleDefinition styleDefinition)
        {
            autoSaveCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreReferences();
            checkFootnotesBox.Checked = styleDefinition.GlobalSettings.GetIgnoreFootnotes();
            ignoreItalicsBox.Checked = styleDefinition.GlobalSettings.GetIgnoreItalics();
            checkSectionsNoProofingBox.Checked = styleDefinition.GlobalSettings.GetIgnoreSectionsWithDoNotCheckSpelling();
            ignoreLinksCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreStraightDouble();
            ignoreCodeCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreStraightSingle();
            ignoreSmartDoubleCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreSmartDouble();
            caseSensitiveCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreSmartSingle();
            guillemetBox.Checked = styleDefinition.GlobalSettings.GetIgnoreGuillemet();
            exportCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreTables();
            ignoreTableBoxFigureTitlesCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreTableBoxFigureTitles();
            featureCheckBox.Checked = styleDefinition.GlobalSettings.GetIgnoreAbstracts();

            pathTextBox.Text = styleDefinition.GlobalSettings.GetStyleToIgnore();

            SetSearchFilterVisible(false);
        }

        /// <summary>
        /// Builds the included-checks table from the view models with the current features and
        /// binds it to checksToIncludeGrid. An empty table leaves the grid disabled, and
        /// applyButton is disabled after every load.
        /// </summary>
        private void LoadStyleItems(
            IEnumerable<StyleItemViewModel> checksToInclude,
            string includedChecksType
            )
        {
            checksToIncludeTable = StyleSheetEditorQuery.CreateDataTable(
                checksToInclude,
                EditorMode.styleChecksToInclude,
                features
                );

            checksToIncludeGrid.DataSource = checksToIncludeTable;
            checksToIncludeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            checksToIncludeGrid.Enabled = checksToIncludeTable.Rows.Count > 0;
            ConfigureGridCommonProperties(checksToIncludeGrid);
            ConfigureCheckDisplayNameGridColumn(EditorMode.styleChecksToInclude);
            applyButton.Enabled = false;
            // Subscribed after the table is built and bound, so only column changes made from here
            // on reach def_StyleValueChanged.
            SubscribeColumnChanged(checksToIncludeTable, def_StyleValueChanged);

            // Narrows the visible rows to those whose Type column matches includedChecksType.
            ApplyChecksFilter(checksToIncludeGrid, includedChecksType, "Type");

            SetSearchFilterVisible(false);
        }
        
        private void SetSearchFilterVisible(bool radStylesToIncludeIsChecked)
        {
            aboutCopyrightBox.Visible = radStylesToIncludeIsChecked;
            aboutNoteLabel.Visible = radStylesToIncludeIsChecked;
            aboutCopyrightBox.Text = string.Empty;
        }

        /// <summary>
        /// With the caption "Add", builds a ReplaceStyleContext from the search and replace text
        /// and the selected alwaysFindGrid row and saves it; with no selected row nothing is saved.
        /// Any other caption refreshes the check list. Once VerifyEntry passes, the title is
        /// updated and the autosave balloon may show, even when nothing was saved.
        /// </summary>
        private void OnAlwaysFindClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }

            // Because of the null-conditional, a null addButton compares unequal to "Add" and
            // takes the refresh branch.
            if (addButton?.Text == "Add")
            {
                var context = new ReplaceStyleContext
                {
                    Editor = this,
                    SearchTerm = new SearchTerm(searchTextBox.Text),
                    ReplaceTerm = new ReplaceTerm(replaceTextBox.Text)
                };

                var selectedRow = alwaysFindGrid.SelectedRow();
                
                if (selectedRow != null)
                {
                    // An id that CheckTypes does not know falls back to CheckType.Empty's id
                    // instead of failing.
                    context.CheckId = CheckTypes.GetById((CheckId) selectedRow.CheckId().ToValue())
                        .IfNone(CheckType.Empty).Id;

                    // A value that parses as a GUID is wrapped by StyleUniqueId.New; anything else
                    // becomes StyleUniqueId.Empty.
                    context.UniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);

                    // Only the group half of the combo's (check id, group) pair is used; the check
                    // id comes from the row.
                    context.ChoiceGroup = alwaysFindCheckComboBox.GetSelectedCheckIdAndGroupValue().Item2;
                    context.Instructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue().ToString());
                    
                    this.CursorWait(context.Save);
                }
            }
            else
            {
                this.CursorWait(RefreshCheckList);
            }
            
            SaveTitleAndShowBalloon(addButton);
        }

        /// <summary>
        /// Sets the taskbar title to the autosaved form of the current style's title, then shows
        /// balloon entry 7 beside the control for 8000 ms, but only while the autosave notification
        /// setting is on.
        /// </summary>
        private void SaveTitleAndShowBalloon(Control control)
        {
            TaskbarTitle = StyleSheetEditorTitleCon.AutosavedTitle(CurrentStyle);

            if (!getShowAutosaveNotification())
            {
                return;
            }

            var balloons = new Balloons();

            DialogHelper.ShowBalloon(control, balloons.arrBalloonText[7], balloons.arrBalloonTitles[7], 8000);

            // The entry is marked shown and the setting is written as its negation: !true is
            // false, so after one balloon the notification is switched off and later calls return
            // early.
            balloons.BalloonsShown[7] = true;

            setShowAutosaveNotification(!balloons.BalloonsShown[7]);
        }

        /// <summary>
        /// Shows an 8000 ms balloon naming the style through styleId.Name and pointing the user to
        /// the Included tab.
        /// </summary>
        private void ShowStyleBalloon(Control control, StyleId styleId)
        {
            DialogHelper.ShowBalloon(
                control,
                $@"Your custom check has been added to '{styleId.Name}'." +
                $"{Environment.NewLine}{Environment.NewLine}To view, please click on the 'Included' tab.",
                "Style has been updated",
                8000
            );
        }

        /// <summary>
        /// Once VerifyEntry passes, reloads the style list under the wait cursor.
        /// </summary>
        private void OnRefreshClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }
            
            this.CursorWait(RefreshStyleList);
        }

        /// <summary>
        /// Same caption switch as OnAlwaysFindClick but for wildcardGrid. With "Add" and a selected
        /// row, the row's ids, instructions and annotations, plus the prefix combo's group, go to
        /// SaveWildcardStyle. With no selected row the click does nothing, and this handler never
        /// shows the autosave balloon.
        /// </summary>
        private void OnSaveStyleChoiceClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }

            if (addButton?.Text == "Add")
            {
                var selectedRow = wildcardGrid.SelectedRow();

                if (selectedRow == null)
                {
                    return;
                }

                // The row's check id is cast directly to CheckId, without the CheckTypes lookup
                // that OnAlwaysFindClick performs.
                var checkId = (CheckId) selectedRow.CheckId().ToValue();
                var styleUniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
                var styleInstructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue());
                var styleAnnotations = new StyleAnnotations(selectedRow.StyleAnnotations().ToValue());
                var styleChoiceGroup = prefixComboBox.GetSelectedCheckIdAndGroupValue().Item2;
                
                this.CursorWait(
                    () => SaveWildcardStyle(
                        checkId,
                        new SearchTerm(searchTextBox.Text),
                        new ReplaceTerm(replaceTextBox.Text),
                        styleUniqueId,
                        styleChoiceGroup,
                        styleInstructions,
                        styleAnnotations
                    )
                );
            }
            else
            {
                this.CursorWait(RefreshWildcardList);
            }
        }

        /// <summary>
        /// Saves the neverFindTable row whose check display name and rule description both match
        /// the check combo text and the selected description, ignoring case. The context is created
        /// before the guard, but nothing is saved when VerifyEntry fails or the combo text is
        /// blank.
        /// </summary>
        private void OnAddRuleClick(object sender, EventArgs e)
        {
            var context = new ApplyRuleChangeContext { Editor = this };

            if (!VerifyEntry(sender) || string.IsNullOrWhiteSpace(checkComboBox.Text))
            {
                return;
            }

            DataRow matchedRow = null;
            context.DescriptionItem = descriptionComboBox.SelectedItem as CustomComboBoxItemInt;
            context.PreferenceItem = CheckWhatIsSelected();

            var checkType = CheckType.Empty;

            // Each row's check name is looked up again, and unknown names become CheckType.Empty.
            // The loop stops at the first match, so when rows are duplicated the earliest one is
            // used.
            foreach (DataRow row in neverFindTable.Rows)
            {
                checkType = CheckTypes.GetByDisplayName(row.CheckName().ToString()).IfNone(CheckType.Empty);

                // With no description selected, the right side is null while the left is a lowered
                // string, so no row matches and nothing is saved.
                if (checkType.DisplayName.Value.ToLower() == checkComboBox.Text.ToLower()
                    && row.RuleDescription(null).ToString().ToLower() == context.DescriptionItem?.Text.ToLower())
                {
                    matchedRow = row;
                    break;
                }
            }

            // checkType holds the value from the last row examined, so it only counts together
            // with matchedRow; both must be set before a save.
            if (matchedRow != null && checkType != CheckType.Empty)
            {
                context.CheckId = checkType.Id;
                context.UniqueId = matchedRow.UniqueId();
                context.Instructions = new StyleInstructions(matchedRow.StyleInstructions().ToString());

                this.CursorWait(context.Save);
            }
        }

        /// <summary>
        /// When the caption equals the resource string, the selected custom check row and the
        /// chosen preference item are handed to a CheckPreferenceSaver. Any other caption refreshes
        /// the never-find list.
        /// </summary>
        private void OnEditPreferenceClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }

            if (editPreferenceButton.Text == ResourceStrings.GetString(-1980914771))
            {
                var saver = new CheckPreferenceSaver { Editor = this };

                var selectedRow = SelectedCustomCheckRow();

                saver.ComboItem = CheckWhatIsSelected();
                saver.CheckId = (CheckId) selectedRow.CheckId().ToValue();
                saver.UniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
                saver.Instructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue());
                saver.Label = selectedRow.PreferenceValue().ToValue();
                
                this.CursorWait(saver.Save);
            }
            else
            {
                this.CursorWait(RefreshNeverFindList);
            }
        }

        private void OnEditNeverFindClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }

            if (editNeverFindButton.Text == ResourceStrings.GetString(-1980914771))
            {
                // Finds the selected checkGrid row by the search text. An empty Option does
                // nothing; a found row becomes a ChecksOptionUpdater carrying its ids,
                // instructions, preference value and the chosen item.
                checkGrid.FindSelectedRowByKey(searchTextBox.Text).IfSome(
                    selectedRow =>
                    {
                        var updater = new ChecksOptionUpdater
                        {
                            Editor = this,
                            CheckIdentifier = (CheckId) selectedRow.CheckId().ToValue(),
                            StyleKey = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty),
                            Instructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue()),
                            CheckName = selectedRow.PreferenceValue().ToValue(),
                            ComboItem = CheckWhatIsSelected()
                        };

                        this.CursorWait(updater.ApplyCheckPreference);
                    }
                );
            }
            else
            {
                this.CursorWait(RefreshAlwaysFindList);
            }
        }

        /// <summary>
        /// Uses the same resource-string caption test for superscriptsGrid. A row found by the
        /// search text goes straight to SaveGridRowPreference, outside CursorWait; any other
        /// caption refreshes the preference list.
        /// </summary>
        private void OnPrefixesClick(object sender, EventArgs e)
        {
            if (!VerifyEntry(sender))
            {
                return;
            }

            if (prefixesActionButton.Text == ResourceStrings.GetString(-1980914771))
            {
                superscriptsGrid.FindSelectedRowByKey(searchTextBox.Text).IfSome(SaveGridRowPreference);
            }
            else
            {
                this.CursorWait(RefreshPreferenceList);
            }
        }

        /// <summary>
        /// Writes the option chosen in checkOptionDropdown for the row selected in
        /// checksToIncludeGrid, then disables applyButton. Nothing happens when the selection is
        /// not a CustomComboBoxItemInt.
        /// </summary>
        private void OnPreferenceChanged(object sender, EventArgs e)
        {
            var writer = new CheckPreferenceWriter { Editor = this };

            var item = checkOptionDropdown.SelectedItem as CustomComboBoxItemInt;

            if (item is null)
            {
                return;
            }
            
            var selectedRow = checksToIncludeGrid.SelectedRow();

            writer.UniqueId = GuidHelper.Parse(selectedRow.UniqueId().ToValue()).Match(StyleUniqueId.New, StyleUniqueId.Empty);
            writer.CheckType = CheckTypes.GetById((CheckId) selectedRow.CheckId().ToValue()).IfNone(CheckType.Empty);
            writer.Instructions = new StyleInstructions(selectedRow.StyleInstructions().ToValue());
            // The item's integer value becomes a preference key, which is resolved against the
            // check type's include preferences; an unknown check id leaves the check type as
            // CheckType.Empty.
            writer.PreferenceType = writer.CheckType.IncludeCheckPreferences.FromKey(CheckPreferenceTypeKey.New(item.Value));

            this.CursorWait(writer.Write);

            applyButton.Enabled = false;
        }

        /// <summary>
        /// A blank advanced combo text skips the save entirely.
        /// </summary>
        private void SaveNeverFindStyle()
        {
            if (string.IsNullOrWhiteSpace(advancedComboBox.Text))
            {
                return;
            }
            
            // The combo yields a (check id, group) pair; the group is passed on as spaceType.
            var (checkId, spaceType) = advancedComboBox.GetSelectedCheckIdAndGroupValue();

            // On success, only the first element of the result goes to
            // ChangeIgnoreCheckItemColour; a failure goes to ShowFailure.
            neverFindService.AddOrUpdate(
                CurrentStyle,
                checkId,
                new SearchTerm( searchTextBox.Text ),
                null,
                spaceType
            ).Match(
                r => ChangeIgnoreCheckItemColour(r.Item1),
                ShowFailure,
                null
            );
        }

        /// <summary>
        /// Same shape as SaveNeverFindStyle, but for always-find entries: it adds the replace text
        /// and the option checkbox state, and sends results to OnChoiceStyleReturned or
        /// ShowStyleFailure.
        /// </summary>
        private void SaveAlwaysFindStyle()
        {
            if (string.IsNullOrWhiteSpace(alwaysFindCheckComboBox.Text))
            {
                return;
            }

            var (checkId, spaceType) = alwaysFindCheckComboBox.GetSelectedCheckIdAndGroupValue();

            alwaysFindService.AddOrUpdate(
                CurrentStyle,
                checkId,
                new SearchTerm( searchTextBox.Text),
                new ReplaceTerm( replaceTextBox.Text),
                alwaysFindOptionCheckBox.Checked,
                null,
                spaceType,
                null,
                null,
                false
            ).Match(
                OnChoiceStyleReturned,
                ShowStyleFailure,
                null
            );

        }
        
        private void SaveItalicsPreference()
        {
            // The check id is resolved from the edit mode, the check combo and currentCheckName
            // rather than from a grid row.
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(
                StyleSheetEditMode,
                checkComboBox,
                currentCheckName
            );

            var preferenceValue = CheckWhatIsSelected();

            // Stores the selected preference's value as a key together with the search text for
            // the current style; a failure is reported through InvalidSearchString.
            italicsService.AddOrUpdate(
                CurrentStyle,
                checkId,
                CheckPreferenceTypeKey.New(preferenceValue.Value),
                searchTextBox.Text,
                null,
                null,
                null
            ).Match(
                OnCustomStyleReturned,
                failure => InvalidSearchString(failure),
                null
            );
        }

        /// <summary>
        /// Follows the same flow as SaveItalicsPreference but goes through prefixesService, and
        /// success is passed to OnCustomStyleRefreshed instead of OnCustomStyleReturned.
        /// </summary>
        private void SavePrefixesPreference()
        {
            var checkId = StyleSheetEditorValidationHelper.WhatCheckIsThis(
                StyleSheetEditMode,
                checkComboBox,
                currentCheckName
            );

            var preferenceValue = CheckWhatIsSelected();
            
            prefixesService.AddOrUpdate(
                    CurrentStyle,
                    checkId,
                    CheckPreferenceTypeKey.New(preferenceValue.Value),
                    searchTextBox.Text,
                    null,
                    null,
                    null
            ).Match(
                OnCustomStyleRefreshed,   
                failure => InvalidSearchString(failure),
                null
            );
        }
    }
}
