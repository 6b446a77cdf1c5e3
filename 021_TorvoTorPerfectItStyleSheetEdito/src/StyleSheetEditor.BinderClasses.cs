/*
 * Nested helper classes that each hold, in public fields, the values one editor action needs (a
 * grid, combo box, check id, return state or option list), plus small methods that run that action
 * using those values. Their methods are handed out as delegates to Match, IfSome and
 * WithoutColumnChangedHandler calls. They form owner chains: ReplaceContext makes a
 * StyleOptionsDispatcher per result, and that dispatcher reaches the StyleSheetEditor through
 * Owner.Owner. The three dispatchers send a CustomStyleReturnState through the editor's
 * HandleReturnState, together with a callback created on first use that passes the stored data on
 * to the owner's action. Owner and payload fields must be set before any method runs.
 */
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using TorvoTor.Controls;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
    using LanguageExt;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class StyleSheetEditor : Form
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Only a grid bound directly to a DataTable is reset. For any other DataSource, such
            /// as a BindingSource, a list or null, the `as` cast gives null and nothing changes. An
            /// empty RowFilter on DefaultView shows every row of the table again.
            /// </summary>
            internal void ClearRowFilter(DataGridView m)
            {
                DataTable dataTable = m.DataSource as DataTable;
                if (dataTable != null)
                {
                    dataTable.DefaultView.RowFilter = string.Empty;
                }
            }
        }

        /// <summary>
        /// Sets the text of ChecksComboBox in one of two ways: from a selected check tuple, or from
        /// the filter text of the owning AlwaysFindContext.
        /// </summary>
        private sealed class ChecksComboBinder
        {
            public ComboBox ChecksComboBox;

            public StyleSheetEditor.AlwaysFindContext Owner;

            internal void SetTextFromCheck((PerfectIt.DataTypes.Checks.CheckId id, object value) m)
            {
                this.ChecksComboBox.Text = m.ToCustomComboBoxItem().Text;
            }

            internal void SetTextFromFilter()
            {
                // Null, empty or whitespace-only filter text shows AllChecksText. For example, "
                // " shows AllChecksText, while "Hyphen" is shown unchanged.
                this.ChecksComboBox.Text = (string.IsNullOrWhiteSpace(this.Owner.Text) ? StyleSheetEditorValidationHelper.AllChecksText : this.Owner.Text);
            }
        }

        /// <summary>
        /// Made once per ReplaceContext.ApplyStateOptions call. It holds that result's return state
        /// and option list until a Match branch chooses one of the Apply methods.
        /// </summary>
        private sealed class StyleOptionsDispatcher
        {
            public (CustomStyleReturnState returnState, Lst<PerfectIt.DataTypes.Styles.StyleOption> instructions) StateAndOptions;

            public StyleSheetEditor.ReplaceContext Owner;

            /// <summary>
            /// Each of the three callback fields is filled on first use and reused after that, so a
            /// dispatcher creates at most one delegate per branch.
            /// </summary>
            public Action ApplyOptionsCallback;

            public Action ApplyStateCallback;

            public Action ApplyFallbackOptionsCallback;

            /// <summary>
            /// Passes the return state to the editor's HandleReturnState, with NotifyOptions as the
            /// continuation. NotifyOptions sends the stored option list to the owner's
            /// OptionsAction.
            /// </summary>
            internal void ApplyOptionsState()
            {
                this.Owner.Owner.HandleReturnState(this.StateAndOptions.returnState, this.ApplyOptionsCallback ?? (this.ApplyOptionsCallback = new Action(this.NotifyOptions)));
            }

            internal void NotifyOptions()
            {
                this.Owner.OptionsAction(this.StateAndOptions.instructions);
            }

            /// <summary>
            /// Unlike the other two branches, the continuation here passes on the return state
            /// itself, through StateAction, rather than the option list.
            /// </summary>
            internal void ApplyStateChange()
            {
                this.Owner.Owner.HandleReturnState(this.StateAndOptions.returnState, this.ApplyStateCallback ?? (this.ApplyStateCallback = new Action(this.NotifyState)));
            }

            internal void NotifyState()
            {
                this.Owner.StateAction(this.StateAndOptions.returnState);
            }

            /// <summary>
            /// Ends in the same OptionsAction call as ApplyOptionsState, but keeps its own cached
            /// callback in ApplyFallbackOptionsCallback.
            /// </summary>
            internal void ApplyFallbackOptions()
            {
                this.Owner.Owner.HandleReturnState(this.StateAndOptions.returnState, this.ApplyFallbackOptionsCallback ?? (this.ApplyFallbackOptionsCallback = new Action(this.NotifyFallbackOptions)));
            }

            internal void NotifyFallbackOptions()
            {
                this.Owner.OptionsAction(this.StateAndOptions.instructions);
            }
        }

        /// <summary>
        /// Stores every argument of SavePrefixesStyle, so the save can run later as a parameterless
        /// Action. The final argument is passed as null.
        /// </summary>
        private sealed class PreferenceUpdate
        {
            public StyleSheetEditor Owner;

            public CheckId CheckId;

            public CheckPreferenceTypeKey PreferenceKey;

            public string CustomText;

            public StyleUniqueId UniqueId;

            public StyleInstructions Instructions;

            internal void ApplyPreference()
            {
                this.Owner.SavePrefixesStyle(this.CheckId, this.PreferenceKey, this.CustomText, this.UniqueId, this.Instructions, null);
            }
        }

        private sealed class RowSelector
        {
            public DataGridView Grid;

            /// <summary>
            /// Selection is cleared first, so afterwards at most the matching row is selected. If
            /// no row has the id, the grid is left with nothing selected.
            /// </summary>
            internal void SelectRowByStyleId(StyleUniqueId m)
            {
                this.Grid.ClearSelection();
                DataGridView dataGridView = this.Grid;
                // The Guid is passed to FindRowByUniqueId in its default string form: lower-case
                // hex with hyphens.
                Guid value = m.Value;
                dataGridView.FindRowByUniqueId(value.ToString()).IfSome(delegate (DataGridViewRow row)
                {
                    row.Selected = true;
                });
            }
        }

        private sealed class PreferenceRowSelector
        {
            public PerfectIt.DataTypes.Checks.CheckType CheckTypeValue;

            public PerfectIt.DataTypes.Checks.CheckPreferenceType PreferenceType;

            public StyleSheetEditor.CheckRowSelector Owner;

            internal void SelectPreferenceRow(DataGridViewRow m)
            {
                // Turns the row's stored preference value back into a CheckPreferenceType through
                // the check type's IncludeCheckPreferences.FromValue, so that it can be compared
                // with the preference held here.
                PerfectIt.DataTypes.Checks.CheckPreferenceType rhs = this.CheckTypeValue.IncludeCheckPreferences.FromValue(m.PreferenceValue().ToValue());
                // Apply is enabled only when the row's stored preference differs from the chosen
                // one. The row is selected either way.
                this.Owner.Owner.applyButton.Enabled = (this.PreferenceType != rhs);
                m.Selected = true;
            }
        }

        private sealed class FineTuningApplier2
        {
            public DataTable Table;

            public CheckId CheckId;

            public CheckPreferenceType PreferenceType;

            public StyleSheetEditor Owner;

            /// <summary>
            /// Looks up the row in Table whose check id equals CheckId, and returns it as an Option
            /// so that a missing row means None rather than null.
            /// </summary>
            internal Option<DataRow> FindRow()
            {
                return this.Table.FindRowByCheckId(this.CheckId);
            }

            internal void ApplyPreferenceValue(DataRow m)
            {
                // Writes the inner Value of the preference pair; the Key is not written here. The
                // editor is then told that the checks-to-include settings changed.
                m.PreferenceValue(this.PreferenceType.Value.Value);
                this.Owner.SetChecksToIncludeChanged(true);
            }
        }

        private sealed class ChecksComboBinder2
        {
            public StyleSheetEditor Owner;

            public string DefaultText;

            /// <summary>
            /// Binds a combo box to the wildcard view model. It creates a ChecksComboUpdater that
            /// holds the box and reaches DefaultText through this binder.
            /// </summary>
            internal void BindChecksCombo(ComboBox m)
            {
                StyleSheetEditor.ChecksComboUpdater updater = new StyleSheetEditor.ChecksComboUpdater();
                updater.Owner = this;
                updater.ComboBox = m;
                updater.ComboBox.DataSource = this.Owner.WildcardViewModel.ChecksDropdownList.ToCustomComboBoxItemList();
                updater.ComboBox.DisplayMember = ResourceStrings.GetString(-1980907677);
                updater.ComboBox.ValueMember = ResourceStrings.GetString(-1980907882);
                // Text is set after DataSource and the member names, because assigning a non-empty
                // DataSource in WinForms selects its first item, which would replace any text set
                // earlier. If there is no selected check, the default text is used.
                this.Owner.WildcardViewModel.ChecksSelectedItem.Match(new Action<(PerfectIt.DataTypes.Checks.CheckId id, object value)>(updater.SetTextFromCheck), new Action(updater.SetTextFromDefault));
                // Read after Text is set, so currentCheckName holds the text the box now shows.
                this.Owner.currentCheckName = updater.ComboBox.Text;
            }
        }

        /// <summary>
        /// Handlers for custom-style results on the italics table. Each one hands italicsTable, its
        /// changingItalics_ColumnChanged handler and the work to do to WithoutColumnChangedHandler.
        /// </summary>
        private sealed class CustomStyleEventSource
        {
            public StyleSheetEditor Owner;

            public PerfectIt.DataTypes.Checks.CheckId CheckId;

            public Action<PerfectIt.DataTypes.Styles.StyleCustomOption> OnCustomOption;

            public Action<CustomStyleReturnState> OnCustomState;

            internal void HandleCustomOption(PerfectIt.DataTypes.Styles.StyleCustomOption m)
            {
                // A new holder is made on every call, so each deferred action keeps its own option
                // and is not affected by later calls.
                StyleSheetEditor.CustomOptionHolder optionHolder = new StyleSheetEditor.CustomOptionHolder();
                optionHolder.Owner = this;
                optionHolder.Option = m;
                this.Owner.WithoutColumnChangedHandler(this.Owner.italicsTable, new DataColumnChangeEventHandler(this.Owner.changingItalics_ColumnChanged), new Action(optionHolder.ApplyOption));
            }

            internal void HandleCustomState(CustomStyleReturnState m)
            {
                StyleSheetEditor.CustomStateHolder stateHolder = new StyleSheetEditor.CustomStateHolder();
                stateHolder.Owner = this;
                stateHolder.ReturnState = m;
                this.Owner.WithoutColumnChangedHandler(this.Owner.italicsTable, new DataColumnChangeEventHandler(this.Owner.changingItalics_ColumnChanged), new Action(stateHolder.RefreshScreens));
            }

            internal void HandleStateOption((CustomStyleReturnState newState, PerfectIt.DataTypes.Styles.StyleCustomOption message) m)
            {
                StyleSheetEditor.CustomOptionRowHolder rowHolder = new StyleSheetEditor.CustomOptionRowHolder();
                rowHolder.Events = this;
                rowHolder.CustomStyleState = m;
                // Matches on the new state. The first three cases notify with the option, the
                // state, or the option again. The fourth case uses a static delegate stored once
                // in DelegateCache.SaveAction and built from DelegateCache.Instance.OnNoAction6.
                rowHolder.CustomStyleState.Item1.Match(new Action(rowHolder.NotifyOptionChanged), new Action(rowHolder.NotifyStateChanged), new Action(rowHolder.NotifyOptionRetry), StyleSheetEditor.DelegateCache.SaveAction ?? (StyleSheetEditor.DelegateCache.SaveAction = new Action(StyleSheetEditor.DelegateCache.Instance.OnNoAction6)));
            }

            /// <summary>
            /// Failures are not handled here; they go straight to the editor's ReportFailure.
            /// </summary>
            internal void HandleFailure(Failure m)
            {
                this.Owner.ReportFailure(m);
            }
        }

        private sealed class ScreenPopulator2
        {
            public CustomStyleReturnState StateValue;

            public StyleSheetEditor.CustomStyleHandler Owner;

            /// <summary>
            /// Refills the editor's screens for the style id taken from the stored return state,
            /// with an empty string as the second argument.
            /// </summary>
            internal void PopulateScreensForStyle()
            {
                this.Owner.Editor.PopulateScreens(this.StateValue.GetStyleId(), string.Empty);
            }
        }

        private sealed class NeverFindComboItemBinder
        {
            public ComboBox ComboBox;

            public StyleSheetEditor.NeverFindComboBinder Owner;

            /// <summary>
            /// Shows the display text of the selected check tuple, converted through
            /// ToCustomComboBoxItem.
            /// </summary>
            internal void SetComboTextFromCheck((PerfectIt.DataTypes.Checks.CheckId id, object value) m)
            {
                this.ComboBox.Text = m.ToCustomComboBoxItem().Text;
            }

            internal void SetComboTextFromFilter()
            {
                // Falls back to AllChecksText when the owning NeverFindComboBinder has null or
                // whitespace DefaultText.
                this.ComboBox.Text = (string.IsNullOrWhiteSpace(this.Owner.DefaultText) ? StyleSheetEditorValidationHelper.AllChecksText : this.Owner.DefaultText);
            }
        }

        private sealed class ChecksComboUpdater
        {
            public ComboBox ComboBox;

            public StyleSheetEditor.ChecksComboBinder2 Owner;

            internal void SetTextFromCheck((PerfectIt.DataTypes.Checks.CheckId id, object value) m)
            {
                this.ComboBox.Text = m.ToCustomComboBoxItem().Text;
            }

            /// <summary>
            /// Same fallback as the never-find binder, but it reads DefaultText from the owning
            /// ChecksComboBinder2.
            /// </summary>
            internal void SetTextFromDefault()
            {
                this.ComboBox.Text = (string.IsNullOrWhiteSpace(this.Owner.DefaultText) ? StyleSheetEditorValidationHelper.AllChecksText : this.Owner.DefaultText);
            }
        }

        /// <summary>
        /// Handlers for replace results on neverFindTable. OptionsAction and StateAction are
        /// supplied by whoever creates this context, and StyleOptionsDispatcher calls them after
        /// HandleReturnState.
        /// </summary>
        private sealed class ReplaceContext
        {
            public StyleSheetEditor Owner;

            public CheckId CheckId;

            public Action<Lst<PerfectIt.DataTypes.Styles.StyleOption>> OptionsAction;

            public Action<CustomStyleReturnState> StateAction;

            internal void ApplyOptions(Lst<PerfectIt.DataTypes.Styles.StyleOption> m)
            {
                // The list is copied into a local so the lambda below holds on to this call's
                // options.
                Lst<PerfectIt.DataTypes.Styles.StyleOption> writeWhenLoading = m;
                // The write runs through WithoutColumnChangedHandler, which gets neverFindTable and
                // the handler that table uses for column changes.
                this.Owner.WithoutColumnChangedHandler(this.Owner.neverFindTable, new DataColumnChangeEventHandler(this.Owner.ChangingStyleSettings_ColumnChanged), delegate ()
                {
                    this.Owner.ApplyStyleOptions(this.Owner.neverFindTable, this.CheckId, writeWhenLoading);
                });
            }

            internal void ApplyState(CustomStyleReturnState m)
            {
                // A separate ChoiceHolder holds this call's return state, so the deferred refresh
                // works on that value.
                StyleSheetEditor.ChoiceHolder choiceHolder = new StyleSheetEditor.ChoiceHolder();
                choiceHolder.Owner = this;
                choiceHolder.ReturnState = m;
                this.Owner.WithoutColumnChangedHandler(this.Owner.neverFindTable, new DataColumnChangeEventHandler(this.Owner.ChangingStyleSettings_ColumnChanged), new Action(choiceHolder.RefreshScreens));
            }

            internal void ApplyStateOptions((CustomStyleReturnState returnState, Lst<PerfectIt.DataTypes.Styles.StyleOption> instructions) m)
            {
                StyleSheetEditor.StyleOptionsDispatcher dispatcher = new StyleSheetEditor.StyleOptionsDispatcher();
                dispatcher.Owner = this;
                dispatcher.StateAndOptions = m;
                // Each of the first three cases goes through HandleReturnState by way of the
                // dispatcher. The fourth uses a static delegate stored once in
                // DelegateCache.ReloadAction and built from OnNoAction4.
                dispatcher.StateAndOptions.returnState.Match(new Action(dispatcher.ApplyOptionsState), new Action(dispatcher.ApplyStateChange), new Action(dispatcher.ApplyFallbackOptions), StyleSheetEditor.DelegateCache.ReloadAction ?? (StyleSheetEditor.DelegateCache.ReloadAction = new Action(StyleSheetEditor.DelegateCache.Instance.OnNoAction4)));
            }

            internal void HandleFailure(Failure m)
            {
                this.Owner.ReportFailure(m);
            }
        }

        /// <summary>
        /// Each method writes one part of the owner's StyleChoice into Row and returns the result
        /// as object. Search and replace terms are flattened before they are written; instructions
        /// and annotations are passed as they are.
        /// </summary>
        private sealed class DataRowContext
        {
            public DataRow Row;

            public StyleSheetEditor.ChoiceRowUpdater Owner;

            internal object SearchForRow()
            {
                return this.Row.SearchFor(this.Owner.StyleChoice.SearchTerms.Flatten());
            }

            internal object ReplaceInRow()
            {
                return this.Row.ReplaceWith(this.Owner.StyleChoice.ReplaceTerms.Flatten());
            }

            internal object ApplyInstructions()
            {
                return this.Row.StyleInstructions(this.Owner.StyleChoice.Instructions);
            }

            internal object ApplyAnnotations()
            {
                return this.Row.StyleAnnotations(this.Owner.StyleChoice.Annotations);
            }
        }

        /// <summary>
        /// Works like StyleOptionsDispatcher, but carries a StyleCustomOption message in place of
        /// an option list. Two of its branches end in OnCustomOption(message), and the third ends
        /// in OnReturnState.
        /// </summary>
        private sealed class CustomStateDispatcher
        {
            public (CustomStyleReturnState returnState, PerfectIt.DataTypes.Styles.StyleCustomOption message) StateAndOption;

            public StyleSheetEditor.CustomStateEditor Owner;

            public Action ApplyOptionCallback;

            public Action ApplyStateCallback;

            public Action ApplyFallbackOptionCallback;

            internal void ApplyCustomState()
            {
                // HandleReturnState is given NotifyCustomOption as its continuation. The delegate
                // is created on first use and kept in ApplyOptionCallback.
                this.Owner.Editor.HandleReturnState(this.StateAndOption.returnState, this.ApplyOptionCallback ?? (this.ApplyOptionCallback = new Action(this.NotifyCustomOption)));
            }

            internal void NotifyCustomOption()
            {
                this.Owner.OnCustomOption(this.StateAndOption.message);
            }

            internal void ApplyCustomStateAlt()
            {
                this.Owner.Editor.HandleReturnState(this.StateAndOption.returnState, this.ApplyStateCallback ?? (this.ApplyStateCallback = new Action(this.NotifyCustomState)));
            }

            internal void NotifyCustomState()
            {
                this.Owner.OnReturnState(this.StateAndOption.returnState);
            }

            internal void ApplyCustomOption()
            {
                this.Owner.Editor.HandleReturnState(this.StateAndOption.returnState, this.ApplyFallbackOptionCallback ?? (this.ApplyFallbackOptionCallback = new Action(this.NotifyCustomOptionAlt)));
            }

            internal void NotifyCustomOptionAlt()
            {
                this.Owner.OnCustomOption(this.StateAndOption.message);
            }
        }

        /// <summary>
        /// Stores the arguments of SaveSuperscriptOption so the save can run later as a
        /// parameterless Action. The last argument is null.
        /// </summary>
        private sealed class PreferenceChange
        {
            public StyleSheetEditor Owner;

            public CheckId CheckId;

            public CheckPreferenceTypeKey PreferenceKey;

            public string CustomText;

            public StyleUniqueId UniqueId;

            public StyleInstructions Instructions;

            internal void ApplyChoice()
            {
                this.Owner.SaveSuperscriptOption(this.CheckId, this.PreferenceKey, this.CustomText, this.UniqueId, this.Instructions, null);
            }
        }

        /// <summary>
        /// Carries a return state, an optional group and a chosen StyleChoice. Its continuations
        /// send either the choice to ChoiceAction or the state to ReturnStateAction.
        /// </summary>
        private sealed class ChoiceStateDispatcher
        {
            public (CustomStyleReturnState returnState, Option<PerfectIt.DataTypes.Styles.StyleChoiceGroup> group, PerfectIt.DataTypes.Styles.StyleChoice option) StateChoiceTuple;

            public StyleSheetEditor.ChoiceEditor Owner;

            public Action ApplyChoiceCallback;

            public Action ApplyStateCallback;

            public Action ApplyFallbackChoiceCallback;

            /// <summary>
            /// HandleReturnState is given NotifyChoice as its continuation. The delegate is created
            /// on first use and kept in ApplyChoiceCallback.
            /// </summary>
            internal void ApplyChoiceState()
            {
                this.Owner.Editor.HandleReturnState(this.StateChoiceTuple.returnState, this.ApplyChoiceCallback ?? (this.ApplyChoiceCallback = new Action(this.NotifyChoice)));
            }

            internal void NotifyChoice()
            {
                this.Owner.ChoiceAction(this.StateChoiceTuple.option);
            }

            internal void ApplyStateChange()
            {
                this.Owner.Editor.HandleReturnState(this.StateChoiceTuple.returnState, this.ApplyStateCallback ?? (this.ApplyStateCallback = new Action(this.NotifyState)));
            }

            internal void NotifyState()
            {
                this.Owner.ReturnStateAction(this.StateChoiceTuple.returnState);
            }

            internal void ApplyFallbackChoice()
            {
                this.Owner.Editor.HandleReturnState(this.StateChoiceTuple.returnState, this.ApplyFallbackChoiceCallback ?? (this.ApplyFallbackChoiceCallback = new Action(this.NotifyFallbackChoice)));
            }

            internal void NotifyFallbackChoice()
            {
                this.Owner.ChoiceAction(this.StateChoiceTuple.option);
            }
        }

        private sealed class NeverFindComboBinder
        {
            public StyleSheetEditor Owner;

            public string DefaultText;

            /// <summary>
            /// Works like ChecksComboBinder2.BindChecksCombo, but lists come from
            /// NeverFindViewModel. Text is set after the DataSource is bound, and currentCheckName
            /// then copies the shown text.
            /// </summary>
            internal void BindNeverFindCombo(ComboBox m)
            {
                StyleSheetEditor.NeverFindComboItemBinder binder = new StyleSheetEditor.NeverFindComboItemBinder();
                binder.Owner = this;
                binder.ComboBox = m;
                binder.ComboBox.DataSource = this.Owner.NeverFindViewModel.ChecksDropdownList.ToCustomComboBoxItemList();
                binder.ComboBox.DisplayMember = ResourceStrings.GetString(-1980907677);
                binder.ComboBox.ValueMember = ResourceStrings.GetString(-1980907882);
                this.Owner.NeverFindViewModel.ChecksSelectedItem.Match(new Action<(PerfectIt.DataTypes.Checks.CheckId id, object value)>(binder.SetComboTextFromCheck), new Action(binder.SetComboTextFromFilter));
                this.Owner.currentCheckName = binder.ComboBox.Text;
            }
        }

        private sealed class ValidationChecker
        {
            public StyleSheetEditor Owner;

            /// <summary>
            /// Holds the result of the last MarkValid or ShowFailure call. It is false until one of
            /// them runs.
            /// </summary>
            public bool IsValid;

            internal int ParseCheckName(string m)
            {
                // Resolves the check from the edit mode, checkComboBox and the given name, then
                // returns it cast to int.
                return (int)StyleSheetEditorValidationHelper.WhatCheckIsThis(this.Owner.StyleSheetEditMode, this.Owner.checkComboBox, m);
            }

            internal void MarkValid(Unit m)
            {
                this.IsValid = true;
            }

            internal void ShowFailure(Failure m)
            {
                // Shows the failure message with an empty caption, an OK button and no icon, then
                // marks the result invalid.
                DialogHelper.ShowBox(this.Owner, m.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                this.IsValid = false;
            }
        }

        private sealed class OptionRowUpdater
        {
            public PerfectIt.DataTypes.Styles.StyleOption StyleOption;

            public PerfectIt.DataTypes.Checks.CheckOptionType CheckOptionType;

            public PerfectIt.DataTypes.Checks.CheckPreferenceType PreferenceType;

            /// <summary>
            /// Writes four columns of the row: the rule description from CheckOptionType, the
            /// preference key's inner value, the preference value, and the style option's
            /// instructions.
            /// </summary>
            internal void UpdateRowFromStyle(DataRow m)
            {
                m.RuleDescription(this.CheckOptionType.Value);
                m.PreferenceId(this.PreferenceType.Value.Key.Value);
                m.PreferenceValue(this.PreferenceType.Value.Value);
                m.StyleInstructions(this.StyleOption.Instructions);
            }
        }

        /// <summary>
        /// Selects the checksToInclude grid row for a check type and sets whether Apply is enabled.
        /// </summary>
        private sealed class CheckRowSelector
        {
            public CustomComboBoxItemInt CheckIntItem;

            public StyleSheetEditor Owner;

            internal void SelectMatchingRow(PerfectIt.DataTypes.Checks.CheckType m)
            {
                // The check type is copied into a local so the row lambda below can compare
                // against it.
                PerfectIt.DataTypes.Checks.CheckType rhs = m;
                // The preference is looked up by key from the combo item's int Value. For example,
                // an item with Value 2 looks up FromKey(New(2)).
                PerfectIt.DataTypes.Checks.CheckPreferenceType selected = rhs.IncludeCheckPreferences.FromKey(CheckPreferenceTypeKey.New(this.CheckIntItem.Value));
                // If no grid row matches the check type, both the selection and the state of the
                // Apply button are left as they were.
                this.Owner.checksToIncludeGrid.FindRow(rhs).IfSome(delegate (DataGridViewRow row)
                {
                    PerfectIt.DataTypes.Checks.CheckPreferenceType toValue = rhs.IncludeCheckPreferences.FromValue(row.PreferenceValue().ToValue());
                    // Apply is enabled only when the row's stored preference differs from the one
                    // chosen in the combo. For example, a row that already holds the key-2
                    // preference disables Apply.
                    this.Owner.applyButton.Enabled = (selected != toValue);
                    row.Selected = true;
                });
            }
        }

        private sealed partial class FailureCallbacks
        {
            /// <summary>
            /// Holds the dropdown text, the editor and a style id, alongside three separate
            /// Action&lt;Failure&gt; fields; each stays null until it is assigned.
            /// </summary>
            public string ChecksDropdownValue;

            public StyleSheetEditor Editor;

            public StyleId StyleId;

            public Action<Failure> OnFailureOne;

            public Action<Failure> NeverFindFailureAction;

            public Action<Failure> OnFailureThree;
        }
    }
}
