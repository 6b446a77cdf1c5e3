/*
 * Handles the style sheet editor's button clicks and the result and error callbacks of its save
 * operations. Click handlers only forward to add, delete, modify, change-all and save helpers.
 * Result handlers either rebuild the grids or copy values from the saved item back into the given
 * DataRow, and each one ends by calling EnableCommandButton. Error handlers pass the failure to
 * LogSaveStyleSheetFailure. The capitalization, superscript-settings and components handlers are
 * the exception: when the message reports that no exceptions are defined, they build a new row and
 * save again through the same callback.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Styles.DataTypes;

namespace PerfectIt
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// These click handlers take no sender or event arguments and only forward to shared
        /// helpers, so all compound-tab add, delete, replace and change-all logic lives in those
        /// helpers.
        /// </summary>
        private void buttonCompoundAddWord_Click() => AddStyleChoice();
        private void buttonCompoundDeleteWord_Click() => DeleteSelectedEntry();
        private void buttonCompoundReplaceWord_Click() => ModifyStyleChoice();
        private void checkBoxChangeAllCompound_Click() => CompoundAllChanged();

        /// <summary>
        /// The saved definition is not read; the grids are rebuilt from ebf.Text and then ebi is
        /// enabled.
        /// </summary>
        private void ResultHandlerStyleCompoundSave(StyleDefinition savedStyleSheet)
        {
            PopulateGrids(ebf.Text);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleCompoundSave(Failure failure) => LogSaveStyleSheetFailure(failure);

        /// <summary>
        /// Same steps as the compound save handler: the result is ignored and the grids reload from
        /// ebf.Text.
        /// </summary>
        private void ResultHandlerStyleHybridiserSave(StyleDefinition savedStyleSheet)
        {
            PopulateGrids(ebf.Text);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleHybridiserSave(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void buttonOKCompound_Click() => SaveStyleSheet();

        /// <summary>
        /// The path argument is not read; ebm and ebn are emptied before the grids reload from
        /// ebf.Text.
        /// </summary>
        private void ResultHandlerStyleSheetEditorCompoundTabSave(string savedStyleSheetFilePath)
        {
            ebm.Text = string.Empty;
            ebn.Text = string.Empty;
            PopulateGrids(ebf.Text);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleSheetEditorCompoundTabSave(Failure failure) => LogSaveStyleSheetFailure(failure);

        /// <summary>
        /// Both compound OK buttons run the same SaveStyleSheet call.
        /// </summary>
        private void buttonOKCompound1_Click() => SaveStyleSheet();

        private void ResultHandlerSaveStyleCompoundType(DataRow rowToSave, StyleCustomOption e)
        {
            // The raw chosen key is stored, and the next line looks up the compound-word
            // preference text with that same key, so both columns come from one value.
            rowToSave[ChosenValueColumnName] = e.Value.Value;
            rowToSave[ChosenOptionsColumnName] = CheckPreferenceTypes.CompoundWordsStylePreferences.FromKey(e.Value.Value).Value.Value;
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerSaveStyleCompoundType(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerSaveStyleCompoundCapWord(DataRow rowToSave, StyleChoice e)
        {
            // Only the first search and replace terms reach the row, and First throws
            // InvalidOperationException if either list is empty. Here the replace term goes to
            // AnalyseColumnName, not SuperscriptReplaceColumnName.
            rowToSave[SupscriptSearchColumnName] = e.SearchTerms.First();
            rowToSave[AnalyseColumnName] = e.ReplaceTerms.First();
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerSaveStyleCompoundCapWord(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerStyleCapitalizationSave(StyleDefinition savedStyleSheet)
        {
            // Unlike the compound handlers, the grids reload with an empty string rather than
            // ebf.Text.
            PopulateGrids(string.Empty);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleCapitalizationSave(SaveCallback saveCallback, Failure failure)
        {
            const string noExceptionsHaveBeenDefined = "No exceptions have been defined for the selected style sheet";

            // The match is a substring test on the message. On a match, a fresh row from CreateRow
            // is saved with the same callback, so this handler or the result handler runs again
            // for that second attempt. Any other failure is only logged.
            if (failure.Message.Contains(noExceptionsHaveBeenDefined))
            {
                var rowToSave = CreateRow();
                SaveCapitalizationStyleSheet(rowToSave, saveCallback);
            }
            else
                LogSaveStyleSheetFailure(failure);
        }

        private void ResultHandlerStyleRuleCategoryChoicesSave(string checkName, DataRow rowToSave, StyleOption e)
        {
            // The check name is cast to CheckId and its option types are indexed by the numeric
            // key. For example, a key of 2 picks the third option type, and a key outside the
            // array throws IndexOutOfRangeException.
            var checkOption = CheckOptionTypes.GetCheckOptionTypes((CheckId)checkName).ToArray()[(int)e.Key];

            rowToSave[CheckOptionColumnName] = checkOption.Value;
            rowToSave[ChosenValueColumnName] = e.Value.Value;
            // The preference text comes from the selected option's own Preferences, not from a
            // fixed table as in the compound, italics and superscript handlers.
            rowToSave[ChosenOptionsColumnName] = checkOption.Preferences.FromKey(e.Value.Value).Value.Value;
            rowToSave[CommentColumnName] = e.Comment;

            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleRuleCategoryChoicesSave(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerStyleSuperscriptSettingsSave(StyleDefinition savedStyleSheet)
        {
            PopulateGrids(string.Empty);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleSuperscriptSettingsSave(SaveCallback saveCallback, Failure failure)
        {
            const string noExceptionsHaveBeenDefined = "No exceptions have been defined for the selected style sheet";

            if (failure.Message.Contains(noExceptionsHaveBeenDefined))
            {
                // Same retry as for capitalization, but the row comes from
                // CreateDataRowForSuperscriptStyleSheet and is saved through
                // SaveSuperscriptStyleSheet.
                var rowToSave = CreateDataRowForSuperscriptStyleSheet();
                SaveSuperscriptStyleSheet(rowToSave, saveCallback);
            }
            else
                LogSaveStyleSheetFailure(failure);
        }

        private void ResultHandlerSaveStyleItalicsType(DataRow rowToSave, StyleCustomOption e)
        {
            rowToSave[ChosenValueColumnName] = e.Value.Value;
            rowToSave[ChosenOptionsColumnName] = CheckPreferenceTypes.ItalicsStylePreferences.FromKey(e.Value.Value).Value.Value;
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerSaveStyleItalicsType(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerStyleComponentsSave(StyleDefinition savedStyleSheet)
        {
            PopulateGrids(string.Empty);
            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleComponentsSave(SaveCallback saveCallback, Failure failure)
        {
            const string noExceptionsHaveBeenDefined = "No exceptions have been defined for the selected style sheet";

            if (failure.Message.Contains(noExceptionsHaveBeenDefined))
            {
                // Here the retry row from CreateRow goes to SaveRow instead.
                DataRow dataRow = CreateRow();
                SaveRow(dataRow, saveCallback);
            }
            else
                LogSaveStyleSheetFailure(failure);
        }

        /// <summary>
        /// Fills the search, replace and comment columns. Unlike the compound capital-word handler,
        /// the replace term goes to SuperscriptReplaceColumnName.
        /// </summary>
        private void ResultHandlerStyleChoicesSave(DataRow rowToSave, StyleChoice e)
        {
            rowToSave[SupscriptSearchColumnName] = e.SearchTerms.First();
            rowToSave[SuperscriptReplaceColumnName] = e.ReplaceTerms.First();
            rowToSave[CommentColumnName] = e.Comment;

            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleChoicesSave(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerSaveStyleSuperscriptType(DataRow rowToSave, StyleCustomOption e)
        {
            rowToSave[ChosenValueColumnName] = e.Value.Value;

            rowToSave[ChosenOptionsColumnName] = CheckPreferenceTypes.SuperscriptStylePreferences.FromKey(e.Value.Value).Value.Value;

            EnableCommandButton(ebi);
        }

        private void ErrorHandlerSaveStyleSuperscriptType(Failure failure) => LogSaveStyleSheetFailure(failure);

        /// <summary>
        /// Enables whichever control it is given rather than ebi; the unit argument is not read.
        /// </summary>
        private void ResultHandlerSaveStyleSuperscriptCategories(Control commandButton, StyleFineTuning unit)
        {
            PopulateGrids(string.Empty);
            EnableCommandButton(commandButton);
        }

        private void ErrorHandlerSaveStyleSuperscriptCategories(Failure failure) => LogSaveStyleSheetFailure(failure);

        private void ResultHandlerStyleSuperscriptSaveChoices(DataRow rowToSave, StyleChoice e)
        {
            rowToSave[SupscriptSearchColumnName] = e.SearchTerms.First();
            rowToSave[SuperscriptReplaceColumnName] = e.ReplaceTerms.First();
            rowToSave[CommentColumnName] = e.Comment;
            // Notes is written here but left untouched by ResultHandlerStyleChoicesSave, which
            // otherwise fills the same columns.
            rowToSave[NotesColumnName] = e.Notes;

            EnableCommandButton(ebi);
        }

        private void ErrorHandlerStyleSuperscriptSaveChoices(Failure failure) => LogSaveStyleSheetFailure(failure);
    }
}
