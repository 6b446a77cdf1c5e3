// Written new: members of the style sheet editor that its pieces call and the first commit does not hold
// (the context objects of the save callbacks in StyleSheetEditor.3.cs and StyleSheetEditor.7.cs).
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
    using LanguageExt;

    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Context of an always-find save: writes the saved choice into alwaysFindTable, or
        /// refreshes the screens for the returned state.
        /// </summary>
        private sealed class AlwaysFindChoiceHandlers
        {
            public StyleSheetEditor Editor;

            public CheckId Check;

            public Func<StyleChoice, Unit> ChoiceAction;

            public Func<CustomStyleReturnState, Unit> ReturnStateAction;

            internal void ApplyChoice(StyleChoice m)
            {
                this.Editor.WithoutColumnChangedEvents(this.Editor.alwaysFindTable, new DataColumnChangeEventHandler(this.Editor.changingAlways_ColumnChanged), delegate ()
                {
                    this.Editor.SelectStyleRow(this.Editor.alwaysFindTable, this.Check, m);
                });
            }

            internal void ApplyReturnState(CustomStyleReturnState m)
            {
                StyleSheetEditor.ScreenRefresher2 refresher = new StyleSheetEditor.ScreenRefresher2();
                refresher.ChoiceContext = this;
                refresher.ReturnState = m;
                this.Editor.WithoutColumnChangedEvents(this.Editor.alwaysFindTable, new DataColumnChangeEventHandler(this.Editor.changingAlways_ColumnChanged), new Action(refresher.RefreshScreens));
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

            public Func<StyleChoice, Unit> ChoiceAction;

            public Func<CustomStyleReturnState, Unit> ReturnStateAction;

            internal void ApplyChoice(StyleChoice m)
            {
                this.Editor.WithoutColumnChangedEvents(this.Editor.superscriptTable, new DataColumnChangeEventHandler(this.Editor.ChangingWildcards_ColumnChanged), delegate ()
                {
                    this.Editor.SelectStyleRow(this.Editor.superscriptTable, this.Check, m);
                });
            }

            internal void ApplyReturnState(CustomStyleReturnState m)
            {
                StyleSheetEditor.ReturnStateContext stateContext = new StyleSheetEditor.ReturnStateContext();
                stateContext.ScreenContext = this;
                stateContext.ReturnState = m;
                this.Editor.WithoutColumnChangedEvents(this.Editor.superscriptTable, new DataColumnChangeEventHandler(this.Editor.ChangingWildcards_ColumnChanged), new Action(stateContext.RefreshScreenState));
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

            public Func<StyleFineTuning, Unit> OnFineTuning;

            public Func<CustomStyleReturnState, Unit> OnReturnState;

            internal void HandleFineTuning(StyleFineTuning m)
            {
                this.Editor.WithoutColumnChangedEvents(this.Editor.checksToIncludeTable, new DataColumnChangeEventHandler(this.Editor.def_StyleValueChanged), delegate ()
                {
                    this.Editor.LoadFineTuning(this.Editor.checksToIncludeTable, this.CheckId, m);
                });
            }

            internal void HandleReturnState(CustomStyleReturnState m)
            {
                this.Editor.WithoutColumnChangedEvents(this.Editor.checksToIncludeTable, new DataColumnChangeEventHandler(this.Editor.def_StyleValueChanged), delegate ()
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
