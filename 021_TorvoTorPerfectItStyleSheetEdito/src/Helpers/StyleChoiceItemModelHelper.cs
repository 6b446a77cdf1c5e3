using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    /// <summary>
    /// Stateless helpers. Each public method traces entry and exit with timestamps.
    /// </summary>
    public static class StyleChoiceItemModelHelper
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(StyleChoiceItemModelHelper));

        /// <summary>
        /// Maps a Style Definition to a Choice Item List that populates the Row SEditor Rule GUI.
        /// </summary>
        public static Lst<StyleChoiceItemModel> TransformToStyleChoiceItems(StyleDefinition style, Lst<CheckType> availableCheckTypes, Option<CheckId> checkId,
            Func<StyleChoice, bool> choicesPredicateFilter)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(TransformToStyleChoiceItems);
            logger.TraceEnter(methodName, null,
                new[] { nameof(style), nameof(availableCheckTypes), nameof(checkId), nameof(choicesPredicateFilter) },
                new object[] { style, availableCheckTypes, checkId, choicesPredicateFilter });
            long startTimestamp = Stopwatch.GetTimestamp();
            Lst<StyleChoiceItemModel> result;

            try
            {

                Lst<StyleChoiceItemModel> styleChoices;
                if (checkId.IsSome == true)
                {
                    // Only get choices for specified check
                    CheckId check = checkId.IfNone(() => CheckId.New(0));
                    // If the check isn't available or has no choice groups, the Left is turned
                    // into an empty list, not an error.
                    var styleResult = FindCheckType(availableCheckTypes, style, check).Bind(m =>
                        (Either<Failure, Lst<StyleChoiceItemModel>>)m.RulesCol.Flatten()
                            .Filter(x => choicesPredicateFilter(x.Item2))
                            .Fold(Lst<StyleChoiceItemModel>.Empty, (items, s) => items.Add(MapStyleChoiceGroups(m.Check, s.Item1, s.Item2))));
                    styleChoices = styleResult.IfLeft(Lst<StyleChoiceItemModel>.Empty);
                }
                else
                {
                    // Get choices for all checks
                    styleChoices = style.Rules.Fold(Lst<StyleChoiceItemModel>.Empty, (m, x) =>
                       FindCheckType(availableCheckTypes, style, x.Item1)
                           .Match(
                               c => c.RulesCol.Flatten().Filter(s => choicesPredicateFilter(s.Item2)).Fold(m, (methodItems, s) => methodItems.Add(MapStyleChoiceGroups(c.Check, s.Item1, s.Item2))),
                               n => m));
                }

                var orderedChoices =
                    styleChoices.OrderByCheckGroupsThenTerms();

                // Freeze runs the deferred sort here, so any sort errors are caught and traced by
                // this method, and the returned list is fully built.
                result = orderedChoices.Freeze();
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                // A bare throw keeps the original stack trace after the exception is traced.
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Lookup the style checkId and find the corresponding CheckType
        /// </summary>
        private static Either<Failure, (CheckType Check, Map<StyleChoiceGroup, Lst<StyleChoice>> RulesCol)> FindCheckType(Lst<CheckType> availableCheckTypes, StyleDefinition s,
            CheckId x)
        {
            // Fails when the id isn't among the available checks, and passes on any failure from
            // FindStyleChoiceGroups.
            return availableCheckTypes.Find(m => m.Id == x).ToEither(Failure.New("No check was found for the style choice."))
                 .Bind(m => s.FindStyleChoiceGroups(m).Map(y => (Check: m, RulesCol: y)));
        }

        /// <summary>
        /// Order Choice Items by Check Order, then SearchFor Term.
        /// </summary>
        public static IOrderedEnumerable<StyleChoiceItemModel> OrderByCheckGroupsThenTerms(this Lst<StyleChoiceItemModel> items)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(OrderByCheckGroupsThenTerms);
            logger.TraceEnter(methodName, null,
                new[] { nameof(items) },
                new object[] { items });
            long startTimestamp = Stopwatch.GetTimestamp();
            IOrderedEnumerable<StyleChoiceItemModel> result;

            try
            {
                // Rows are ordered by check order, then by display name, then by search term. A
                // row from the empty group carries the check's own display name and gets an empty
                // key, so it sorts ahead of that check's named groups. Rows with no search term
                // sort by their replace term instead. The sort is deferred, so key errors surface
                // when the result is enumerated rather than in this try.
                result = items.OrderBy(m => m.Check.Order)
                    .ThenBy(m => m.StyleChoiceDisplayName == m.Check.DisplayName.Value ? string.Empty // Display check names first
                        : m.StyleChoiceDisplayName)
                    .ThenBy(m => string.IsNullOrEmpty(m.SearchFor) ? m.ReplaceWith
                        : m.SearchFor); // ok for those checks with no search terms
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Maps Style Rules to the Choice Item properties we wish to show in the SEditor Rule Grid
        /// </summary>
        public static StyleChoiceItemModel MapStyleChoiceGroups(CheckType check, StyleChoiceGroup group, StyleChoice choice)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(MapStyleChoiceGroups);
            logger.TraceEnter(methodName, null,
                new[] { nameof(check), nameof(group), nameof(choice) },
                new object[] { check, group, choice });
            long startTimestamp = Stopwatch.GetTimestamp();
            StyleChoiceItemModel result;

            try
            {
                // The empty group has no name of its own, so it shows the check's display name.
                // The ordering in OrderByCheckGroupsThenTerms relies on this to put check-level
                // rows first.
                var choiceGroupDisplayName = group == StyleChoiceGroup.Empty ? check.DisplayName.ToString() : group.Name.ToString();

                result = StyleChoiceItemModel.New(check,
                    choiceGroupDisplayName,
                   choice.SearchTerms.Flatten(),
                   choice.ReplaceTerms.Flatten(),
                   choice.CaseSensitiveFind,
                   choice.Instructions.Value,
                   choice.Annotations.Value,
                   choice.UniqueId);
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Gets the available checks and rule choice groups along with the check and a choice group tuple, for a style, so that we can populate the ComboBox
        /// </summary>
        /// <param name="availableCheckTypes"></param>
        /// <param name="style"></param>
        /// <param name="hasAllChecksOption"></param>
        public static Lst<(CheckId, object)> GetAvailableChecksAndStyleChoiceGroups(Lst<CheckType> availableCheckTypes,
            StyleDefinition style, bool hasAllChecksOption = true)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(GetAvailableChecksAndStyleChoiceGroups);
            logger.TraceEnter(methodName, null,
                new[] { nameof(availableCheckTypes), nameof(style), nameof(hasAllChecksOption) },
                new object[] { availableCheckTypes, style, hasAllChecksOption });
            long startTimestamp = Stopwatch.GetTimestamp();
            Lst<(CheckId, object)> result;

            try
            {
                // Only rules for available checks contribute groups, so groups of unavailable
                // checks never reach the dropdown.
                var styleChoiceGroups = style.Rules
                    .Filter(m => availableCheckTypes.Any(x => x.Id == m.Item1))
                    .Fold(Lst<(CheckId, StyleChoiceGroup)>.Empty, (m, s) => m.AddRange(GetChoicesAllStyleChoiceGroups(s)));

                var checksDropdownList = Lst<(CheckId, object)>.Empty;

                // Entries follow the order of availableCheckTypes, not the order of the style's
                // rules. A check with no named groups gets only its own entry.
                foreach (var item in availableCheckTypes)
                {
                    // Each check is added before its groups so the dropdown lists a check and then
                    // its groups. The lookup by id in FindSelectedItemInDropDown also depends on
                    // this order.
                    checksDropdownList = checksDropdownList.Add((item.Id, item));

                    if (styleChoiceGroups.Any(m => m.Item1 == item.Id))
                    {
                        var groupDropdownItems = styleChoiceGroups.Filter(m => m.Item1 == item.Id)
                            .Map(m => (item.Id, (object)m.Item2));

                        checksDropdownList = checksDropdownList.AddRange(groupDropdownItems);
                    }
                }

                // The all-checks entry is always last when present.
                if (hasAllChecksOption == true)
                    checksDropdownList = checksDropdownList.Add(CustomComboBoxItemExtensions.AllChecks);

                result = checksDropdownList;
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Gets the distinct choice groups of a check's rules, leaving out the empty group, which is the check with no group.
        /// </summary>
        private static IEnumerable<(CheckId, StyleChoiceGroup)> GetChoicesAllStyleChoiceGroups((CheckId, StyleRules) m)
        {
            // The empty group is left out because the check's own entry already stands for it.
            // Distinct keeps each group once per rule entry.
            return m.Item2.Choices.Flatten()
                .Filter(c => c.Item1 != StyleChoiceGroup.Empty)
                .Map(c => c.Item1)
                .Distinct()
                .Freeze()
                .Map(g => (m.Item1, g));
        }

        /// <summary>
        /// Uses the (old) copy of an updated style choice and replaces it in the current style rules list, so that it can be viewed in the UI
        /// before it is saved.
        /// </summary>
        public static Lst<StyleChoiceItemModel> UpdateItem(
            this Lst<StyleChoiceItemModel> rules, StyleChoiceItemModel updatedItem)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(UpdateItem);
            logger.TraceEnter(methodName, null,
                new[] { nameof(rules), nameof(updatedItem) },
                new object[] { rules, updatedItem });
            long startTimestamp = Stopwatch.GetTimestamp();
            Lst<StyleChoiceItemModel> result;

            try
            {
                // Lst is immutable, so rules.IndexOf(m) reads the position from the original list,
                // not the shortened one. The new item therefore lands where the old one was. Only
                // the first item with a matching UniqueId is replaced, and if none matches the
                // list comes back unchanged.
                result = rules.Find(m => m.UniqueId == updatedItem.UniqueId)
                  .Match(
                      m => rules.Remove(m).Insert(rules.IndexOf(m), updatedItem), // Replace the matching item at its original position
                      () => rules); // Otherwise return the original rules
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Finds the selected item in dropdown. Used to re-select the check or style group in the DropDown when an item is selected in the grid
        /// Note: The Ids alone will not suffice as there may be items which contain all the same checks.
        /// And the ordering of the dropdown and the display position in the RowGrid is not the same.
        /// </summary>
        /// <param name="checksDropdownList">The checks dropdown list.</param>
        /// <param name="checkId">The check identifier.</param>
        /// <param name="checkOrGroupName">Name of the check or group.</param>
        /// <param name="choice">The choice.</param>
        public static Option<(CheckId, object)> FindSelectedItemInDropDown(Lst<(CheckId, object)> checksDropdownList, CheckId checkId,
            Option<string> checkOrGroupName, StyleChoiceItemModel choice)
        {
            string methodName = nameof(StyleChoiceItemModelHelper) + "." + nameof(FindSelectedItemInDropDown);
            logger.TraceEnter(methodName, null,
                new[] { nameof(checksDropdownList), nameof(checkId), nameof(checkOrGroupName), nameof(choice) },
                new object[] { checksDropdownList, checkId, checkOrGroupName, choice });
            long startTimestamp = Stopwatch.GetTimestamp();
            Option<(CheckId, object)> result;

            // A check's groups share its CheckId, so a row whose text names a check or group is
            // matched by trimmed display text, not by id. The comparison is ordinal and
            // case-sensitive, and the first entry with that text wins. With no name given, the
            // first entry with the check's id is returned, which is the check itself because it is
            // added before its groups.
            try
            {
                //  Please make sure you change PerfectIt.OneClick/OneClickRuleGridDataDisplayer.PopulateCategoryDropdown, too
                //  To make sure the CheckOrGroup Combobox lookup item matches the items in this Combobox list
                //  and we DO NOT remove all the group items, which are required for this dictionary lookup.
                result =
                    checkOrGroupName.BiBind(
                         name => choice.StyleChoiceDisplayName.Trim() == name.Trim() ?
                                  checksDropdownList.Find(m => m.ToCustomComboBoxItem().Text.Trim() == name.Trim()) :
                                  checksDropdownList.Find(m => m.ToCustomComboBoxItem().Text.Trim() == choice.StyleChoiceDisplayName.Trim()),
                          () => checksDropdownList.Find(m => m.Item1 == checkId));
            }
            catch (Exception ex)
            {
                logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }

            logger.TraceLeave(methodName, null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }
    }
}
