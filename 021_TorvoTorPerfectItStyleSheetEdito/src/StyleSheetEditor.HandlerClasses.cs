/*
 * Nested helpers of the style sheet editor form, each holding the values one callback needs so
 * that it can run later. HandleEditorModeResult takes a loaded style and its item view models and
 * sends them to the binder or presenter for the current edit mode. It then applies the checks
 * dropdown selection and, for most modes, refreshes the editor. Several classes follow one
 * pattern: a Notify method gives the editor's HandleReturnState a return state plus an Invoke
 * callback, which is stored in an Action field on first use so later calls reuse the same
 * delegate. The argument and holder classes only bundle fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using TorvoTor.Controls;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;

namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : System.Windows.Forms.Form
    {
        private sealed partial class FailureCallbacks
        {
            /// <summary>
            /// Binds the result for the current edit mode; a mode with no case here binds nothing
            /// but still gets the check selection and the refresh below.
            /// </summary>
            internal void HandleEditorModeResult((IEnumerable<StyleItemViewModel> items, StyleDefinition style) result)
            {
                ModeDispatchState state = new ModeDispatchState();
                state.Parent = this;
                // When the checks dropdown is empty or set to all checks, Key is the empty string.
                // The find-replace presenter, settings binding and checks-to-include loading then
                // receive "" instead of the mode's display name.
                state.Key = StyleSheetEditorValidationHelper.IsChecksDropdownValueEmptyOrAllChecks(ChecksDropdownValue)
                    ? string.Empty
                    : Editor.GetModeDisplayName(Editor.StyleSheetEditMode);

                switch (Editor.StyleSheetEditMode)
                {
                    case EditorMode.styleFindReplace:
                        // The check type is looked up by Key. Match sends a successful build to
                        // DispatchAlwaysFind and a Failure to ShowFindFailure, which shows it as
                        // the editor's error message.
                        AlwaysFindPresenter.BuildViewModel(result.style, Editor.featuresService, CheckTypes.GetByDisplayName(state.Key), Editor.alwaysFindReplaceTextBox.Text, Editor.alwaysFindTextBox.Text)
                            .Match(state.DispatchAlwaysFind, ShowFindFailure);
                        break;
                    case EditorMode.styleExcludeWords:
                        // No check id is given to the presenter, and the failure handler is cached
                        // in NeverFindFailureAction the first time it is used.
                        NeverFindPresenter.BuildViewModel(result.style, Editor.featuresService, Option<CheckId>.None, Editor.advancedTextBox.Text)
                            .Match(state.DispatchNeverFind, NeverFindFailureAction ?? (NeverFindFailureAction = ShowNeverFindFailure));
                        break;
                    case EditorMode.styleSettings:
                        Editor.BindStyleSettings(result.items, state.Key);
                        break;
                    case EditorMode.stylePrefixes:
                        Editor.BindStylePrefixes(result.items);
                        break;
                    case EditorMode.styleItalics:
                        Editor.BindItalics(result.items);
                        break;
                    case EditorMode.styleSuperscripts:
                        Editor.BindSuperscripts(result.items);
                        break;
                    case EditorMode.styleWildcards:
                        // The wildcard view model is built from the prefix and prefix-note text
                        // boxes, with no check id, and failures go to the cached OnFailureThree
                        // handler.
                        WildcardPresenter.BuildViewModel(result.style, Editor.featuresService, Option<CheckId>.None, Editor.prefixTextBox.Text, Editor.prefixNoteTextBox.Text)
                            .Match(state.DispatchWildcard, OnFailureThree ?? (OnFailureThree = ShowWildcardFailure));
                        break;
                    case EditorMode.styleFineTuning:
                        Editor.BindFineTuning(result.items);
                        break;
                    case EditorMode.styleLocationsToSkip:
                        Editor.LoadGlobalSettings(result.style);
                        break;
                    case EditorMode.styleChecksToInclude:
                        Editor.LoadStyleItems(result.items, state.Key);
                        break;
                    case EditorMode.styleDetails:
                        // Details mode loads by this object's StyleId rather than the passed
                        // style, and it hides the search filter.
                        Editor.LoadStyleDetails(StyleId);
                        Editor.SetSearchFilterVisible(false);
                        break;
                }

                // Runs after every mode, including those whose case is empty of presenters.
                Editor.ApplyCheckSelection(ChecksDropdownValue);
                // The general refresh is skipped for fine tuning, checks to include and locations
                // to skip. Those three modes rely only on their own binding calls above.
                if (Editor.StyleSheetEditMode != EditorMode.styleFineTuning
                    && Editor.StyleSheetEditMode != EditorMode.styleChecksToInclude
                    && Editor.StyleSheetEditMode != EditorMode.styleLocationsToSkip)
                {
                    Editor.RefreshState();
                }
            }

            /// <summary>
            /// Each Show*Failure method below passes the failure unchanged to SetErrorMessage.
            /// </summary>
            internal void ShowFindFailure(Failure failure)
            {
                Editor.SetErrorMessage(failure);
            }

            internal void ShowNeverFindFailure(Failure failure)
            {
                Editor.SetErrorMessage(failure);
            }

            internal void ShowWildcardFailure(Failure failure)
            {
                Editor.SetErrorMessage(failure);
            }

            internal void ShowSettingsFailure(Failure failure)
            {
                Editor.SetErrorMessage(failure);
            }
        }

        /// <summary>
        /// Keeps the check id and table context so that a later return-state callback can find the
        /// affected row.
        /// </summary>
        private sealed class CustomStyleStateHandler
        {
            public CheckId CheckId;
            public StyleTableContext TableContext;

            /// <summary>
            /// Wraps the state and unique id in a DataRowFinder. The editor gets only its
            /// RequestRowLoad, so the row search runs only if HandleReturnState calls it.
            /// </summary>
            internal void HandleCustomStyleState((CustomStyleReturnState, StyleUniqueId) state)
            {
                DataRowFinder finder = new DataRowFinder();
                finder.StateHandler = this;
                finder.StateAndKey = state;
                TableContext.Editor.HandleReturnState(finder.StateAndKey.Item1, finder.RequestRowLoad);
            }
        }

        /// <summary>
        /// Routes custom-option events through the owner's HandleReturnState. The option and retry
        /// paths both deliver the stored StyleCustomOption, and the state path delivers the return
        /// state.
        /// </summary>
        private sealed class CustomOptionRowHolder
        {
            public (CustomStyleReturnState, StyleCustomOption) CustomStyleState;
            public CustomStyleEventSource Events;
            public Action NotifyOptionAction;
            public Action NotifyStateAction;
            public Action NotifyOptionRetryAction;

            internal void NotifyOptionChanged()
            {
                Events.Owner.HandleReturnState(CustomStyleState.Item1, NotifyOptionAction ?? (NotifyOptionAction = InvokeOptionHandler));
            }

            internal void InvokeOptionHandler()
            {
                Events.OnCustomOption(CustomStyleState.Item2);
            }

            internal void NotifyStateChanged()
            {
                Events.Owner.HandleReturnState(CustomStyleState.Item1, NotifyStateAction ?? (NotifyStateAction = InvokeStateHandler));
            }

            internal void InvokeStateHandler()
            {
                Events.OnCustomState(CustomStyleState.Item1);
            }

            internal void NotifyOptionRetry()
            {
                Events.Owner.HandleReturnState(CustomStyleState.Item1, NotifyOptionRetryAction ?? (NotifyOptionRetryAction = InvokeOptionRetryHandler));
            }

            internal void InvokeOptionRetryHandler()
            {
                Events.OnCustomOption(CustomStyleState.Item2);
            }
        }

        private sealed class StyleOptionsSetter
        {
            public Lst<StyleOption> StyleOptions;
            public ReplaceContext OptionsContext;

            /// <summary>
            /// Applies the stored options to the never-find table under the context's check id.
            /// </summary>
            internal void ApplyOptions()
            {
                OptionsContext.Owner.ApplyStyleOptions(OptionsContext.Owner.neverFindTable, OptionsContext.CheckId, StyleOptions);
            }
        }

        private sealed class ScreenRefresher2
        {
            public CustomStyleReturnState ReturnState;
            public AlwaysFindChoiceHandlers ChoiceContext;

            /// <summary>
            /// Repopulates the editor screens for the style id taken from the return state, with an
            /// empty second argument.
            /// </summary>
            internal void RefreshScreens()
            {
                ChoiceContext.Editor.PopulateScreens(ReturnState.GetStyleId(), string.Empty);
            }
        }

        private sealed class ChoiceRowUpdater
        {
            public StyleChoice StyleChoice;

            /// <summary>
            /// Four row steps run in a fixed order: search, replace, instructions, then
            /// annotations. Each is wrapped in Prelude.Try and run with Try(), so an exception in
            /// one step is captured in a discarded result and the later steps still run.
            /// </summary>
            internal void LoadRowAttributes(DataRow row)
            {
                DataRowContext context = new DataRowContext { Owner = this, Row = row };
                Prelude.Try<object>(context.SearchForRow).Try();
                Prelude.Try<object>(context.ReplaceInRow).Try();
                Prelude.Try<object>(context.ApplyInstructions).Try();
                Prelude.Try<object>(context.ApplyAnnotations).Try();
            }
        }

        private sealed class ChecksOptionUpdater
        {
            public CheckId CheckIdentifier;
            public CustomComboBoxItemInt ComboItem;
            public string CheckName;
            public StyleUniqueId StyleKey;
            public StyleInstructions Instructions;
            public StyleSheetEditor Editor;

            internal void ApplyCheckPreference()
            {
                // The preference key is built from the combo item's integer value, and the last
                // argument is null.
                Editor.SaveItalicsStyle(CheckIdentifier, CheckPreferenceTypeKey.New(ComboItem.Value), CheckName, StyleKey, Instructions, null);
            }
        }

        private sealed class StyleDetailsLoader
        {
            public StyleSheetEditor Owner;
            public StyleId StyleId;

            /// <summary>
            /// Bind calls BuildDetails only when reading the child and parent styles succeeds. A
            /// Failure from either the read or the build comes back as Left.
            /// </summary>
            internal Either<Failure, (CustomStyleReturnState, StyleDetailsViewModel)> GetStyleDetails(BuiltInStyleUpgraderStatus status)
            {
                StyleDetailsBuilder builder = new StyleDetailsBuilder();
                builder.UpgraderStatus = status;
                return StyleServiceExtensions.GetChildAndParentStyles(Owner.styleReaderWriterService, StyleId)
                    .Bind<(CustomStyleReturnState, StyleDetailsViewModel)>(builder.BuildDetails);
            }

            internal void ShowStyleDetails((CustomStyleReturnState, StyleDetailsViewModel) details)
            {
                // Passes null as the editor's second argument.
                Owner.ShowStyleDetails(details, null);
            }

            internal void ShowDetailsFailure(Failure failure)
            {
                Owner.SetErrorMessage(failure);
            }
        }

        /// <summary>
        /// Same routing pattern as CustomOptionRowHolder. The value and retry paths deliver the
        /// StyleFineTuning, and the state path delivers the return state.
        /// </summary>
        private sealed class FineTuningHandler
        {
            public (CustomStyleReturnState, StyleFineTuning) FineTuningState;
            public FineTuningContext Context;
            public Action FineTuningValueAction;
            public Action FineTuningStateAction;
            public Action FineTuningRetryAction;

            internal void NotifyFineTuningChanged()
            {
                Context.Editor.HandleReturnState(FineTuningState.Item1, FineTuningValueAction ?? (FineTuningValueAction = InvokeFineTuningValue));
            }

            internal void InvokeFineTuningValue()
            {
                Context.OnFineTuning(FineTuningState.Item2);
            }

            internal void NotifyFineTuningStateChanged()
            {
                Context.Editor.HandleReturnState(FineTuningState.Item1, FineTuningStateAction ?? (FineTuningStateAction = InvokeFineTuningState));
            }

            internal void InvokeFineTuningState()
            {
                Context.OnReturnState(FineTuningState.Item1);
            }

            internal void NotifyFineTuningRetry()
            {
                Context.Editor.HandleReturnState(FineTuningState.Item1, FineTuningRetryAction ?? (FineTuningRetryAction = InvokeFineTuningRetry));
            }

            internal void InvokeFineTuningRetry()
            {
                Context.OnFineTuning(FineTuningState.Item2);
            }
        }

        /// <summary>
        /// Same routing pattern for choices. The choice and retry paths call ChoiceAction with the
        /// StyleChoice in Item3, and the group path calls ReturnStateAction with the return state.
        /// </summary>
        private sealed class ChoiceGroupHandler
        {
            public (CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) ChoiceState;
            public AlwaysFindChoiceHandlers ChoiceContext;
            public Action ChoiceAction;
            public Action GroupAction;
            public Action ChoiceRetryAction;

            internal void NotifyChoiceChanged()
            {
                ChoiceContext.Editor.HandleReturnState(ChoiceState.Item1, ChoiceAction ?? (ChoiceAction = InvokeChoice));
            }

            internal void InvokeChoice()
            {
                ChoiceContext.ChoiceAction(ChoiceState.Item3);
            }

            internal void NotifyGroupChanged()
            {
                ChoiceContext.Editor.HandleReturnState(ChoiceState.Item1, GroupAction ?? (GroupAction = InvokeGroup));
            }

            internal void InvokeGroup()
            {
                ChoiceContext.ReturnStateAction(ChoiceState.Item1);
            }

            internal void NotifyChoiceRetry()
            {
                ChoiceContext.Editor.HandleReturnState(ChoiceState.Item1, ChoiceRetryAction ?? (ChoiceRetryAction = InvokeChoiceRetry));
            }

            internal void InvokeChoiceRetry()
            {
                ChoiceContext.ChoiceAction(ChoiceState.Item3);
            }
        }

        private sealed class ReturnStateContext
        {
            public CustomStyleReturnState ReturnState;
            public ScreenContext ScreenContext;

            /// <summary>
            /// Same refresh as ScreenRefresher2, but it reaches the editor through a ScreenContext.
            /// </summary>
            internal void RefreshScreenState()
            {
                ScreenContext.Editor.PopulateScreens(ReturnState.GetStyleId(), string.Empty);
            }
        }

        private sealed class DataRowFinder
        {
            public (CustomStyleReturnState, StyleUniqueId) StateAndKey;
            public CustomStyleStateHandler StateHandler;
            public Action RefreshAction;

            /// <summary>
            /// Caches SelectRowByUniqueId in RefreshAction, so repeated requests pass the same
            /// delegate.
            /// </summary>
            internal void RequestRowLoad()
            {
                StyleTableContext tableContext = StateHandler.TableContext;
                // The row is looked up only inside the WithoutColumnChangedHandler callback, so the search runs
                // against the refreshed rows.
                tableContext.Editor.WithoutColumnChangedHandler(tableContext.Table, tableContext.Handler, RefreshAction ?? (RefreshAction = SelectRowByUniqueId));
            }

            internal void SelectRowByUniqueId()
            {
                StyleTableContext tableContext = StateHandler.TableContext;
                // The row must match both the handler's check id and the stored unique id. If none
                // matches, nothing happens.
                Option<DataRow> row = tableContext.Table.FindRowByUniqueId(StateHandler.CheckId, StateAndKey.Item2);
                // A RowAction already set on the table context is used. Otherwise RemoveRow is
                // cached there and used, so a matching row is removed by default.
                row.IfSome(tableContext.RowAction ?? (tableContext.RowAction = tableContext.RemoveRow));
            }
        }

        /// <summary>
        /// Argument bundle for a find-replace update, with no behaviour of its own.
        /// </summary>
        private sealed class FindReplaceArguments
        {
            public StyleSheetEditor Editor;
            public CheckId CheckIdentifier;
            public SearchTerm SearchText;
            public ReplaceTerm ReplaceText;
            public StyleUniqueId StyleKey;
            public StyleChoiceGroup ChoiceGroup;
            public StyleInstructions InstructionSet;
            public StyleAnnotations Annotations;
        }

        /// <summary>
        /// Carries the same fields as ChecksOptionUpdater.
        /// </summary>
        private sealed class CheckOptionUpdateArgs
        {
            public CheckId CheckIdentifier;
            public CustomComboBoxItemInt ComboItem;
            public string CheckName;
            public StyleUniqueId StyleKey;
            public StyleInstructions Instructions;
            public StyleSheetEditor Editor;
        }

        private sealed class ChoiceUpdateArgs
        {
            public CheckId CheckIdentifier;
            public StyleUniqueId StyleKey;
            public StyleChoiceGroup ChoiceGroup;
            public StyleInstructions Instructions;
            public StyleAnnotations Annotations;
            public StyleSheetEditor Editor;
        }

        private sealed class IconHolder
        {
            public Bitmap Icon;
        }

        private sealed class StyleIdHolder
        {
            public StyleId StyleId;
            public StyleSheetEditor Editor;
        }
    }
}
