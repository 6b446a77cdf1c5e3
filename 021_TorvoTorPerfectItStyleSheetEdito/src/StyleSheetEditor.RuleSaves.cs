/*
 * Sends edits from the style sheet editor's controls to per-check services and copies stored style
 * values back into the editor's DataTables. Each save method builds a small helper object that
 * points back at this form and carries the check id, then binds its callbacks with act. It then
 * calls a service's AddOrUpdate or Update against CurrentStyle and routes the result through Match
 * to that helper's success and failure methods, with null as the third argument. The load and
 * apply methods resolve the check type by id, falling back to CheckType.Empty. They then map
 * stored keys to option or preference types and change a table row only when one matches the check
 * and unique id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using LanguageExt;
using static LanguageExt.Prelude;
using StyleUniqueId = TorvoTor.PerfectIt.DataTypes.Styles.StyleUniqueId;
using SearchTerm = TorvoTor.PerfectIt.DataTypes.Styles.SearchTerm;
using ReplaceTerm = TorvoTor.PerfectIt.DataTypes.Styles.ReplaceTerm;
using StyleChoice = TorvoTor.PerfectIt.DataTypes.Styles.StyleChoice;
using StyleId = TorvoTor.PerfectIt.DataTypes.Styles.StyleId;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        #region Validation methods
        #region Validation for existing controls

        //Saves a wildcard for the check and group selected in the combo box
        private void SaveWildcardFromSelection()
        {
            //If the box is blank ignore it
            if (!String.IsNullOrWhiteSpace(prefixComboBox.Text))
            {
                // The selected combo item supplies both the check id and the style choice group,
                // deconstructed together from one tuple.
                var (currentCheck, styleChoiceGroups) = prefixComboBox.GetSelectedCheckIdAndGroupValue();

                // An id with no known check type becomes CheckType.Empty instead of stopping the
                // save. Search and replace terms come straight from the text boxes. Success
                // refreshes the choice style and failure is reported through ShowLogoFailure.
                wildcardService.AddOrUpdate(CurrentStyle, CheckTypes.GetById(currentCheck).IfNone(CheckType.Empty),
                    SearchTerm.New(searchTextBox.Text),
                    ReplaceTerm.New(replaceTextBox.Text),
                    null,
                    styleChoiceGroups,
                    null,
                    null).Match(OnChoiceStyleRefreshed,
                    ShowLogoFailure,
                    null);
            }
        }

        /// <summary>
        /// Unlike the other save methods, this one reads its inputs from the form's controls
        /// instead of taking them as parameters.
        /// </summary>
        private void SaveSuperscriptPreference()
        {
            //Sort out the checkId
            var checkId =
                StyleSheetEditorValidationHelper.WhatCheckIsThis(StyleSheetEditMode, checkComboBox, currentCheckName);

            // The value of the chosen style choice becomes the preference key sent to the service.
            var foundChoice = ReturnStyleChoiceFromCombobox();

            // The search text is passed as the raw text box string, not wrapped in a SearchTerm,
            // and success is handled by OnCustomStyleSaved.
            superscriptService.AddOrUpdate(CurrentStyle,
                    checkId,
                    CheckPreferenceTypeKey.New(foundChoice.Value),
                    searchTextBox.Text,
                    null,
                    null,
                    null).Match(OnCustomStyleSaved,
                    ShowDetailsFailure,
                    null);
        }

        private void SaveAlwaysFindStyle(CheckId checkId, SearchTerm searchTerm, ReplaceTerm replaceTerm,
            bool isApprovedSpelling, StyleUniqueId uniqueId, StyleChoiceGroup? styleChoiceGroup,
            StyleInstructions? styleInstructions)
        {
            // The helper must have its editor and check set before the service call, because the
            // success and failure methods passed to Match belong to it.
            var handlers = new AlwaysFindChoiceHandlers();
            handlers.Editor = this;
            handlers.Check = checkId;
            // act turns the helper's methods into callbacks stored on the helper.
            handlers.ChoiceAction = act<StyleChoice>(handlers.ApplyChoice);
            handlers.ReturnStateAction = act<CustomStyleReturnState>(handlers.ApplyReturnState);
            // A null styleInstructions is replaced with StyleInstructions.Empty. The
            // approved-spelling flag and unique id are passed through unchanged.
            alwaysFindService.AddOrUpdate(CurrentStyle,
                    handlers.Check,
                    searchTerm,
                    replaceTerm,
                    isApprovedSpelling,
                    uniqueId,
                    styleChoiceGroup,
                    styleInstructions ?? StyleInstructions.Empty,
                    null,
                    false)
                .Match(handlers.RefreshAlwaysFind,
                    handlers.ReportRefreshFailure,
                    null);
        }

        /// <summary>
        /// Works like the always-find save, but the wildcard service takes a CheckType resolved
        /// from the id rather than the id itself.
        /// </summary>
        private void SaveWildcardStyle(CheckId checkId, SearchTerm searchTerm, ReplaceTerm replaceTerm,
            StyleUniqueId uniqueId, StyleChoiceGroup? styleChoiceGroup, StyleInstructions? styleInstructions, StyleAnnotations? annotations)
        {
            var context = new ScreenContext();
            context.Editor = this;
            context.Check = checkId;
            context.ChoiceAction = act<StyleChoice>(context.ApplyChoice);
            context.ReturnStateAction = act<CustomStyleReturnState>(context.ApplyReturnState);
            // Unknown check ids resolve to CheckType.Empty, and null instructions or annotations
            // become their Empty values before the call.
            wildcardService.AddOrUpdate(CurrentStyle,
                    CheckTypes.GetById(context.Check).IfNone(CheckType.Empty),
                    searchTerm,
                    replaceTerm,
                    uniqueId,
                    styleChoiceGroup,
                    styleInstructions ?? StyleInstructions.Empty,
                    annotations ?? StyleAnnotations.Empty)
                .Match(context.RefreshWildcard,
                    context.ReportRefreshFailure,
                    null);
        }

        /// <summary>
        /// Never-find entries carry only a search term, so no replace term, instructions or
        /// annotations are sent.
        /// </summary>
        private void SaveNeverFindStyle(CheckId checkId, SearchTerm searchTerm, StyleUniqueId uniqueId,
            StyleChoiceGroup? styleChoiceGroup)
        {
            var editor = new ChoiceEditor();
            editor.Editor = this;
            editor.Check = checkId;
            editor.ChoiceAction = act<StyleChoice>(editor.HandleStyleChoice);
            editor.ReturnStateAction = act<CustomStyleReturnState>(editor.HandleReturnState);
            neverFindService.AddOrUpdate(CurrentStyle,
                    editor.Check,
                    searchTerm,
                    uniqueId,
                    styleChoiceGroup)
                .Match(editor.RefreshNeverFind,
                    editor.ReportFailure,
                    null);
        }

        /// <summary>
        /// Takes each style option in turn, maps it to its check option type and preference type,
        /// and updates the matching DataTable row. An empty option list leaves the table untouched.
        /// </summary>
        private void ApplyStyleOptions(DataTable preferenceAndOptionsDataTable, CheckId currentCheck, Lst<StyleOption> style)
        {
            //For Each CheckPreferenceType Check ID
            foreach (var widget in style)
            {
                // Each option gets its own updater, so state from one row never carries over to
                // the next.
                var updater = new OptionRowUpdater();
                updater.StyleOption = widget;
                //Get the check
                var checkType = CheckTypes.GetById(currentCheck).IfNone(CheckType.Empty);
                //Get the CheckOptionType
                updater.CheckOptionType = CheckOptionTypeExtensions.FromKey(checkType.Options, updater.StyleOption.Key);
                //Get the CheckOptionsPreference
                updater.PreferenceType = CheckPreferenceTypeExtensions.FromKey(updater.CheckOptionType.Preferences, CheckPreferenceTypeKey.New(updater.StyleOption.Value.Value));
                //Look in the datatable for the CheckOptionType row
                preferenceAndOptionsDataTable.FindRowByUniqueId(checkType.Id, updater.StyleOption.UniqueId).IfSome(updater.UpdateRowFromStyle);
            }

        }

        /// <summary>
        /// Unlike the other save methods, styleInstructions is passed to the service as given, so a
        /// null value is not replaced with Empty here.
        /// </summary>
        private void SaveChecksToIncludeFineTuning(CheckId checkId, CheckPreferenceType preferenceType, StyleUniqueId uniqueId, StyleInstructions? styleInstructions)
        {
            var context = new FineTuningContext();
            context.Editor = this;
            context.CheckId = checkId;
            context.OnFineTuning = act<StyleFineTuning>(context.HandleFineTuning);
            context.OnReturnState = act<CustomStyleReturnState>(context.HandleReturnState);
            checksToIncludeService.AddOrUpdate(CurrentStyle,
                    context.CheckId,
                    uniqueId,
                    preferenceType,
                    styleInstructions).
                Match(context.HandleMatch,
                    context.ReportFailure,
                    null);
        }

        /// <summary>
        /// Resolves the fine-tuning's stored value to one of the check's include preferences and
        /// writes it into the matching row of the table.
        /// </summary>
        private void LoadFineTuning(DataTable customDataTable, CheckId currentCheck,
            StyleFineTuning fineTuning)
        {
            // The applier holds the table, check id and owner form that its row methods use later.
            var applier = new FineTuningApplier2();
            applier.Table = customDataTable;
            applier.CheckId = currentCheck;
            applier.Owner = this;
            var checkType = CheckTypes.GetById(applier.CheckId).IfNone(CheckType.Empty);
            var myChecksIncludes = checkType.IncludeCheckPreferences;
            // The stored value is parsed as an integer, and a value that does not parse becomes
            // key 0. For example, "3" gives key 3 and "abc" gives key 0, which is then looked up
            // among the check type's IncludeCheckPreferences.
            applier.PreferenceType = CheckPreferenceTypeExtensions.FromKey(myChecksIncludes, CheckPreferenceTypeKey.New(parseInt(fineTuning.Value.Value).IfNone(0)));
            var dtRow = applier.Table.FindRowByUniqueId(checkType.Id, fineTuning.UniqueId);
            // BiBind sends a found row through ToOptionRow. When no row matches, it asks
            // applier.FindRow for another lookup instead.
            dtRow = dtRow.BiBind<DataRow>(DelegateCache.Instance.ToOptionRow, applier.FindRow);
            // The preference is written only if one of the two lookups produced a row.
            dtRow.IfSome(applier.ApplyPreferenceValue);
        }

        #endregion

        #region validation for new styles

        /// <summary>
        /// Update the datatable on success
        /// </summary>
        /// <param name="customDataTable"></param>
        /// <param name="newCheck"></param>
        /// <param name="styleChoice"></param>
        private void SelectStyleRow(DataTable customDataTable, CheckId newCheck, StyleChoice styleChoice)
        {
            // The updater holds the style choice, and the row is loaded only when the table has a
            // row for this check and the choice's unique id.
            var updater = new ChoiceRowUpdater();
            updater.StyleChoice = styleChoice;
            customDataTable.FindRowByUniqueId(newCheck, updater.StyleChoice.UniqueId).IfSome(updater.LoadRowAttributes);
        }

        private void SaveSettingsOptions(CheckId checkId, CheckOptionTypeKey optionTypeKey, CheckPreferenceTypeKey preferenceTypeKey, StyleUniqueId uniqueId, StyleInstructions? styleInstructions, StyleAnnotations? annotations)
        {
            // Settings use Update rather than AddOrUpdate, and the option key is rebuilt from its
            // value before being sent.
            var context = new ReplaceContext();
            context.Owner = this;
            context.CheckId = checkId;
            context.OptionsAction = act<Lst<StyleOption>>(context.ApplyOptions);
            context.StateAction = act<CustomStyleReturnState>(context.ApplyState);
            // Null instructions and annotations become their Empty values, and ApplyStateOptions
            // handles a successful result.
            settingsService.Update(CurrentStyle,
                    context.CheckId,
                    CheckOptionTypeKey.New(optionTypeKey.Value),
                    preferenceTypeKey,
                    uniqueId,
                    styleInstructions ?? StyleInstructions.Empty,
                    annotations ?? StyleAnnotations.Empty)
                .Match(context.ApplyStateOptions,
                    context.HandleFailure,
                    null);
        }

        /// <summary>
        /// Save the prefix preference
        /// </summary>
        private void SavePrefixesStyle(CheckId checkId, CheckPreferenceTypeKey preferenceTypeKey, string searchTerm, StyleUniqueId uniqueId, StyleInstructions? styleInstructions, StyleAnnotations? annotations)
        {
            // The handler carries the editor and check id, and its callbacks receive the saved
            // custom option and the return state.
            var handler = new CustomStyleHandler();
            handler.Editor = this;
            handler.CheckId = checkId;
            handler.OnCustomOption = act<StyleCustomOption>(handler.HandleCustomOption);
            handler.OnReturnState = act<CustomStyleReturnState>(handler.HandleCustomReturnState);
            // Null instructions and annotations become Empty before the prefixes service stores
            // the entry.
            prefixesService.AddOrUpdate(CurrentStyle,
                    handler.CheckId,
                    preferenceTypeKey,
                    searchTerm,
                    uniqueId,
                    styleInstructions ?? StyleInstructions.Empty,
                    annotations ?? StyleAnnotations.Empty)
                .Match(handler.HandleMatch,
                    handler.ReportFailure,
                    null);
        }

        /// <summary>
        /// Save the italics preference
        /// </summary>
        private void SaveItalicsStyle(CheckId checkId, CheckPreferenceTypeKey preferenceTypeKey, string searchTerm, StyleUniqueId uniqueId, StyleInstructions? styleInstructions, StyleAnnotations? annotations)
        {
            // Follows the same pattern as the prefixes save, using an event source object as the
            // callback holder for the italics service.
            var source = new CustomStyleEventSource();
            source.Owner = this;
            source.CheckId = checkId;
            source.OnCustomOption = act<StyleCustomOption>(source.HandleCustomOption);
            source.OnCustomState = act<CustomStyleReturnState>(source.HandleCustomState);
            // Success goes to HandleStateOption and failure to HandleFailure on the same source
            // object.
            italicsService.AddOrUpdate(CurrentStyle,
                    source.CheckId,
                    preferenceTypeKey,
                    searchTerm,
                    uniqueId,
                    styleInstructions ?? StyleInstructions.Empty,
                    annotations ?? StyleAnnotations.Empty)
                .Match(source.HandleStateOption,
                    source.HandleFailure,
                    null);
        }

        /// <summary>
        /// Save the superscript preference
        /// </summary>
        private void SaveSuperscriptOption(CheckId checkId, CheckPreferenceTypeKey preferenceTypeKey, string searchTerm, StyleUniqueId uniqueId, StyleInstructions? styleInstructions, StyleAnnotations? annotations)
        {
            // Uses the superscript service like SaveSuperscriptPreference, but takes every value
            // as a parameter instead of reading the form's controls.
            var editor = new CustomStateEditor();
            editor.Editor = this;
            editor.TargetCheckId = checkId;
            editor.OnCustomOption = act<StyleCustomOption>(editor.ApplyCustomOption);
            editor.OnReturnState = act<CustomStyleReturnState>(editor.ApplyReturnState);
            // Null instructions and annotations are replaced with Empty, and success is handled by
            // ApplyReturnStateWithOption.
            superscriptService.AddOrUpdate(CurrentStyle,
                    editor.TargetCheckId,
                    preferenceTypeKey,
                    searchTerm,
                    uniqueId,
                    styleInstructions ?? StyleInstructions.Empty,
                    annotations ?? StyleAnnotations.Empty)
                .Match(editor.ApplyReturnStateWithOption,
                    editor.ReportFailure,
                    null);
        }

        /// <summary>
        /// Update the datatable row of the custom option from the given preferences
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="preferences"></param>
        /// <param name="checkId"></param>
        /// <param name="customOption"></param>
        private void ApplyPreferenceTypes(DataTable dataTable, Lst<CheckPreferenceType> preferences, CheckId checkId,
            StyleCustomOption customOption)
        {
            // The matcher holds the candidate preferences and the custom option, and it runs only
            // on a row found by the option's unique id under this check.
            var matcher = new PreferenceMatcher();
            matcher.Preferences = preferences;
            matcher.CustomOption = customOption;
            dataTable.FindRowByUniqueId(checkId, matcher.CustomOption.UniqueId).IfSome(matcher.FindPreferenceForRow);
        }

        #endregion


        #endregion
    }
}
