// Written new: members of the style sheet editor that its pieces call and the first commit does not hold.
namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    using TorvoTor.Controls.Helpers;
    using TorvoTor.DataTypes;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
    using LanguageExt;
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Runs the follow-up of a save once the editor stands on the style the save returned: a
        /// save into a built-in style comes back as a new custom style, which becomes the current
        /// style before the follow-up touches its tables.
        /// </summary>
        private void HandleReturnState(CustomStyleReturnState returnState, Action then)
        {
            CurrentStyle = returnState.GetStyleId();
            then();
        }

        private void ReportFailure(Failure failure)
        {
            DialogHelper.ShowBox(this, failure.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private sealed partial class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Action SaveAction;

            public static Action ReloadAction;

            internal Option<DataRow> ToOptionRow(DataRow m)
            {
                return m;
            }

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
        /// Context for never-find edits: writes the saved choice or state for one check into the
        /// never-find table.
        /// </summary>
        private sealed class ChoiceEditor
        {
            public StyleSheetEditor Editor;

            public CheckId Check;

            public Action<StyleChoice> ChoiceAction;

            public Action<CustomStyleReturnState> ReturnStateAction;

            internal void HandleStyleChoice(StyleChoice m)
            {
                this.Editor.WithoutColumnChangedHandler(this.Editor.alwaysFindTable2, new DataColumnChangeEventHandler(this.Editor.ChangingExclude_ColumnChanged), delegate ()
                {
                    this.Editor.SelectStyleRow(this.Editor.alwaysFindTable2, this.Check, m);
                });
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
