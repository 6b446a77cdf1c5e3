/*
 * Builds and updates the immutable view model behind a "never find" checks editor. BuildViewModel
 * assembles the first model from the feature-filtered checks, and SelectRow, DropdownItemSelected
 * and RefreshModel each return a new model derived from the one passed in, so the caller feeds
 * each result into the next call. Every method logs entry, errors and elapsed time, and rethrows
 * unexpected exceptions instead of turning them into a Failure. The exception is RefreshModel,
 * whose mapping and update errors come back as Left.
 */
using System;
using System.Diagnostics;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.Core;
using LanguageExt;
using TorvoTor.DataTypes;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Presenters
{
    public static class NeverFindPresenter
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(NeverFindPresenter));

        public static Either<Failure, NeverFindViewModel> BuildViewModel(
            StyleDefinition style,
            IFeaturesService featuresService,
            Option<CheckId> checkId,
            string neverFindText)
        {
            Log.TraceEnter(
                new
                {
                    style,
                    featuresService,
                    checkId,
                    neverFindText
                });

            long start = Stopwatch.GetTimestamp();
            try
            {
                // The same check set feeds both the rule rows and the dropdown groups, so the two
                // lists stay consistent with each other.
                var items = AvailableChecksHelper.NeverFindChecks(featuresService);

                var searchItems =
                    StyleChoiceItemModelHelper.TransformToStyleChoiceItems(style, items, checkId, m => m.Ignore);

                var neverFindList = StyleChoiceItemModelHelper.GetAvailableChecksAndStyleChoiceGroups(
                    items, 
                    style, 
                    true);
                                
                // The positional arguments, in the order DropdownItemSelected names them, give no
                // dropdown selection yet (None), the caller's text, the add button off and the
                // delete button on.
                return NeverFindViewModel.New(neverFindList, None, neverFindText, false, true,searchItems);
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }

        public static Either<Failure, NeverFindViewModel> SelectRow(
            NeverFindViewModel model,
            StyleUniqueId uniqueId,
            CheckId checkId,
            Option<string> checkOrGroupName)
        {
            Log.TraceEnter(
                new
                {
                    model,
                    uniqueId,
                    checkId,
                    checkOrGroupName
                });

            long start = Stopwatch.GetTimestamp();
            try
            {
                // A row matches only when both its unique id and the CheckId built from its
                // TestNumber equal the arguments. Find yields an Option, which is None when no row
                // matches.
                var thisItem = model.Rules.Find(m => m.UniqueId == uniqueId && CheckId.New(m.TestNumber) == checkId);

                // A missing row becomes a Left carrying "Could not find item", so SelectRow
                // reports it as a failure rather than throwing.
                var thisEitherItem = thisItem.ToEither(Failure.New("Could not find item"));

                // On a match, the new model keeps the dropdown list, the rules and the add-button
                // state. It takes the row's SearchFor as the editor text, picks the dropdown entry
                // through FindSelectedItemInDropDown, and always enables the delete button.
                var selected = thisEitherItem.Bind<NeverFindViewModel>(m =>
                    NeverFindViewModel.New(
                        model.ChecksDropdownList,
                        StyleChoiceItemModelHelper.FindSelectedItemInDropDown(
                            model.ChecksDropdownList,
                            checkId,
                            checkOrGroupName,
                            m),
                        m.SearchFor,
                        model.IsAddButtonEnabled,
                        true,
                        model.Rules));

                return selected;
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }

        public static Either<Failure, NeverFindViewModel> DropdownItemSelected(
            NeverFindViewModel model,
            Option<(CheckId, object)> checkOrGroupName)
        {
            Log.TraceEnter(
                new
                {
                    model,
                    checkOrGroupName
                });

            long start = Stopwatch.GetTimestamp();
            try
            {
                // Only the selection is replaced and every other field is copied from the incoming
                // model, so passing None clears the current selection.
                return NeverFindViewModel.New(
                    model.ChecksDropdownList,
                    checkOrGroupName,
                    model.NeverFindText,
                    model.IsAddButtonEnabled,
                    model.IsDeleteButtonEnabled,
                    model.Rules);
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }

        public static Either<Failure, NeverFindViewModel> RefreshModel(NeverFindViewModel model,
            CheckType check, StyleChoiceGroup updatedGroup, StyleChoice updatedChoice)
        {
            Log.TraceEnter(
                new
                {
                    model,
                    check,
                    updatedGroup,
                    updatedChoice
                });

            long start = Stopwatch.GetTimestamp();

            try
            {
                // The inner catch turns any exception from mapping or updating the rule into a
                // Left Failure, which the caller receives as a value instead of an exception.
                try
                {
                    var updatedSearchItem =
                        StyleChoiceItemModelHelper.MapStyleChoiceGroups(check, updatedGroup, updatedChoice);
                    var updatedRules = StyleChoiceItemModelHelper.UpdateItem(model.Rules, updatedSearchItem);

                    // With copies the model and changes only the text and the rules. The text is
                    // set to the updated rule's SearchFor, so the editor shows the rule just
                    // edited.
                    return model.With(
                        NeverFindText: updatedSearchItem.SearchFor,
                        Rules: updatedRules);
                }
                catch (Exception exception)
                {
                    return Failure.New(exception);
                }
            }
            catch (Exception exception)
            {
                Log.TraceError(exception);

                throw;
            }
            finally
            {
                Log.TraceLeave(start);
            }
        }
    }
}
