/*
 * Edits a StyleDefinition without changing the original: each method reaches into one part of it
 * through a lens on StyleDefinition, applies a list or map operation, and returns a new
 * StyleDefinition. Per-check parts are reached by CheckId: choices grouped by StyleChoiceGroup,
 * options, custom options and fine tuning. Global settings and custom checks are reached without a
 * check id. Add, add-or-update and remove come as matching sets. The SortByUniqueId overloads form
 * a chain from the whole style down through the rule map, each check's rules and each choice group
 * to the leaf lists, ordering each list by UniqueId.
 */
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Comparers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using System.Collections.Generic;
using System.Linq;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Each method returns a new StyleDefinition, so calls can be chained, for example
    /// style.AddOption(c, o).RemoveChoice(c, g, x). The style passed in keeps its old contents.
    /// </summary>
    public static class StyleDefinitionExtensions
    {
        /// <summary>
        /// Appends every item of the given list to the list stored for this check and group, after
        /// the items already there; duplicates are kept.
        /// </summary>
        public static StyleDefinition AddChoices(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup, Lst<StyleChoice> choice) =>
            StyleDefinition.choicesGroup(checkId, choiceGroup).Update(a => a.AddRange(choice), style);

        /// <summary>
        /// Appends even when an equal choice is already present; use AddOrUpdateChoice to avoid a
        /// second copy.
        /// </summary>
        public static StyleDefinition AddChoice(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup, StyleChoice choice) =>
            StyleDefinition.choicesGroup(checkId, choiceGroup).Update(a => a.Add(choice), style);

        /// <summary>
        /// When no comparer is given, a UniqueIdComparer is created for each call. AddOrSetItem
        /// uses it to find an existing item to set instead of adding a new one.
        /// </summary>
        public static StyleDefinition AddOrUpdateChoice(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup, StyleChoice choice, IEqualityComparer<StyleChoice> equalityComparer = null) =>
            StyleDefinition.choicesGroup(checkId, choiceGroup).Update(a => a.AddOrSetItem(choice, equalityComparer ?? new UniqueIdComparer<StyleChoice>()), style);

        /// <summary>
        /// Works on the whole group map for the check, not the choicesGroup lens, so that a group
        /// can be dropped from the map as well as edited.
        /// </summary>
        public static StyleDefinition RemoveChoice(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup, StyleChoice choice) =>
            StyleDefinition.choices(checkId).Update(a =>
            {
                var result = a;
                // An unknown group leaves the map as it is rather than creating an empty entry.
                if (!result.ContainsKey(choiceGroup))
                {
                    return result;
                }
                // The group was just found to exist, so Find yields the stored list. The rebuilt
                // map is turned back into a Map by ToMap.
                return result.Find(choiceGroup).Bind(g =>
                {
                    // Lst.Remove matches by the list's default equality, not by UniqueId. A choice
                    // that is not in the list leaves it unchanged.
                    var updated = g.Remove(choice);
                    result = result.AddOrUpdate(choiceGroup, updated);
                    // Reads back the list that was just stored, for the emptiness test below.
                    var current = result.Find(choiceGroup);
                    // Example: a group holds only choice X and X is removed, so the list is now
                    // empty. If the group is StyleChoiceGroup.Empty, its key is dropped. For any
                    // other group, the key is dropped only if the re-read list has count 0 and
                    // compares equal to Lst<StyleChoice>.Empty; otherwise an empty list stays
                    // under the key.
                    if (updated.IsEmpty && choiceGroup == StyleChoiceGroup.Empty || (updated.IsEmpty && current.IsSome && current.FirstOrDefault().Count() == 0 && current.FirstOrDefault() == Lst<StyleChoice>.Empty))
                    {
                        result = result.Remove(choiceGroup);
                    }
                    // The cast lets the Map be handed on as a sequence of key and list pairs.
                    return (IEnumerable<(StyleChoiceGroup, Lst<StyleChoice>)>)result;
                }).ToMap();
            }, style);

        /// <summary>
        /// Gives the style the new id; the rest of the style is kept.
        /// </summary>
        public static StyleDefinition RenameStyle(this StyleDefinition style, StyleId id) =>
            StyleDefinition.id.Set(id, style);

        /// <summary>
        /// Appends every item of the given list to this check's options, with no duplicate test.
        /// </summary>
        public static StyleDefinition AddOptions(this StyleDefinition style, CheckId checkId, Lst<StyleOption> option) =>
            StyleDefinition.options(checkId).Update(a => a.AddRange(option), style);

        public static StyleDefinition AddOption(this StyleDefinition style, CheckId checkId, StyleOption option) =>
            StyleDefinition.options(checkId).Update(a => a.Add(option), style);

        /// <summary>
        /// A null comparer falls back to a UniqueIdComparer, the same default used by the other
        /// add-or-update methods.
        /// </summary>
        public static StyleDefinition AddOrUpdateOption(this StyleDefinition style, CheckId checkId, StyleOption option, IEqualityComparer<StyleOption> equalityComparer = null) =>
            StyleDefinition.options(checkId).Update(a => a.AddOrSetItem(option, equalityComparer ?? new UniqueIdComparer<StyleOption>()), style);

        /// <summary>
        /// Removes by default equality, so an option that differs from the stored one in any
        /// compared member is not removed.
        /// </summary>
        public static StyleDefinition RemoveOption(this StyleDefinition style, CheckId checkId, StyleOption option) =>
            StyleDefinition.options(checkId).Update(a => a.Remove(option), style);

        /// <summary>
        /// Custom options follow the same add, add-or-update and remove pattern as options, through
        /// the customOptions lens for the check.
        /// </summary>
        public static StyleDefinition AddCustomOptions(this StyleDefinition style, CheckId checkId, Lst<StyleCustomOption> customOption) =>
            StyleDefinition.customOptions(checkId).Update(a => a.AddRange(customOption), style);

        public static StyleDefinition AddCustomOption(this StyleDefinition style, CheckId checkId, StyleCustomOption customOption) =>
            StyleDefinition.customOptions(checkId).Update(a => a.Add(customOption), style);

        public static StyleDefinition AddOrUpdateCustomOption(this StyleDefinition style, CheckId checkId, StyleCustomOption customOption, IEqualityComparer<StyleCustomOption> equalityComparer = null) =>
            StyleDefinition.customOptions(checkId).Update(a => a.AddOrSetItem(customOption, equalityComparer ?? new UniqueIdComparer<StyleCustomOption>()), style);

        public static StyleDefinition RemoveCustomOption(this StyleDefinition style, CheckId checkId, StyleCustomOption customOption) =>
            StyleDefinition.customOptions(checkId).Update(a => a.Remove(customOption), style);

        /// <summary>
        /// Fine tuning follows the same pattern through the fineTuning lens; AddFineTunings appends
        /// the whole list in order.
        /// </summary>
        public static StyleDefinition AddFineTunings(this StyleDefinition style, CheckId checkId, Lst<StyleFineTuning> fineTuning) =>
            StyleDefinition.fineTuning(checkId).Update(a => a.AddRange(fineTuning), style);

        public static StyleDefinition AddFineTuning(this StyleDefinition style, CheckId checkId, StyleFineTuning fineTuning) =>
            StyleDefinition.fineTuning(checkId).Update(a => a.Add(fineTuning), style);

        public static StyleDefinition AddOrUpdateFineTuning(this StyleDefinition style, CheckId checkId, StyleFineTuning fineTuning, IEqualityComparer<StyleFineTuning> equalityComparer = null) =>
            StyleDefinition.fineTuning(checkId).Update(a => a.AddOrSetItem(fineTuning, equalityComparer ?? new UniqueIdComparer<StyleFineTuning>()), style);

        public static StyleDefinition RemoveFineTuning(this StyleDefinition style, CheckId checkId, StyleFineTuning fineTuning) =>
            StyleDefinition.fineTuning(checkId).Update(a => a.Remove(fineTuning), style);

        /// <summary>
        /// Global settings belong to the style itself, not to a check, so these methods take no
        /// CheckId.
        /// </summary>
        public static StyleDefinition AddGlobalSetting(this StyleDefinition style, StyleGlobalSetting globalSetting) =>
            StyleDefinition.globalSettings.Update(a => a.Add(globalSetting), style);

        public static StyleDefinition AddOrUpdateGlobalSetting(this StyleDefinition style, StyleGlobalSetting globalSetting, IEqualityComparer<StyleGlobalSetting> equalityComparer = null) =>
            StyleDefinition.globalSettings.Update(a => a.AddOrSetItem(globalSetting, equalityComparer ?? new UniqueIdComparer<StyleGlobalSetting>()), style);

        public static StyleDefinition RemoveGlobalSetting(this StyleDefinition style, StyleGlobalSetting globalSetting) =>
            StyleDefinition.globalSettings.Update(a => a.Remove(globalSetting), style);

        /// <summary>
        /// Custom checks are likewise stored once per style, and AddCustomCheck appends without
        /// testing for duplicates.
        /// </summary>
        public static StyleDefinition AddCustomCheck(this StyleDefinition style, StyleCustomCheck customCheck) =>
            StyleDefinition.customChecks.Update(a => a.Add(customCheck), style);

        public static StyleDefinition AddOrUpdateCustomCheck(this StyleDefinition style, StyleCustomCheck customCheck, IEqualityComparer<StyleCustomCheck> equalityComparer = null) =>
            StyleDefinition.customChecks.Update(a => a.AddOrSetItem(customCheck, equalityComparer ?? new UniqueIdComparer<StyleCustomCheck>()), style);

        public static StyleDefinition RemoveCustomCheck(this StyleDefinition style, StyleCustomCheck customCheck) =>
            StyleDefinition.customChecks.Update(a => a.Remove(customCheck), style);

        /// <summary>
        /// Sorts the global settings, the custom checks and every check's rules. Members not passed
        /// to With keep their values, so the id is unchanged.
        /// </summary>
        public static StyleDefinition SortByUniqueId(this StyleDefinition style) =>
            style.With(
                GlobalSettings: style.GlobalSettings.SortByUniqueId(),
                CustomChecks: style.CustomChecks.SortByUniqueId(),
                Rules: style.Rules.SortByUniqueId());

        // To ensure output is reliable we must order the result lists

        public static Map<CheckId, StyleRules> SortByUniqueId(this Map<CheckId, StyleRules> rules) =>
            ((IEnumerable<(CheckId, StyleRules)>)rules).Map(a => (a.Item1, a.Item2.SortByUniqueId())).ToMap();

        /// <summary>
        /// Sorts each of the four lists in one check's rules. Choices are sorted inside each group,
        /// and the group keys themselves are not reordered.
        /// </summary>
        public static StyleRules SortByUniqueId(this StyleRules rules) =>
            rules.With(
                Choices: rules.Choices.SortByUniqueId(),
                Options: rules.Options.SortByUniqueId(),
                CustomOptions: rules.CustomOptions.SortByUniqueId(),
                FineTuning: rules.FineTuning.SortByUniqueId());

        /// <summary>
        /// Keys stay as they are; only each group's list of choices is replaced by its sorted copy.
        /// </summary>
        public static Map<StyleChoiceGroup, Lst<StyleChoice>> SortByUniqueId(this Map<StyleChoiceGroup, Lst<StyleChoice>> choiceGroups) =>
            ((IEnumerable<(StyleChoiceGroup, Lst<StyleChoice>)>)choiceGroups).Map(a => (a.Item1, a.Item2.SortByUniqueId())).ToMap();

        /// <summary>
        /// OrderBy is a stable sort, so items with the same UniqueId keep their relative order.
        /// Freeze turns the ordered sequence back into a Lst.
        /// </summary>
        public static Lst<StyleChoice> SortByUniqueId(this Lst<StyleChoice> choices) => choices.OrderBy(a => a.UniqueId).Freeze();
        public static Lst<StyleOption> SortByUniqueId(this Lst<StyleOption> options) => options.OrderBy(a => a.UniqueId).Freeze();
        public static Lst<StyleCustomOption> SortByUniqueId(this Lst<StyleCustomOption> customOptions) => customOptions.OrderBy(a => a.UniqueId).Freeze();
        public static Lst<StyleFineTuning> SortByUniqueId(this Lst<StyleFineTuning> finetunings) => finetunings.OrderBy(a => a.UniqueId).Freeze();
        public static Lst<StyleGlobalSetting> SortByUniqueId(this Lst<StyleGlobalSetting> globalSettings) => globalSettings.OrderBy(a => a.UniqueId).Freeze();
        public static Lst<StyleCustomCheck> SortByUniqueId(this Lst<StyleCustomCheck> customChecks) => customChecks.OrderBy(a => a.UniqueId).Freeze();
    }
}
