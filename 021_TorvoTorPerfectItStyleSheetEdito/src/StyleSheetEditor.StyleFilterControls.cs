// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (controls and helpers of the generations in StyleSheetEditor.HandlerClasses.cs and StyleSheetEditor.TabEvents.cs, and the context
// objects of the save callbacks in StyleSheetEditor.RuleSaves.cs and StyleSheetEditor.HandlerClasses.cs).
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.DataTypes;
    using TorvoTor.PerfectIt.Styles.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
    using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
    using TorvoTor.PerfectIt.StyleSheetEditor.Services;
    using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
    using LanguageExt;

    public partial class StyleSheetEditor : Form
    {
        // Controls of the generation in StyleSheetEditor.cs and StyleSheetEditor.HandlerClasses.cs (always-find,
        // never-find and wildcard entry boxes).
        private TextBox alwaysFindReplaceTextBox;
        private TextBox alwaysFindTextBox;
        private TextBox advancedTextBox;
        private TextBox prefixTextBox;
        private TextBox prefixNoteTextBox;

        // Controls of the generation in StyleSheetEditor.TabEvents.cs (one tab per editor mode, a check
        // drop-down and a search box over the grids).
        private TabControl tcStyleFilter;
        private ComboBox cbxSelectMode;
        private TextBox txtSearch;
        private TextBox txtSearchSettings;
        private TextBox txtFindReplace_FindFrom;
        private TextBox txtFindReplace_ReplaceWith;
        private TextBox txtExcludeWord_From;
        private TextBox txtExcludeWord_ReplaceWith;
        private TextBox txtExcludeWord_Exception;
        private TextBox txtWildcard_HiddenFrom;
        private TextBox txtN_WordsToSkip;
        private DataGridView dgvwFindReplace;
        private DataGridView dgvwExcludeWords;
        private DataGridView dgvwSettings;
        private DataGridView dgvwPrefixes;
        private DataGridView dgvwItalics;
        private DataGridView dgvwSuperscripts;
        private DataGridView dgvwWildcards;
        private DataGridView dgvwChecksToInclude;
        private Label lblN_PressEnterToSearch;

        /// <summary>The check or group the results of the current tab are filtered by.</summary>
        private string filterResultsValue = string.Empty;

        /// <summary>Shows a failure of the editor to the user.</summary>
        private void SetErrorMessage(Failure failure)
        {
            this.ReportFailure(failure);
        }

        private void DisplayErrorMessage(Failure failure)
        {
            this.ReportFailure(failure);
        }

        private void OnSuperscriptStyleFailed(Failure failure)
        {
            this.ReportFailure(failure);
        }

        private void OnFindReplaceStyleFailed(Failure failure)
        {
            this.ReportFailure(failure);
        }

        private void OnExcludeWordStyleFailed(Failure failure)
        {
            this.ReportFailure(failure);
        }

        private void OnWordsToSkipFailed(Failure failure)
        {
            this.ReportFailure(failure);
        }

        /// <summary>
        /// The style being edited, made ready for changes: a built-in style is swapped for the
        /// user's own copy. An empty name means the current style.
        /// </summary>
        private Either<Failure, (CustomStyleReturnState, StyleDefinition)> GetCustomStyle(string styleName)
        {
            StyleId styleId = string.IsNullOrEmpty(styleName) ? this.CurrentStyle : StyleId.New(styleName);
            return this.styleService.GetStyleAsEither(styleId)
                .Bind(style => this.styleCustomizationPreparer.Prepare(style))
                .Map(state => (state, state.GetStyle()));
        }

        // As for the superscript and find-and-replace buttons, only the return state of the result
        // is applied.
        private void OnCompoundWordsStyleAdded((CustomStyleReturnState, StyleDefinition) result)
        {
            this.ApplyCustomStyleReturnState(result.Item1);
        }

        private void OnItalicsStyleAdded((CustomStyleReturnState, StyleDefinition) result)
        {
            this.ApplyCustomStyleReturnState(result.Item1);
        }

        private void OnExcludeWordStyleAdded((CustomStyleReturnState, StyleDefinition) result)
        {
            this.ApplyCustomStyleReturnState(result.Item1);
        }

        private void OnWordsToSkipUpdated((CustomStyleReturnState newStyleState, StyleGlobalSetting newSettingState) result)
        {
            this.ApplyCustomStyleReturnState(result.newStyleState);
        }

        /// <summary>
        /// Saves the description on the details tab to the current style and shows the details of
        /// the updated style.
        /// </summary>
        private void UpdateDetails()
        {
            this.styleDetailsService.Update(this.CurrentStyle, null, StyleDescription.New(this.aboutVersionBox.Text))
                .Match(details => this.ShowStyleDetails(details, null), this.ReportFailure);
        }

        /// <summary>
        /// The check drop-down works only on a tab that has a grid to filter.
        /// </summary>
        private void SetDataGridCombobox(EditorMode mode)
        {
            this.cbxSelectMode.Enabled = this.GetDataGridForMode(mode).IsSome;
        }

        /// <summary>
        /// Filters the grid of the current tab by the check or group in the drop-down and the
        /// search text.
        /// </summary>
        private void OnChangeWildcardFilterdescription()
        {
            this.ApplySearchFilter(this.StyleSheetEditMode, this.txtSearch.Text, this.GetSearchCheckName(this.StyleSheetEditMode));
        }

        /// <summary>Fills the tabs again from the current style.</summary>
        private void FillFilterResults()
        {
            this.PopulateScreens(this.CurrentStyle, this.filterResultsValue);
        }

        /// <summary>Puts the text in the search box and filters the grid of the current tab by it.</summary>
        private void OnFilterStyleChanged(string searchText)
        {
            this.txtSearch.Text = searchText;
            this.SearchInGrid(this.txtSearch);
        }

        /// <summary>
        /// Checks the entry of the current tab, read from the view model just rebuilt, under the
        /// wait cursor; a failure is shown.
        /// </summary>
        private void CursorWaitForValidation()
        {
            this.CursorWait(() =>
            {
                ValidationChecker checker = new ValidationChecker();
                checker.Owner = this;
                bool wildcards = this.StyleSheetEditMode == EditorMode.styleWildcards;
                string findText = wildcards ? this.WildcardViewModel.FindText : this.NeverFindViewModel.NeverFindText;
                string replaceText = wildcards ? this.WildcardViewModel.ReplaceText : this.txtExcludeWord_Exception.Text;
                StyleSheetEditorValidationHelper.CheckTextEntry(this.StyleSheetEditMode, checker.ParseCheckName, this.Text, this.cbxSelectMode.Text, findText ?? string.Empty, replaceText ?? string.Empty, string.Empty)
                    .Match(checker.MarkValid, checker.ShowFailure);
            });
        }

        /// <summary>
        /// Builds the style details view model from a style and its parent, with the upgrader
        /// status of the style.
        /// </summary>
        private sealed class StyleDetailsBuilder
        {
            public BuiltInStyleUpgraderStatus UpgraderStatus;

            internal Either<Failure, (CustomStyleReturnState, StyleDetailsViewModel)> BuildDetails((StyleDefinition, Option<StyleDefinition>) m)
            {
                return StyleDetailsService.BuildViewModel(m.Item1, m.Item2, this.UpgraderStatus);
            }
        }

        /// <summary>
        /// Context of an always-find save: writes the saved choice into alwaysFindTable, or
        /// refreshes the screens for the returned state.
        /// </summary>
        private sealed class AlwaysFindChoiceHandlers
        {
            public StyleSheetEditor Editor;

            public CheckId Check;

            public Action<StyleChoice> ChoiceAction;

            public Action<CustomStyleReturnState> ReturnStateAction;

            internal void ApplyChoice(StyleChoice m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.alwaysFindTable, new DataColumnChangeEventHandler(this.Editor.changingAlways_ColumnChanged), delegate ()
                {
                    this.Editor.SelectStyleRow(this.Editor.alwaysFindTable, this.Check, m);
                });
            }

            internal void ApplyReturnState(CustomStyleReturnState m)
            {
                StyleSheetEditor.ScreenRefresher2 refresher = new StyleSheetEditor.ScreenRefresher2();
                refresher.ChoiceContext = this;
                refresher.ReturnState = m;
                this.Editor.WithoutColumnChangedHandler(this.Editor.alwaysFindTable, new DataColumnChangeEventHandler(this.Editor.changingAlways_ColumnChanged), new Action(refresher.RefreshScreens));
            }

            internal void RefreshAlwaysFind((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) m)
            {
                StyleSheetEditor.ChoiceGroupHandler handler = new StyleSheetEditor.ChoiceGroupHandler();
                handler.ChoiceContext = this;
                handler.ChoiceState = m;
                // No style change and a new custom style pass the choice on; an existing custom
                // style passes the state on. An unknown state does nothing.
                handler.ChoiceState.Item1.Match(new Action(handler.NotifyChoiceChanged), new Action(handler.NotifyGroupChanged), new Action(handler.NotifyChoiceRetry));
            }

            internal void ReportRefreshFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        /// <summary>
        /// Context of a wildcard save: writes the saved choice into the wildcard table
        /// (superscriptTable in this generation), or refreshes the screens for the returned state.
        /// </summary>
        private sealed class ScreenContext
        {
            public StyleSheetEditor Editor;

            public CheckId Check;

            public Action<StyleChoice> ChoiceAction;

            public Action<CustomStyleReturnState> ReturnStateAction;

            internal void ApplyChoice(StyleChoice m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.superscriptTable, new DataColumnChangeEventHandler(this.Editor.ChangingWildcards_ColumnChanged), delegate ()
                {
                    this.Editor.SelectStyleRow(this.Editor.superscriptTable, this.Check, m);
                });
            }

            internal void ApplyReturnState(CustomStyleReturnState m)
            {
                StyleSheetEditor.ReturnStateContext stateContext = new StyleSheetEditor.ReturnStateContext();
                stateContext.ScreenContext = this;
                stateContext.ReturnState = m;
                this.Editor.WithoutColumnChangedHandler(this.Editor.superscriptTable, new DataColumnChangeEventHandler(this.Editor.ChangingWildcards_ColumnChanged), new Action(stateContext.RefreshScreenState));
            }

            internal void RefreshWildcard((CustomStyleReturnState returnState, Option<StyleChoiceGroup> group, StyleChoice choice) m)
            {
                // Same three paths as the always-find save: the choice, the state, the choice.
                m.returnState.Match(
                    () => this.Editor.HandleReturnState(m.returnState, () => this.ChoiceAction(m.choice)),
                    () => this.Editor.HandleReturnState(m.returnState, () => this.ReturnStateAction(m.returnState)),
                    () => this.Editor.HandleReturnState(m.returnState, () => this.ChoiceAction(m.choice)));
            }

            internal void ReportRefreshFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        /// <summary>
        /// Context of a checks-to-include save: writes the saved fine tuning into
        /// checksToIncludeTable, or refreshes the screens for the returned state.
        /// </summary>
        private sealed class FineTuningContext
        {
            public StyleSheetEditor Editor;

            public CheckId CheckId;

            public Action<StyleFineTuning> OnFineTuning;

            public Action<CustomStyleReturnState> OnReturnState;

            internal void HandleFineTuning(StyleFineTuning m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.checksToIncludeTable, new DataColumnChangeEventHandler(this.Editor.def_StyleValueChanged), delegate ()
                {
                    this.Editor.LoadFineTuning(this.Editor.checksToIncludeTable, this.CheckId, m);
                });
            }

            internal void HandleReturnState(CustomStyleReturnState m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.checksToIncludeTable, new DataColumnChangeEventHandler(this.Editor.def_StyleValueChanged), delegate ()
                {
                    this.Editor.PopulateScreens(m.GetStyleId(), string.Empty);
                });
            }

            internal void HandleMatch((CustomStyleReturnState, StyleFineTuning) m)
            {
                StyleSheetEditor.FineTuningHandler handler = new StyleSheetEditor.FineTuningHandler();
                handler.Context = this;
                handler.FineTuningState = m;
                handler.FineTuningState.Item1.Match(new Action(handler.NotifyFineTuningChanged), new Action(handler.NotifyFineTuningStateChanged), new Action(handler.NotifyFineTuningRetry));
            }

            internal void ReportFailure(Failure m)
            {
                this.Editor.ReportFailure(m);
            }
        }

        /// <summary>
        /// A table with its column-changed handler, for removing the row of a deleted rule once
        /// the table has been refreshed.
        /// </summary>
        private sealed class StyleTableContext
        {
            public StyleSheetEditor Editor;

            public DataTable Table;

            public DataColumnChangeEventHandler Handler;

            public Action<DataRow> RowAction;

            internal void RemoveRow(DataRow m)
            {
                this.Table.Rows.Remove(m);
            }
        }

        /// <summary>
        /// The key of the mode being loaded, and the binding of the always-find, never-find and
        /// wildcard view models built for it.
        /// </summary>
        private sealed class ModeDispatchState
        {
            public StyleSheetEditor.FailureCallbacks Parent;

            public string Key;

            internal void DispatchAlwaysFind(AlwaysFindViewModel m)
            {
                this.Parent.Editor.BindAlwaysFind(m, this.Key, null);
            }

            internal void DispatchNeverFind(NeverFindViewModel m)
            {
                this.Parent.Editor.BindNeverFind(m, this.Key, null);
            }

            internal void DispatchWildcard(WildcardViewModel m)
            {
                this.Parent.Editor.BindWildcard(m, this.Key, null);
            }
        }
    }
}
