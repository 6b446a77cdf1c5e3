// Written new: members of the style sheet editor that its pieces call and the first commit does not hold.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.Controls;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
    using TorvoTor.PerfectIt.StyleSheetEditor.Services;
    using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
    using TorvoTor.PerfectIt.Styles.Helpers;
    using LanguageExt;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Runs the follow-up of a save once the editor stands on the style the save returned: a
        /// save into a built-in style comes back as a new custom style, which becomes the current
        /// style before the follow-up touches its tables, and is announced (as UpdateCurrentStyle does) so
        /// the pane goes on with the style that holds the change.
        /// </summary>
        private void HandleReturnState(CustomStyleReturnState returnState, Action then)
        {
            var changed = CurrentStyle != returnState.GetStyleId();
            CurrentStyle = returnState.GetStyleId();
            if (changed) RaiseStyleNameChanged();
            then();
        }

        private void ReportFailure(Failure failure)
        {
            DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // Tables of the generation of .BinderClasses/.HandlerClasses (filled by its Bind methods).
        private DataTable italicsTable;

        private DataTable prefixesTable;

        private DataTable sectionsToSkipTable;

        // Controls of the generation of .GridEvents (one grid for the rules of every list, a checks combo per section).
        private ComboBox cboCurrentChecks;

        private ComboBox cboAlwaysSuggestChoice;

        private ComboBox cboAlwaysFindChoice;

        private ComboBox cboNeverFindChoice;

        private ComboBox cboCheckToInclude;

        private ComboBox cboLegacyChecks;

        private ComboBox cboChecksToInclude;

        private ComboBox cboCheckDescription;

        private ComboBox cbxWildcardList;

        private DataGridView grdExpressions;

        private DataGridView grdAlwaysFinds;

        private DataGridView grdOnceFinds;

        private DataGridView grdWildcardGroups;

        private DataGridView grdSettings;

        private DataGridView grdPrefixes;

        private DataGridView grdItalics;

        private DataGridView grdSuperscripts;

        private DataGridView grdChecksToInclude;

        private TorvoTor.Controls.CheckBox chkCaseSensitiveFindReplace;

        private TorvoTor.Controls.CheckBox chkCaseSensitiveWildcard;

        private TorvoTor.Controls.Label lblCaseSensitive;

        private TextBox txtFindWhat;

        private TextBox txtAlwaysFindReplaceWith;

        private TextBox txtWildcardFind;

        private TextBox txtWildcardReplace;

        private TextBox txtLegacyFind;

        private TextBox txtLegacyReplace;

        private TextBox txtPreferenceValue;

        private Button btnSaveWildcard;

        private Button bttnAddCheck;

        // Custom quote buttons: each is enabled while the style holds a custom option under its key.
        private Button btnCustomStart;

        private Button btnCustomEnd;

        private Button btnCustomApostrophe;

        // The check or group name shown in the current checks combo.
        private string InferChecksListInfoBox;

        // Set by the up and down arrow keys, so the next CellValidated shows the row that is then current.
        private bool bteLoading;

        private bool _isRowEnter;

        private bool _temporaryNotLoading;

        // True once the replace box has had focus, so wildcard tokens go into it instead of the find box.
        private bool _replaceWithFocus;

        private bool _isTemporarilyVeryLoading;

        private void ShowAlert(Failure failure)
        {
            ReportFailure(failure);
        }

        private void FillTheAlwaysFindSuggestChoices(AlwaysFindViewModel model, Action then)
        {
            AlwaysFindViewModel = model;
            UpdateFromViewModel(then);
        }

        private void FillTheNeverFindSuggestChoices(NeverFindViewModel model, Action then)
        {
            NeverFindViewModel = model;
            UpdateFromViewModel(then);
        }

        private void FillTheWildcardGroupSuggestChoices(WildcardViewModel model, Action then)
        {
            WildcardViewModel = model;
            UpdateFromViewModel(then);
        }

        /// <summary>
        /// Writes the view model of the current section into its text boxes and buttons, then
        /// runs the follow-up, if any.
        /// </summary>
        private void UpdateFromViewModel(Action then)
        {
            switch (StyleSheetEditMode)
            {
                case EditorMode.styleFindReplace:
                    txtFindWhat.Text = AlwaysFindViewModel.FindText;
                    txtAlwaysFindReplaceWith.Text = AlwaysFindViewModel.ReplaceText;
                    break;
                case EditorMode.styleExcludeWords:
                    txtLegacyFind.Text = NeverFindViewModel.NeverFindText;
                    break;
                case EditorMode.styleWildcards:
                    txtWildcardFind.Text = WildcardViewModel.FindText;
                    txtWildcardReplace.Text = WildcardViewModel.ReplaceText;
                    btnSaveWildcard.Enabled = WildcardViewModel.IsAddButtonEnabled;
                    break;
            }

            then?.Invoke();
        }

        /// <summary>
        /// Keeps the wildcard view model on the check or group picked in the combo. Add is
        /// possible once there is text to find; delete once a rule row is selected.
        /// </summary>
        private void UpdateWildcardViewModel(DataGridView grid, TextBox findBox, TorvoTor.Controls.CheckBox caseSensitive, CheckId checkId, string checkOrGroupName, string findText, string replaceText)
        {
            WildcardViewModel = WildcardViewModel.With(
                ChecksSelectedItem: checkId == CheckId.Empty ? Option<(CheckId checkId, object answer)>.None : Option<(CheckId checkId, object answer)>.Some((checkId, checkOrGroupName)),
                FindText: findText,
                ReplaceText: replaceText,
                IsAddButtonEnabled: !string.IsNullOrWhiteSpace(findBox.Text),
                IsDeleteButtonEnabled: grid.SelectedRows.Count > 0);
        }

        /// <summary>
        /// Shows only the rules of the given check or group (all rules for an empty name); the
        /// grid is enabled only while it shows rows.
        /// </summary>
        private void EnableDisableWindow(DataGridView grid, string checkOrGroupName, string section)
        {
            var table = grid.DataSource as DataTable;
            if (table != null)
            {
                table.DefaultView.RowFilter = SearchService.SearchQueryBuilder(StyleSheetEditMode, string.Empty, checkOrGroupName);
            }

            grid.Enabled = grid.Rows.Count > 0;
        }

        private void InferWindowFromCheckName(string checkName)
        {
            EnableDisableWindow(grdExpressions, StyleSheetEditorValidationHelper.IsChecksDropdownValueEmptyOrAllChecks(checkName) || checkName == StyleSheetEditorValidationHelper.AllChecksText ? string.Empty : checkName, cboCurrentChecks.Name);
        }

        /// <summary>
        /// Lists the include preferences of the chosen check; with no known check the list is
        /// empty and disabled.
        /// </summary>
        private void EnableDisableWindowOnCheckForNeverFind(Option<CheckType> checkType)
        {
            cboChecksToInclude.Items.Clear();
            checkType.IfSome(check => check.IncludeCheckPreferences
                .Map(preference => new CustomComboBoxItemInt { Text = preference.Value.Value, Value = preference.Value.Key.Value })
                .Iter(item => cboChecksToInclude.Items.Add(item)));
            cboChecksToInclude.Enabled = checkType.IsSome;
        }

        private void SelectCheckOption(CheckType checkType, CustomComboBoxItemInt selectedItem)
        {
            var selector = new CheckRowSelector();
            selector.CheckIntItem = selectedItem;
            selector.Owner = this;
            selector.SelectMatchingRow(checkType);
        }

        /// <summary>
        /// Lists the options and preferences of the shown section: the settings list those of
        /// the current check (preferences of its first option); prefixes, italics and
        /// superscripts their own preference set.
        /// </summary>
        private void ShowOptionsForLists(EditorMode editMode)
        {
            if (editMode == EditorMode.styleSettings)
            {
                var checkType = CheckTypes.GetById(StyleSheetEditorValidationHelper.WhatCheckIsThis(editMode, cboCurrentChecks, InferChecksListInfoBox)).IfNone(CheckType.Empty);
                AssignValuesToRadioBoxControls(checkType.Options, checkType.Options.HeadOrNone().Match(option => option.Preferences, () => Lst<CheckPreferenceType>.Empty));
            }
            else if (editMode == EditorMode.styleItalics)
            {
                AssignValuesToRadioBoxControls(Lst<CheckOptionType>.Empty, CheckPreferenceTypes.ItalicsStylePreferences);
            }
            else if (editMode == EditorMode.styleSuperscripts)
            {
                AssignValuesToRadioBoxControls(Lst<CheckOptionType>.Empty, CheckPreferenceTypes.SuperscriptStylePreferences);
            }
            else if (editMode == EditorMode.stylePrefixes)
            {
                AssignValuesToRadioBoxControls(Lst<CheckOptionType>.Empty, CheckPreferenceTypes.CompoundWordsStylePreferences);
            }
        }

        /// <summary>
        /// Options go to the description combo, preferences become the suggestions of the
        /// preference box. An empty list leaves the earlier items in place.
        /// </summary>
        private void AssignValuesToRadioBoxControls(Lst<CheckOptionType> checkOptions, Lst<CheckPreferenceType> preferences)
        {
            if (checkOptions.Count > 0)
            {
                cboCheckDescription.Items.Clear();
                checkOptions.Iter(option => cboCheckDescription.Items.Add(new CustomComboBoxItemInt { Text = option.Value, Value = option.Key.Value }));
            }

            if (preferences.Count > 0)
            {
                txtPreferenceValue.AutoCompleteCustomSource.Clear();
                preferences.Iter(preference => txtPreferenceValue.AutoCompleteCustomSource.Add(preference.Value.Value));
            }
        }

        /// <summary>
        /// Prepares the current style for editing and reads the custom option stored under the
        /// quote key ("Start", "End" or "Apostrophe") for the brackets and quotes check. An empty
        /// key reads only the state.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState customStyleState, Option<StyleCustomOption> data)> GetCustomQuoteStyle(string quoteKey)
        {
            return styleService.GetStyleAsEither(CurrentStyle)
                .Bind(style => styleCustomizationPreparer.Prepare(style))
                .Map(state => (state, string.IsNullOrEmpty(quoteKey)
                    ? Option<StyleCustomOption>.None
                    : StyleDefinition.customOptions(CheckTypes.OpenBrackets.Id).Get(state.GetStyle()).Find(option => option.Key.Value == quoteKey)));
        }

        private void SetStylistQuoteButtons(CustomStyleReturnState state)
        {
            var options = StyleDefinition.customOptions(CheckTypes.OpenBrackets.Id).Get(state.GetStyle());
            btnCustomStart.Enabled = options.Exists(option => option.Key.Value == "Start");
            btnCustomEnd.Enabled = options.Exists(option => option.Key.Value == "End");
            btnCustomApostrophe.Enabled = options.Exists(option => option.Key.Value == "Apostrophe");
        }

        /// <summary>
        /// Moves to the prepared style and shows the stored preference of the custom quote option,
        /// or nothing when the style holds none.
        /// </summary>
        private void SetStylist(CustomStyleReturnState state, Option<StyleCustomOption> data)
        {
            CurrentStyle = state.GetStyleId();
            txtPreferenceValue.Text = data.Match(option => option.Value.Value.ToString(), () => string.Empty);
        }

        private void InferResolveGroupNameTextBoxStatus()
        {
            // A wildcard is only written for a chosen check or group.
            txtWildcardFind.Enabled = WildcardViewModel.ChecksSelectedItem.IsSome;
        }

        private void InferRemoveAddStatus()
        {
            bttnAddCheck.Enabled = !string.IsNullOrWhiteSpace(cboCheckToInclude.Text);
        }

        private void InferSaveButtonsStatus()
        {
            InferSaveButtonStatus(btnSaveWildcard);
        }

        /// <summary>
        /// A rule can be saved once its section has text to find and a check is picked.
        /// </summary>
        private void InferSaveButtonStatus(Button saveButton)
        {
            string findText;
            switch (StyleSheetEditMode)
            {
                case EditorMode.styleFindReplace:
                    findText = txtFindWhat.Text;
                    break;
                case EditorMode.styleWildcards:
                    findText = txtWildcardFind.Text;
                    break;
                default:
                    findText = txtLegacyFind.Text;
                    break;
            }

            saveButton.Enabled = !string.IsNullOrWhiteSpace(findText) && !string.IsNullOrWhiteSpace(InferChecksListInfoBox);
        }

        private void InferGridDeleteStatus(DataGridView grid)
        {
            // A grid whose last row was removed is disabled, as the Bind methods do for an empty table.
            grid.Enabled = grid.Rows.Count > 0;
        }

        private void InferGridSaveStatus(DataGridView grid)
        {
            InferGridDeleteStatus(grid);
            InferSaveButtonsStatus();
        }

        private int IndexOfFirstRow()
        {
            return grdExpressions.Rows.Count > 0 ? 0 : -1;
        }

        private static bool IsFocusedOnTextEditor()
        {
            // While a cell is edited, the grid holding the focus has a text editing control.
            var grid = Form.ActiveForm?.ActiveControl as DataGridView;
            return grid?.EditingControl is TextBoxBase;
        }

        private void cboAlwaysFindChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboAlwaysFindChoice.SelectedItem is CustomComboBoxItem selectedItem)
            {
                _ = AlwaysFindPresenter.DropdownItemSelected(AlwaysFindViewModel, selectedItem.FromCustomComboBoxItem())
                    .Match(x => { FillTheAlwaysFindSuggestChoices(x, null); }, ShowAlert, null);
            }

            InferChecksListInfoBox = cboAlwaysFindChoice.Text;
            EnableDisableWindow(grdAlwaysFinds, InferChecksListInfoBox == StyleSheetEditorValidationHelper.AllChecksText ? string.Empty : InferChecksListInfoBox, "FindChoice");
            InferSaveButtonsStatus();
        }

        private void cboNeverFindChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboNeverFindChoice.SelectedItem is CustomComboBoxItem selectedItem)
            {
                _ = NeverFindPresenter.DropdownItemSelected(NeverFindViewModel, selectedItem.FromCustomComboBoxItem())
                    .Match(x => { FillTheNeverFindSuggestChoices(x, null); }, ShowAlert, null);
            }

            InferChecksListInfoBox = cboNeverFindChoice.Text;
            EnableDisableWindow(grdOnceFinds, InferChecksListInfoBox == StyleSheetEditorValidationHelper.AllChecksText ? string.Empty : InferChecksListInfoBox, "NeverFindChoice");
            InferSaveButtonsStatus();
        }

        private void cboCheckToInclude_SelectedIndexChanged(object sender, EventArgs e)
        {
            InferChecksListInfoBox = cboCheckToInclude.Text;
            InferRemoveAddStatus();
        }

        /// <summary>
        /// Adds the check named in the combo to the checks to include, with its first include
        /// preference.
        /// </summary>
        private void AddChecksToForm()
        {
            CheckTypes.GetByDisplayName(cboCheckToInclude.Text)
                .IfSome(check => check.IncludeCheckPreferences.HeadOrNone()
                    .IfSome(preference => SaveChecksToIncludeFineTuning(check.Id, preference, StyleUniqueId.New(), null)));
        }

        private void AddNewCustomStyle()
        {
            // The save made a new custom style: its name is announced and every tab reloads from it.
            RaiseStyleNameChanged();
            PopulateScreens(CurrentStyle, string.Empty);
        }

        private void UpdateExistingCustomStyle()
        {
            PopulateScreens(CurrentStyle, string.Empty);
        }

        private void SaveSettingsStyle()
        {
            // Ends the edit of the current cell, so its change reaches the table and is saved.
            grdSettings.EndEdit();
        }

        private void SaveAlwaysFinds()
        {
            if (!string.IsNullOrWhiteSpace(txtFindWhat.Text))
            {
                AlwaysFindViewModel.ChecksSelectedItem.IfSome(item => SaveAlwaysFindStyle(item.checkId, SearchTerm.New(txtFindWhat.Text), ReplaceTerm.New(txtAlwaysFindReplaceWith.Text), false, StyleUniqueId.New(), null, null));
            }
        }

        private void SaveWildcards()
        {
            if (!string.IsNullOrWhiteSpace(txtWildcardFind.Text))
            {
                WildcardViewModel.ChecksSelectedItem.IfSome(item => SaveWildcardStyle(item.checkId, SearchTerm.New(txtWildcardFind.Text), ReplaceTerm.New(txtWildcardReplace.Text), StyleUniqueId.New(), null, null, null));
            }
        }

        private sealed partial class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Action SaveAction;

            public static Action ReloadAction;

            internal void OnNoAction4()
            {
            }

            internal void OnNoAction6()
            {
            }
        }

        /// <summary>
        /// The always-find filter text the checks combo falls back to.
        /// </summary>
        private sealed class AlwaysFindContext
        {
            public string Text;
        }

        /// <summary>
        /// Context for prefix edits: writes the saved option or state for one check into prefixesTable.
        /// </summary>
        private sealed class CustomStyleHandler
        {
            public StyleSheetEditor Editor;

            public CheckId CheckId;

            public Action<StyleCustomOption> OnCustomOption;

            public Action<CustomStyleReturnState> OnReturnState;

            internal void HandleCustomOption(StyleCustomOption m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.prefixesTable, new DataColumnChangeEventHandler(this.Editor.changingPrefixes_ColumnChanged), delegate ()
                {
                    this.Editor.ApplyPreferenceTypes(this.Editor.prefixesTable, CheckPreferenceTypes.CompoundWordsStylePreferences, this.CheckId, m);
                });
            }

            internal void HandleCustomReturnState(CustomStyleReturnState m)
            {
                StyleSheetEditor.ScreenPopulator2 populator = new StyleSheetEditor.ScreenPopulator2();
                populator.Owner = this;
                populator.StateValue = m;
                this.Editor.WithoutColumnChangedHandler(this.Editor.prefixesTable, new DataColumnChangeEventHandler(this.Editor.changingPrefixes_ColumnChanged), new Action(populator.PopulateScreensForStyle));
            }

            internal void HandleMatch((CustomStyleReturnState newState, StyleCustomOption message) m)
            {
                m.newState.Match(
                    () => this.Editor.HandleReturnState(m.newState, () => this.OnCustomOption(m.message)),
                    () => this.Editor.HandleReturnState(m.newState, () => this.OnReturnState(m.newState)),
                    () => this.Editor.HandleReturnState(m.newState, () => this.OnCustomOption(m.message)),
                    StyleSheetEditor.DelegateCache.SaveAction ?? (StyleSheetEditor.DelegateCache.SaveAction = new Action(StyleSheetEditor.DelegateCache.Instance.OnNoAction6)));
            }

            internal void ReportFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        /// <summary>
        /// Context for superscript edits: writes the saved option or state for one check into the
        /// superscripts table.
        /// </summary>
        private sealed class CustomStateEditor
        {
            public StyleSheetEditor Editor;

            public CheckId TargetCheckId;

            public Action<StyleCustomOption> OnCustomOption;

            public Action<CustomStyleReturnState> OnReturnState;

            internal void ApplyCustomOption(StyleCustomOption m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.sectionsToSkipTable, new DataColumnChangeEventHandler(this.Editor.changingSuperscripts_ColumnChanged), delegate ()
                {
                    this.Editor.ApplyPreferenceTypes(this.Editor.sectionsToSkipTable, CheckPreferenceTypes.SuperscriptStylePreferences, this.TargetCheckId, m);
                });
            }

            internal void ApplyReturnState(CustomStyleReturnState m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.sectionsToSkipTable, new DataColumnChangeEventHandler(this.Editor.changingSuperscripts_ColumnChanged), delegate ()
                {
                    this.Editor.PopulateScreens(m.GetStyleId(), string.Empty);
                });
            }

            internal void ApplyReturnStateWithOption((CustomStyleReturnState returnState, StyleCustomOption message) m)
            {
                StyleSheetEditor.CustomStateDispatcher dispatcher = new StyleSheetEditor.CustomStateDispatcher();
                dispatcher.Owner = this;
                dispatcher.StateAndOption = m;
                dispatcher.StateAndOption.returnState.Match(new Action(dispatcher.ApplyCustomState), new Action(dispatcher.ApplyCustomStateAlt), new Action(dispatcher.ApplyCustomOption), StyleSheetEditor.DelegateCache.SaveAction ?? (StyleSheetEditor.DelegateCache.SaveAction = new Action(StyleSheetEditor.DelegateCache.Instance.OnNoAction6)));
            }

            internal void ReportFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        /// <summary>
        /// Context for never-find edits: after a saved choice the never-find grid shows the style again;
        /// a returned state refreshes the screens.
        /// </summary>
        private sealed class ChoiceEditor
        {
            public StyleSheetEditor Editor;

            public CheckId Check;

            public Action<StyleChoice> ChoiceAction;

            public Action<CustomStyleReturnState> ReturnStateAction;

            /// <summary>
            /// The screens are filled from the style once the grid has finished with the edit: an edit
            /// ended by moving on to the grid's new row adds blank rows to the table and loses the edited
            /// value there, so that pending row is given up first.
            /// </summary>
            internal void HandleStyleChoice(StyleChoice m)
            {
                this.Editor.BeginInvoke(new Action(() =>
                {
                    if (this.Editor.IsDisposed) return;
                    ((CurrencyManager)this.Editor.gridNeverFind.BindingContext[this.Editor.gridNeverFind.DataSource]).CancelCurrentEdit();
                    this.Editor.WithoutColumnChangedHandler(this.Editor.alwaysFindTable2, new DataColumnChangeEventHandler(this.Editor.ChangingExclude_ColumnChanged), delegate ()
                    {
                        this.Editor.PopulateScreens(this.Editor.CurrentStyle, string.Empty);
                    });
                }));
            }

            internal void HandleReturnState(CustomStyleReturnState m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.alwaysFindTable2, new DataColumnChangeEventHandler(this.Editor.ChangingExclude_ColumnChanged), delegate ()
                {
                    this.Editor.PopulateScreens(m.GetStyleId(), string.Empty);
                });
            }

            internal void RefreshNeverFind((CustomStyleReturnState returnState, Option<StyleChoiceGroup> group, StyleChoice option) m)
            {
                StyleSheetEditor.ChoiceStateDispatcher dispatcher = new StyleSheetEditor.ChoiceStateDispatcher();
                dispatcher.Owner = this;
                dispatcher.StateChoiceTuple = m;
                dispatcher.StateChoiceTuple.returnState.Match(new Action(dispatcher.ApplyChoiceState), new Action(dispatcher.ApplyStateChange), new Action(dispatcher.ApplyFallbackChoice), StyleSheetEditor.DelegateCache.ReloadAction ?? (StyleSheetEditor.DelegateCache.ReloadAction = new Action(StyleSheetEditor.DelegateCache.Instance.OnNoAction4)));
            }

            internal void ReportFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        private sealed class CustomOptionHolder
        {
            public StyleSheetEditor.CustomStyleEventSource Owner;

            public StyleCustomOption Option;

            internal void ApplyOption()
            {
                this.Owner.Owner.ApplyPreferenceTypes(this.Owner.Owner.italicsTable, CheckPreferenceTypes.ItalicsStylePreferences, this.Owner.CheckId, this.Option);
            }
        }

        private sealed class CustomStateHolder
        {
            public StyleSheetEditor.CustomStyleEventSource Owner;

            public CustomStyleReturnState ReturnState;

            internal void RefreshScreens()
            {
                this.Owner.Owner.PopulateScreens(this.ReturnState.GetStyleId(), string.Empty);
            }
        }

        private sealed class ChoiceHolder
        {
            public StyleSheetEditor.ReplaceContext Owner;

            public CustomStyleReturnState ReturnState;

            internal void RefreshScreens()
            {
                this.Owner.Owner.PopulateScreens(this.ReturnState.GetStyleId(), string.Empty);
            }
        }
    }
}
