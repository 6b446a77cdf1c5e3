using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using System;
using static PerfectIt.StyleSheetEditor.PerfectItUIStringTables;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers 
{
    public static class StyleChoiceItemModelHelper
    {
        /// <summary>
        /// Transform the terms to add group information.
        /// </summary>
        /// <param name="style">The style sheet</param>
        /// <param name="availableCheckTypes">Available checks in the system</param>
        /// <param name="checkId">Selected check</param>
        /// <param name="choicesPredicateFilter">Filter according to preferences if any</param>
        /// <returns>The updated choices</returns>
        public static Lst<StyleChoiceItemModel> TransformToStyleChoiceItems(
            StyleDefinition style,
            Lst<CheckType> availableCheckTypes,
            Option<CheckId> checkId,
            Func<StyleChoice, bool> choicesPredicateFilter)
        {

            /// Supported Scenarios:
            /// 1) We have checkId for a specific check, we need to:
            ///     a) find that specific check group / groups associated
            ///     b) find the terms associated with those check groups
            ///     c) for each check group, return the tuple, 
            ///         (check id, group name "if none found default to check name", and the search ReplaceWith terms)
            ///     
            /// 1) We have no checkId which implies "all checks", we need to:
            ///    a) find all check groups defined
            ///    b) all terms (Search and ReplaceWith) for those check groups
            ///    c) return the map ( check id, group ("if no group, use check name"), and search and replace with terms ) 
            
            /// After collating information, we then need to sort these resulting checks by check order number then the associated caption 

            var result = checkId.IsSome
				? FindStyleChoiceGroups(availableCheckTypes, style, checkId.IfNone(() => CheckId.New(0))).Bind<Lst<StyleChoiceItemModel>>(k =>
					k.choiceGroupsMap.Flatten().Filter(choice => choicesPredicateFilter(choice.Item2)).Fold(Lst<StyleChoiceItemModel>.Empty, (acc, s) =>
						acc.Add(MapStyleChoiceGroups(k.check, s.Item1, s.Item2)))).IfLeft(Lst<StyleChoiceItemModel>.Empty)

				// We need to return all checks if no checkid is specified
			   : style.Rules.Fold(Lst<StyleChoiceItemModel>.Empty, (outerLst, ruleset) =>
				 FindStyleChoiceGroups(availableCheckTypes, style, ruleset.Item1)
					.Match(
						Right: k => k.choiceGroupsMap.Flatten().Filter(choice => choicesPredicateFilter(choice.Item2)).Fold(outerLst, (acc, s) =>
							acc.Add(MapStyleChoiceGroups(k.check, s.Item1, s.Item2))),
						Left: _ => outerLst));

            // Freeze turns the ordered sequence back into an immutable list so callers get a
            // fixed, sorted snapshot.
            return result.OrderByCheckGroupsThenTerms().Freeze();
        }

        /// <summary>
        /// Left when the check id is not among the available checks; the caller turns that into an
        /// empty list, or skips that rule set when listing all checks.
        /// </summary>
        private static Either<Failure, (CheckType check, Map<StyleChoiceGroup, Lst<StyleChoice>> choiceGroupsMap)> FindStyleChoiceGroups(
            Lst<CheckType> checkTypes,
            StyleDefinition style,
            CheckId checkId) =>
            checkTypes.Find(m => m.Id == checkId)
                .ToEither(Failure.New(PerfectItUIMessages.CheckIdDoesNotEist))
                .Bind(k => style.FindStyleChoiceGroups(k).Map(choiceGroupsMap => (k, choiceGroupsMap)));

        /// <summary>
        /// Order by check group then terms (search / replace)
        /// </summary>
        /// <param name="items">Items pairs</param>
        /// <returns>ordered items by</returns>
        public static IOrderedEnumerable<StyleChoiceItemModel> OrderByCheckGroupsThenTerms(this Lst<StyleChoiceItemModel> items)
        {
            // Sorting by the check's order number keeps checks in their defined sequence rather
            // than alphabetical; ties fall back to the group caption and then to the first
            // non-empty term.
            return items.OrderBy(m => m.Check.Order)
                .ThenBy(m => m.StyleChoiceDisplayName)
                .ThenBy(m => string.IsNullOrEmpty(m.SearchFor) ? m.ReplaceWith : m.SearchFor);
        }

        /// <summary>
        /// Map check group and search replace terms to style choice model.
        /// </summary>
        /// <param name="check"> Check type </param>
        /// <param name="group">Style check group</param>
        /// <param name="choice">Style choice</param>
        public static StyleChoiceItemModel MapStyleChoiceGroups(
            CheckType check,
            StyleChoiceGroup group,
            StyleChoice choice)
        {
            var checkGroup = group == StyleChoiceGroup.Empty ? check.DisplayName.ToString() : group.Name.ToString();
            // Group name replaces the check's display name only for a non-empty group, so
            // ungrouped terms show under their check's own name.
            return StyleChoiceItemModel.New(
                check,
                checkGroup,
                choice.SearchTerms.Flatten(),
                choice.ReplaceTerms.Flatten(),
                choice.CaseSensitiveFind,
                choice.Instructions.Value,
                choice.Annotations.Value,
                choice.UniqueId);
        }

        /// <summary>
        /// Returns a dropdown list item for all checks and check groups (if there is one).
        /// </summary>
        /// <param name="availableCheckTypes">Checks available settings</param>
        /// <param name="style">Current style definition</param>
        /// <param name="hasAllChecksOption">Whether to have the all checks option</param>
        /// <returns>Checks drop down items</returns>
        public static Lst<(CheckId, object)> GetAvailableChecksAndStyleChoiceGroups(Lst<CheckType> availableCheckTypes, StyleDefinition style,
            bool hasAllChecksOption = true)
        {
            // Rules for checks not in the available list are dropped here so no group entry
            // appears without its parent check.
            var styleChoiceGroupList =
                style.Rules.Filter(m => availableCheckTypes.Any(x => x.Id == m.Item1)).Fold(Lst<(CheckId, StyleChoiceGroup)>.Empty, (m, s) => m.AddRange(GetStyleChoiceGroups(s)));

            var checkChoices = Lst<(CheckId, object)>.Empty;

            foreach (var check in availableCheckTypes)
            {
                checkChoices = checkChoices.Add((check.Id, check));

                // Each check is followed directly by its own groups, so in the dropdown a group
                // always sits beneath the check it belongs to.
                if (styleChoiceGroupList.Any(m => m.Item1 == check.Id))
                {
                    var result = styleChoiceGroupList.Filter(m => m.Item1 == check.Id);
                    var resultMap = result.Map(m => (check.Id, (object)m.Item2));
                    checkChoices = checkChoices.AddRange(resultMap);
                }
            }

            if (hasAllChecksOption)
            {
                // The "all checks" entry goes last, after every check and group.
                checkChoices = checkChoices.Add(CustomComboBoxItemExtensions.AllChecks);
            }

            return checkChoices;
        }

        /// <summary>
        /// Empty groups are excluded because ungrouped terms are already represented by the check
        /// entry; duplicates are removed so each group is listed once per check.
        /// </summary>
        private static IEnumerable<(CheckId, StyleChoiceGroup)> GetStyleChoiceGroups((CheckId, StyleRules) rule) =>
            rule.Item2.Choices.Flatten().Filter(m => m.Item1 != StyleChoiceGroup.Empty).Select(m => m.Item1).Distinct()
                .Freeze().Map(s => (rule.Item1, s));

        /// <summary>
        /// Update style choice item model in place.
        /// </summary>
        /// <param name="rules">rules</param>
        /// <param name="updatedItem">updated item</param>
        /// <returns>rules updated</returns>
        public static Lst<StyleChoiceItemModel> UpdateItem(this Lst<StyleChoiceItemModel> rules, StyleChoiceItemModel updatedItem)
        {
            var entry = rules.Find(m => m.UniqueId == updatedItem.UniqueId);
            var newRules = entry.Match(
                Some: m =>
                {
                    // The item is removed and the edit inserted at the same index so the list
                    // order, and any selection bound to it, stays put; if the unique id is absent
                    // the list comes back unchanged.
                    var index = rules.IndexOf(m);
                    var removedItem = rules.Remove(m);
                    rules = removedItem.Insert(index, updatedItem);
                    return rules;
                },
                None: () => rules);
            return newRules;
        }
        public static Option<(CheckId, object)> FindSelectedItemInDropDown(
            Lst<(CheckId checkId, object checkOrGroup)> checksDropdownList,
            CheckId checkId,
            Option<string> checkOrGroupName,
            StyleChoiceItemModel choice)
        {
            // With a name given, the dropdown entry is looked up by its display text, preferring
            // the given name when it matches the item's caption and the item's own caption
            // otherwise; without a name it falls back to the first entry for the check id, which
            // is the check itself because it is added before its groups.
            return checkOrGroupName.BiBind(
                Some: name => choice.StyleChoiceDisplayName.Trim() == name.Trim()
                    ? checksDropdownList.Find(m => m.ToCustomComboBoxItem().Text.Trim() == name.Trim())
                    : checksDropdownList.Find(m => m.ToCustomComboBoxItem().Text.Trim() == choice.StyleChoiceDisplayName.Trim()),
                None: () => checksDropdownList.Find(m => m.checkId == checkId));
        }
    }
}
