/*
 * Builds and updates the immutable view model behind a find-and-replace rules editor, returning
 * either a Failure or a new AlwaysFindViewModel instead of changing the one passed in.
 * BuildViewModel creates the first model from a style and the checks that the features service
 * allows. SelectRow, DropdownItemSelected and RefreshModel each take the current model and return
 * a new one. Private helpers turn an optional check id into flags that enable or disable the find
 * text, the replace text and the case-sensitivity option. Each public method traces its entry and
 * exit through the one shared static logger.
 */
using System;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    /// <summary>Presenter for the AlwaysFindView.</summary>
    public static class AlwaysFindPresenter
    {
        #region Fields

        /// <summary>
        /// One logger for the whole class, created once when the type is initialised and shared by
        /// every method.
        /// </summary>
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AlwaysFindPresenter));
        #endregion

        #region Public Methods

        /// <summary>Builds a view model for the always find view.</summary>
        /// <param name="style">The style to view.</param>
        /// <param name="check">The check to show initially.</param>
        public static Either<Failure, AlwaysFindViewModel> BuildViewModel(StyleDefinition style,
            IFeaturesService featuresService, Option<CheckType> check,
            string findText, string replaceText)
        {
            // The names array and the values array are paired by position, so both must keep the
            // same length and order.
            logger.TraceEnter(nameof(BuildViewModel), null,
                new[] { nameof(style), nameof(featuresService), nameof(check), nameof(findText), nameof(replaceText) },
                new object[] { style, featuresService, check, findText, replaceText });

            // Raw Stopwatch tick count rather than a running Stopwatch; TraceLeave gets it with a
            // second timestamp to work out how long the call took.
            var stopwatch = System.Diagnostics.Stopwatch.GetTimestamp();

            Either<Failure, AlwaysFindViewModel> result;
            try
            {
                // Keeps only choices not marked Ignore, so ignored choices never become rows in
                // the rules list.
                Func<StyleChoice, bool> activePred = m => !m.Ignore;

                // The rules list and the dropdown are built from this same set of checks, which
                // keeps their entries consistent.
                var checks = AvailableChecksHelper.AlwaysFindChecks(featuresService);
                // No check id is passed here; the active predicate is the only filter given for
                // choices.
                var filteredRules = StyleChoiceItemModelHelper.TransformToStyleChoiceItems(style, checks,
                    checkId: None, choicesPredicateFilter: activePred);

                // Dropdown entries for the checks and the style choice groups, kept in the model
                // as ChecksDropdownList for the later methods to reuse.
                var checksAndHeaders = StyleChoiceItemModelHelper.GetAvailableChecksAndStyleChoiceGroups(checks, style, true);

                (bool IsCaseSensitiveEnabled, bool IsCaseSensitiveSelected) isCaseSensitive = (ShowCaseSensitivity(check.IfNone(CheckType.Empty).Id), false);

                // Both flags are fixed to true here, so the find and replace text passed in always
                // reach the model; only case sensitivity depends on the initial check, with the
                // option unselected.
                bool isSearchTextEnabled = true;
                bool isReplaceTextEnabled = true;
                // The first model has no dropdown selection, Add turned off and Delete turned on.
                result = AlwaysFindViewModel.New(
                    checksAndHeaders,
                    ChecksSelectedItem: None,
                    FindText: isSearchTextEnabled ? findText : string.Empty,
                    IsFindTextEnabled: isSearchTextEnabled,
                    ReplaceText: isReplaceTextEnabled ? replaceText : string.Empty,
                    IsReplaceTextEnabled: isReplaceTextEnabled,
                    CaseSensitive: isCaseSensitive,
                    IsAddButtonEnabled: false,
                    IsDeleteButtonEnabled: true,
                    Rules: filteredRules);
            }
            catch (Exception exception)
            {
                // The exit is traced with the exception, and then `throw;` rethrows it with its
                // stack intact, so the caller gets the exception rather than a Failure.
                logger.TraceLeave(nameof(BuildViewModel), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(Exception) }, new object[] { exception });
                throw;
            }

            // The single null name is paired with the result value in the trace.
            logger.TraceLeave(nameof(BuildViewModel), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });

            return result;
        }

        /// <summary>
        /// True only when the id resolves to ConfusedWords or PreferredSpelling. None, or an id
        /// that GetById cannot resolve, gives false.
        /// </summary>
        static bool ShowCaseSensitivity(Option<CheckId> m)
            => m.Bind(CheckTypes.GetById).Match(x => x == CheckTypes.ConfusedWords || x == CheckTypes.PreferredSpelling, () => false);

        /// <summary>Copies the selected row into the search and replace text areas.
        /// The row is looked up in the rules by its unique id and check id, and the matching
        /// entry of the dropdown is selected.</summary>
        public static Either<Failure, AlwaysFindViewModel> SelectRow(AlwaysFindViewModel model,
            StyleUniqueId uniqueId, CheckId checkId, Option<string> checkOrGroupName)
        {
            logger.TraceEnter(nameof(SelectRow), null,
                new[] { nameof(model), nameof(uniqueId), nameof(checkId), nameof(checkOrGroupName) },
                new object[] { model, uniqueId, checkId, checkOrGroupName });

            var stopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, AlwaysFindViewModel> result;
            try
            {
                // A row must match on both its unique id and the check id built from its
                // TestNumber. Find returns the first match, or None if no row matches.
                var selectedItem = model.Rules.Find(m => m.UniqueId == uniqueId && CheckId.New(m.TestNumber) == checkId);
                // A missing row becomes a Left "Not found" Failure, so Bind skips building the
                // model and the caller gets a Failure rather than an exception.
                var e = selectedItem.ToEither(Failure.New("Not found"));
                // The find and replace text and the case-sensitive choice come from the row. The
                // enabled flags come from the check id. Delete is turned on, and the dropdown
                // list, the rules and the Add state are carried over.
                result = e.Bind<AlwaysFindViewModel>(m => AlwaysFindViewModel.New(
                    model.ChecksDropdownList,
                    StyleChoiceItemModelHelper.FindSelectedItemInDropDown(model.ChecksDropdownList, checkId, checkOrGroupName, m),
                    m.SearchFor,
                    SearchTextEnabled(checkId),
                    m.ReplaceWith,
                    ReplaceTextEnabled(checkId),
                    (ShowCaseSensitivity(checkId), m.CaseSensitive),
                    model.IsAddButtonEnabled,
                    true,
                    model.Rules)
                    );
            }
            catch (Exception exception)
            {
                logger.TraceLeave(nameof(SelectRow), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(Exception) }, new object[] { exception });
                throw;
            }

            logger.TraceLeave(nameof(SelectRow), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        public static Either<Failure, AlwaysFindViewModel> DropdownItemSelected(AlwaysFindViewModel model, Option<(CheckId, object)> checkOrGroupName)
        {
            logger.TraceEnter(nameof(DropdownItemSelected), null,
                new[] { nameof(model), nameof(checkOrGroupName) },
                new object[] { model, checkOrGroupName });

            var stopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, AlwaysFindViewModel> result;
            try
            {
                // With no selection (None), both helpers fall through to true. A field that is
                // disabled has its text cleared. For example, choosing ConfusedWords clears and
                // disables the find text, keeps the replace text, and shows case sensitivity
                // unselected.
                var isSearchTextEnabled = SearchTextEnabled(checkOrGroupName.Map(m => m.Item1));
                var isReplaceTextEnabled = ReplaceTextEnabled(checkOrGroupName.Map(m => m.Item1));
                result = AlwaysFindViewModel.New(
                    model.ChecksDropdownList,
                    checkOrGroupName,
                    isSearchTextEnabled ? model.FindText : string.Empty, isSearchTextEnabled,
                    isReplaceTextEnabled ? model.ReplaceText : string.Empty, isReplaceTextEnabled,
                    (isCaseSensitiveEnabled: ShowCaseSensitivity(checkOrGroupName.Map(m => m.Item1)), isCaseSensitiveSelected: false),
                    model.IsAddButtonEnabled, model.IsDeleteButtonEnabled, model.Rules);
            }
            catch (Exception exception)
            {
                logger.TraceLeave(nameof(DropdownItemSelected), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(Exception) }, new object[] { exception });
                throw;
            }

            logger.TraceLeave(nameof(DropdownItemSelected), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Turns off the find text only for CapOfPhrases and ConfusedWords. Any other check, an
        /// unknown id or None gives true.
        /// </summary>
        static bool SearchTextEnabled(Option<CheckId> m)
            => m.Bind(CheckTypes.GetById).Match(x => x != CheckTypes.CapOfPhrases &&
                x != CheckTypes.ConfusedWords,
                () => true);

        /// <summary>
        /// Turns off the replace text only for EditorialComments and WarningWords. Any other case
        /// gives true.
        /// </summary>
        static bool ReplaceTextEnabled(Option<CheckId> m)
            => m.Bind(CheckTypes.GetById).Match(x => x != CheckTypes.EditorialComments &&
                x != CheckTypes.WarningWords,
                () => true);

        public static Either<Failure, AlwaysFindViewModel> RefreshModel(AlwaysFindViewModel model,
            CheckType check, StyleChoiceGroup updatedGroup, StyleChoice updatedChoice)
        {
            logger.TraceEnter(nameof(RefreshModel), null,
                new[] { nameof(model), nameof(check), nameof(updatedGroup), nameof(updatedChoice) },
                new object[] { model, check, updatedGroup, updatedChoice });

            var stopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, AlwaysFindViewModel> result;
            try
            {
                // This inner catch turns exceptions from mapping or updating the rule into a Left
                // result, so the caller gets them as a Failure and not as a thrown exception.
                try
                {
                    // Turns the edited group and choice into a row model for the given check.
                    var selectedRuleModel = StyleChoiceItemModelHelper.MapStyleChoiceGroups(check, updatedGroup, updatedChoice);
                    // Replaces the matching row in the rules with the new row model.
                    var rules = StyleChoiceItemModelHelper.UpdateItem(model.Rules, selectedRuleModel);
                    // With copies every other field, so the dropdown selection and the enabled
                    // flags stay unchanged. Only the text fields, case sensitivity and the rules
                    // are refreshed from the edited row.
                    result = model.With(FindText: selectedRuleModel.SearchFor,
                        ReplaceText: selectedRuleModel.ReplaceWith,
                        CaseSensitive: (ShowCaseSensitivity(check.Id), selectedRuleModel.CaseSensitive),
                        Rules: rules);
                }
                catch (Exception e)
                {
                    // The message of the caught exception travels inside the Failure.
                    result = Failure.New(e);
                }
            }
            catch (Exception exception)
            {
                logger.TraceLeave(nameof(RefreshModel), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { nameof(Exception) }, new object[] { exception });
                throw;
            }

            // The success path logs whichever result was produced, either the new model or the
            // Failure caught above.
            logger.TraceLeave(nameof(RefreshModel), null, stopwatch, System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });
            return result;
        }

        #endregion
    }
}
