/*
 * Event handlers for the style sheet editor form, each turning a grid edit, checkbox toggle, combo
 * selection or button press into a call on the form's update methods. The data-table column
 * handlers read the edited row's fields, convert them to typed keys and terms, and run an update
 * inside CursorWait. The load, preference and checkbox handlers share one pattern: run a step that
 * returns a success-or-failure result, then redraw from the first tuple item on success or show an
 * error on failure. The combo handlers store the chosen text in bym, repopulate the screens and
 * filter a grid by category.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using Configuration = TorvoTor.PerfectIt.Core.Checks.Configuration;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        private void DataGridView1_ColumnAlwaysFindWhenChanging(object sender, DataColumnChangeEventArgs e)
        {
            // During ColumnChanging, the row's fields still return their values from before the
            // edit; e.ProposedValue holds the incoming one.
            var aa          = e.Row;
            // GetById returns an option, and IfNone falls back to CheckType.Empty, so an unknown
            // check id does not throw here; it yields the empty check type's Id and Options.
            var checkType   = Configuration.CheckTypes.GetById((CheckId)aa.CheckId().ToString()).IfNone(CheckType.Empty);
            var checkId     = checkType.Id;
            // The rule description text is matched against the check type's own Options, and only
            // the Key of the match goes on to the update.
            var optionKey   = CheckOptionTypeExtensions.FromValue(checkType.Options, aa.RuleDescription()
                                                                                       .ToString()).Key;
            // Convert.ToInt32 gives 0 for a null object and throws for a value that cannot convert
            // to an integer, so a malformed PreferenceId stops the handler before any update runs.
            var preferenceId = CheckPreferenceTypeKey.New(Convert.ToInt32(aa.PreferenceId()));
            var uId         = aa.UniqueId();

            var includeOperation = StyleInstructions.New(aa.StyleInstructions().ToString());

            // All row values are read into locals first, so the lambda passed to CursorWait
            // captures plain values rather than the row itself.
            this.CursorWait(() => alwayschanged(checkId,
                                                optionKey,
                                                preferenceId,
                                                uId,
                                                includeOperation));
        }

        private void DataGridView2_ColumnNeverFindWhenChanging(object sender, DataColumnChangeEventArgs e)
        {
            var row             = e.Row;
            // Unlike the Always Find handler, the raw check id is used directly, with no lookup
            // against Configuration.CheckTypes.
            var checkId = (CheckId)row.CheckId().ToString();
            var checkPreferenceTypeKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            var uId       = row.UniqueId();
            var includeOperation = StyleInstructions.New(row.StyleInstructions().ToString());
            var preferenceValue = row.PreferenceValue().ToString();
            // The raw PreferenceValue text goes to neverChanged as it is; it is not mapped to a
            // preference key here.
            this.CursorWait(() => neverChanged(checkId, checkPreferenceTypeKey, preferenceValue, uId, includeOperation));
        }

        /// <summary>
        /// In a ColumnChanged handler, the row already holds the new value of the edited column.
        /// </summary>
        private void DataGridView2_ColumnNeverFindWhenChanged(object sender, DataColumnChangeEventArgs e)
        {
            var aa = e.Row;

            var checkId = (CheckId)aa.CheckId().ToString();
            // Despite its name, checkType holds a CheckPreferenceTypeKey built from the row's
            // PreferenceId.
            var checkType = CheckPreferenceTypeKey.New(Convert.ToInt32(aa.PreferenceId()));
            var uId       = aa.UniqueId();
            var includeOperation = StyleInstructions.New(aa.StyleInstructions().ToString());
            var preferenceValue = aa.PreferenceValue().ToString();
            // Passes an explicit null as the sixth argument, which the Changing handlers leave to
            // the parameter's default.
            this.CursorWait(() => neverChanged(checkId, checkType, preferenceValue, uId, includeOperation, null));
        }

        private void DataGridView2_ColumnNeverFindPreferenceChanging(object sender, DataColumnChangeEventArgs e)
        {
            var row             = e.Row;
            var checkId = (CheckId)row.CheckId().ToString();
            var checkPreferenceTypeKey = CheckPreferenceTypeKey.New(Convert.ToInt32(row.PreferenceId()));
            var uId       = row.UniqueId();
            var includeOperation = StyleInstructions.New(row.StyleInstructions().ToString());
            var preferenceValue = row.PreferenceValue().ToString();
            this.CursorWait(() => neverChanged(checkId, checkPreferenceTypeKey, preferenceValue, uId, includeOperation));
        }
        
        private void DataGridView2_ColumnNeverFindAndReplaceWithChanging(object sender, DataColumnChangeEventArgs e)
        {
            var row             = e.Row;
            // Only the Id survives the lookup; an unknown check id becomes the Id of
            // CheckType.Empty instead of the row's own text.
            var checkId = Configuration.CheckTypes.GetById((CheckId)row.CheckId().ToString()).IfNone(CheckType.Empty).Id;
            var uId       = row.UniqueId();
            var srText      = SearchTerm.New(row.SearchFor().ToString());
            var rText       = ReplaceTerm.New(row.ReplaceWith().ToString());
            // Convert.ToBoolean accepts values such as a bool or the strings "True" and "False";
            // any other text throws before the update runs.
            var cStv        = Convert.ToBoolean(row.CaseSensitive());
            var sf          = StyleInstructions.New(row.StyleInstructions().ToString());
            var sa          = StyleAnnotations.New(row.StyleAnnotations().ToString());

            // The category comes from the check and group currently selected in cca, not from the
            // edited row; only the second tuple item is used.
            var category = 
                cca.GetSelectedCheckIdAndGroupValue().Item2;
            this.CursorWait(() => replacechanged(checkId, uId, srText, rText, sf, sa, category, cStv));
        }

        private void DataGridView2_ColumnNeverFindOptionsChanging(object sender, DataColumnChangeEventArgs e)
        {
            var _aa         = e.Row;
            var checkType = Configuration.CheckTypes.GetById((CheckId)_aa.CheckId().ToString()).IfNone(CheckType.Empty);
            var uId         = _aa.UniqueId();
            var includeOperation = StyleInstructions.New(_aa.StyleInstructions().ToString());

            // The row's preference value text is looked up among the check type's
            // IncludeCheckPreferences, and its Key is what neverOptionsChanged receives.
            var rtv = CheckPreferenceTypeExtensions.FromValue(checkType.IncludeCheckPreferences,
                                                               _aa.PreferenceValue()
                                                                  .ToString());

            this.CursorWait(() => neverOptionsChanged(checkType.Id, rtv.Key, uId, includeOperation));
        }

        private void StyleSheetEditor_Load(object sender, EventArgs e)
        {
            // A missing style becomes the StyleDoesNotExist failure. Each Bind runs only if the
            // step before it succeeded, so isThisSaveable sees only items that loaded, and the
            // first failure goes straight to CantLoad.
            bxm.GetStyle(CurrentStyle).ToEither<Failure>(StylesFailure.StyleDoesNotExist)
               .Bind(styleDefinition => loadStyle(styleDefinition))
               .Bind(styleItems => isThisSaveable(styleItems))
               .Match(
                      tuple => styleHasBeenLoaded(tuple.Item1), 
                      fail =>
                          CantLoad(fail));
        }
        
        private void buttonAdd_Click(object sender, EventArgs e)
        {
        }

        private void SectionsToSkip_Click(object sender, EventArgs e)
        {
        }
        
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
        }
        
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonApply_Click(object sender, EventArgs e)
        {
            // Any exception from bxo sets HitError, is logged at debug level and closes the form.
            // Nothing is rethrown, so code that opened the form learns of the failure only through
            // HitError.
            try
            {
                bxo();
            }
            catch (Exception ex)
            {
                HitError = true;
                bxl.LogDebug(ex);
                Close();
            }
        }

        private void CmbFindRule_MouseHover(object sender, EventArgs e)
        {
            cmbFindRule_MouseHover();
        }

        private void ButtonSaveAndExit_Click(object sender, EventArgs e)
        {
            // The save runs inside CursorWait, like the grid updates.
            this.CursorWait(() => saveHelper());
        }

        private void ButtonRefresh_Click(object sender, EventArgs e)
        {
            refreshScreen();
        }

        private void cmbFindRule_SelectedItemChanged(object sender, EventArgs e)
        {
            // On success the whole style is redrawn from the first tuple item; on failure the
            // error box is shown.
            applyPreference(af.sc(-1935518134))
                .Match(tuple => styleHasBeenLoaded(tuple.Item1), drawErrorMessageBox02, null);
        }

        private void cmbAlwaysFindWhen_SelectedItemChanged(object sender, EventArgs e)
        {
            // This matches the Find Rule handler except for the argument passed to af.sc.
            applyPreference(af.sc(-1935518097))
                .Match(tuple => styleHasBeenLoaded(tuple.Item1), failure => drawErrorMessageBox02(failure), null);
        }

        private void cbIgnoreFootnotes_CheckedChanged(object sender, EventArgs e)
        {
            // Each checkbox handler uses the same two-step lookup: take the global settings key,
            // then index GlobalSettingsStyleOptions by its Value to get the option key that is
            // stored.
            var ddd = Configuration.GlobalSettingsKeys.CheckFootnotes;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // The checkbox's new Checked state is written to the current style, and on success the
            // form is redrawn from the returned style.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, ceg.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbIgnoreItalics_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.IgnoreItalics;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, ced.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }
        
        private void cbIgnoreProof_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.CheckSectionsWithNoProofing;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cfh.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbLeaveStraightDoubleQuotes_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.StraightDoubleQuotes;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cep.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbLeaveStraightSingleQuotes_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.StraightSingleQuotes;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, ceo.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }
        
        private void cbLeaveSmartDoubleQuotes_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.SmartDoubleQuotes;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cem.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbLeaveSmartSingleQuotes_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.SmartSingleQuotes;

            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cel.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbLeaveGuillemets_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.Guillemet;
            
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cen.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1), drawErrorMessageBox02,
                      null);
        }

        private void cbIgnoreTable_CheckedChanged(object sender, EventArgs e)
        {
            var ddd = Configuration.GlobalSettingsKeys.IgnoreTables;
            var globalSettingsKey = Configuration.CheckOptionTypes.GlobalSettingsStyleOptions[ddd.Value].Value;

            // Same pattern as the footnotes handler; only the settings key and the checkbox
            // differ.
            bzt.UpdateSectionToSkip(CurrentStyle, globalSettingsKey, cfe.Checked)
               .Match(fineTuning => styleHasBeenLoaded(fineTuning.Item1),
                      drawErrorMessageBox02, null);
        }


        private void cmbCheckTypes_SelectionChangeCommitted(object sender, EventArgs e)
        {
                        // checkId stays Empty when no CustomComboBoxItem is selected, and that
                        // Empty value still reaches PopulateNewCheckSelection below.
                        var checkId = CheckId.Empty;

                        // With caa null, the null-conditional yields null, the type pattern fails,
                        // and the presenter call and PopulateScreens are both skipped.
                        if (caa?.SelectedItem is CustomComboBoxItem customComboBoxItem)
                        {
                            var selected = customComboBoxItem.FromCustomComboBoxItem();
                            checkId = selected.Item1;

                            // A presenter failure goes to Alwayswild and a success to UpdateTitle;
                            // PopulateScreens runs in either case.
                            AlwaysFindPresenter.DropdownItemSelected(AlwaysFindViewModel, selected)
                                               .Match(_ => UpdateTitle(), Alwayswild, null);

                            PopulateScreens();
                        }

                        // bym becomes null when caa is null, and the comparison below then keeps
                        // null as the category.
                        bym = caa?.Text;

                        // The all-checks entry is passed to FilterTable as an empty category
                        // rather than as its display text. Selecting any other entry passes that
                        // entry's text unchanged.
                        var category = bym == StyleSheetEditorValidationHelper.AllChecksText
                                           ? string.Empty
                                           : bym;

                        FilterTable(ccb,
                                    category,
                                    ColumnNames.StyleRuleCategory);

                        resetTextBox(cfc);

                        // The new selection is built from the filtered table, the chosen check id
                        // and category, and the find and replace text held in AlwaysFindViewModel.
                        PopulateNewCheckSelection(ccb, 
                                                  bxz, 
                                                  bxw, 
                                                  checkId, 
                                                  bym,
                                                  AlwaysFindViewModel.FindText,
                                                  AlwaysFindViewModel.ReplaceText);
        }
        /// <summary>
        /// This shows the label only when the box holds text; an empty box is left as it is, and
        /// the text is never cleared.
        /// </summary>
        private void resetTextBox(ExTextBox textBox)
        {
            if (textBox.Text.Length > 0)
                showLabel(textBox);
        }
        
        private void comboBox2_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // This mirrors the Always Find combo, but uses NeverFindPresenter and
            // NeverFindViewModel and sends failures to the error box.
            if (cas?.SelectedItem is CustomComboBoxItem customComboBoxItem)
            {
                var selected = customComboBoxItem.FromCustomComboBoxItem();

                NeverFindPresenter
                   .DropdownItemSelected(NeverFindViewModel, selected)
                   .Match(_ => UpdateTitle(), failure =>
                                                  drawErrorMessageBox02(failure), null);

                PopulateScreens();
            }
            bym = cas.Text;

            var category   = bym == StyleSheetEditorValidationHelper.AllChecksText
                                 ? string.Empty
                                 : bym;
            // The Never Find grid ccc is filtered here, while the Always Find handler filters ccb.
            FilterTable(ccc, category,
                        ColumnNames.StyleRuleCategory);

            resetTextBox(cfc);
        }

        private void cmbPerHave_SelectedItemChanged(object sender, EventArgs e)
        {
            bym = cax.Text;

            // This uses the PopulateScreens overload that takes the current style and the selected
            // text, then switches the editor to style settings mode.
            PopulateScreens(CurrentStyle, bym);
            GetEditorMode(EditorMode.styleSettings);
        }
    }
}
