/*
 * Extension methods that edit and reorder a StyleDefinition without changing it in place. Each
 * add, add-or-update and remove method gets a static accessor from StyleDefinition that focuses on
 * one list. That list belongs to a single check for choices, options, custom options and
 * fine-tunings, or to the whole style for global settings and custom checks. The method passes the
 * accessor's Update a function over that list together with the style and returns whatever
 * StyleDefinition Update yields. The SortByUniqueId overloads chain from the style down through
 * the rules for each check and the choice groups to single lists ordered by UniqueId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Comparers;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    public static class StyleDefinitionExtensions
    {
        /// <summary>
        /// Appends every item of the given list after the choices already in the group, in the
        /// given order. Items already present are not checked for, so calling it twice leaves each
        /// choice in the group twice.
        /// </summary>
        public static StyleDefinition AddChoices(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup,
            Lst<StyleChoice> choice) =>
            StyleDefinition.choicesGroup(checkId, choiceGroup)
                .Update(a => a.AddRange(choice), style);

        public static StyleDefinition AddChoice(this StyleDefinition style, CheckId checkId, StyleChoiceGroup choiceGroup,
            StyleChoice choice) =>
            StyleDefinition
                .choicesGroup(checkId, choiceGroup)
                .Update(a => a.Add(choice), style);

        /// <summary>
        /// Hands the item and a comparer to AddOrSetItem. When the caller passes no comparer, a new
        /// UniqueIdComparer is used, so items are matched by that comparer rather than by the item
        /// type's own equality.
        /// </summary>
        public static StyleDefinition AddOrUpdateChoice(this StyleDefinition style, CheckId checkId,
            StyleChoiceGroup choiceGroup,
            StyleChoice choice,
            IEqualityComparer<StyleChoice> equalityComparer = null) =>
            StyleDefinition
                .choicesGroup(checkId, choiceGroup)
                .Update(a => a.AddOrSetItem(choice, equalityComparer ?? new UniqueIdComparer<StyleChoice>()), style);

        /// <summary>
        /// Works on the whole group map for the check rather than on one group's list, because a
        /// group may have to be dropped from the map. If the group is not in the map, the map is
        /// returned unchanged.
        /// </summary>
        public static StyleDefinition RemoveChoice(this StyleDefinition style, CheckId checkId,
            StyleChoiceGroup choiceGroup,
            StyleChoice choice) =>
            StyleDefinition
                .choices(checkId)
                .Update(
                    a => a.Find(choiceGroup).IsNone ? a : ((IEnumerable<Lst<StyleChoice>>)a.Find(choiceGroup))
                        .Bind(b =>
                        {
                            // Lst.Remove drops the first element equal to the choice under default
                            // equality and leaves the list as it was when none matches.
                            b = b.Remove(choice);
                            // Writes the shortened list back under the same key. Re-finding it
                            // gives c, which therefore holds this same list b.
                            a = a.AddOrUpdate(choiceGroup, b);
                            var c = a.Find(choiceGroup);

                            // The group key is removed in two cases. The first is when its list is
                            // now empty and the group is StyleChoiceGroup.Empty. The second is
                            // when the list stored in c has zero items and compares equal to
                            // Lst<StyleChoice>.Empty. For example, removing the single choice of a
                            // group leaves an empty list and drops the key, while removing one of
                            // two choices keeps the group with one choice.
                            return b.IsEmpty &&
                                   choiceGroup == StyleChoiceGroup.Empty ||
                                   b.IsEmpty &&
                                   c.IsSome &&
                                   c.FirstOrDefault().Count() == 0 &&
                                   c.FirstOrDefault() == Lst<StyleChoice>.Empty
                                ? a.Remove(choiceGroup).ToList()
                                : a.ToList();
                        })
                        .ToMap(), style);

        /// <summary>
        /// The option, custom option and fine-tuning methods below follow the choice methods but
        /// address one flat list per check with no group key.
        /// </summary>
        public static StyleDefinition AddOptions(this StyleDefinition style, CheckId checkId,
            Lst<StyleOption> option) =>
            StyleDefinition.options(checkId)
                .Update(a => a.AddRange(option), style);

        public static StyleDefinition AddOption(this StyleDefinition style, CheckId checkId,
            StyleOption option) =>
            StyleDefinition.options(checkId)
                .Update(a => a.Add(option), style);

        public static StyleDefinition AddOrUpdateOption(this StyleDefinition style, CheckId checkId,
            StyleOption option, IEqualityComparer<StyleOption> equalityComparer = null) =>
            StyleDefinition.options(checkId)
                .Update(a => a.AddOrSetItem(option, equalityComparer ?? new UniqueIdComparer<StyleOption>()), style);

        /// <summary>
        /// Removal uses the list's default equality for StyleOption, not the UniqueIdComparer that
        /// AddOrUpdateOption falls back to. Only an element equal under that equality is taken out.
        /// </summary>
        public static StyleDefinition RemoveOption(this StyleDefinition style, CheckId checkId,
            StyleOption option) =>
            StyleDefinition
                .options(checkId)
                .Update(a => a.Remove(option), style);

        public static StyleDefinition AddCustomOptions(this StyleDefinition style, CheckId checkId,
            Lst<StyleCustomOption> customOption) =>
            StyleDefinition.customOptions(checkId)
                .Update(a => a.AddRange(customOption), style);

        public static StyleDefinition AddCustomOption(this StyleDefinition style, CheckId checkId,
            StyleCustomOption customOption) =>
            StyleDefinition.customOptions(checkId)
                .Update(a => a.Add(customOption), style);

        public static StyleDefinition AddOrUpdateCustomOption(this StyleDefinition style, CheckId checkId,
            StyleCustomOption customOption, IEqualityComparer<StyleCustomOption> equalityComparer = null) =>
            StyleDefinition.customOptions(checkId)
                .Update(a => a.AddOrSetItem(customOption, equalityComparer ?? new UniqueIdComparer<StyleCustomOption>()),
                    style);

        public static StyleDefinition RemoveCustomOption(this StyleDefinition style, CheckId checkId,
            StyleCustomOption customOption) =>
            StyleDefinition
                .customOptions(checkId)
                .Update(a => a.Remove(customOption), style);

        public static StyleDefinition AddFineTunings(this StyleDefinition style, CheckId checkId,
            Lst<StyleFineTuning> fineTuning) =>
            StyleDefinition.fineTuning(checkId)
                .Update(a => a.AddRange(fineTuning), style);

        public static StyleDefinition AddFineTuning(this StyleDefinition style, CheckId checkId,
            StyleFineTuning fineTuning) =>
            StyleDefinition.fineTuning(checkId)
                .Update(a => a.Add(fineTuning), style);

        public static StyleDefinition AddOrUpdateFineTuning(this StyleDefinition style, CheckId checkId,
            StyleFineTuning fineTuning, IEqualityComparer<StyleFineTuning> equalityComparer = null) =>
            StyleDefinition.fineTuning(checkId)
                .Update(a => a.AddOrSetItem(fineTuning, equalityComparer ?? new UniqueIdComparer<StyleFineTuning>()), style);

        public static StyleDefinition RemoveFineTuning(this StyleDefinition style, CheckId checkId,
            StyleFineTuning fineTuning) =>
            StyleDefinition.fineTuning(checkId)
                .Update(a => a.Remove(fineTuning), style);

        /// <summary>
        /// Global settings and custom checks belong to the whole style, so these methods take no
        /// CheckId.
        /// </summary>
        public static StyleDefinition AddGlobalSetting(this StyleDefinition style, StyleGlobalSetting globalSetting) =>
            StyleDefinition.globalSettings
                .Update(a => a.Add(globalSetting), style);
        
        public static StyleDefinition AddOrUpdateGlobalSetting(this StyleDefinition style,
            StyleGlobalSetting globalSetting,IEqualityComparer<StyleGlobalSetting> equalityComparer = null) =>
            StyleDefinition.globalSettings.Update(a => a.AddOrSetItem(globalSetting, equalityComparer ?? new UniqueIdComparer<StyleGlobalSetting>()), style);

        public static StyleDefinition RemoveGlobalSetting(this StyleDefinition style,
            StyleGlobalSetting globalSetting) =>
            StyleDefinition.globalSettings
                .Update(a => a.Remove(globalSetting), style);

        public static StyleDefinition AddCustomCheck(this StyleDefinition style,
            StyleCustomCheck customCheck) =>
            StyleDefinition.customChecks
                .Update(a => a.Add(customCheck), style);

        public static StyleDefinition AddOrUpdateCustomCheck(this StyleDefinition style,
            StyleCustomCheck customCheck,IEqualityComparer<StyleCustomCheck> equalityComparer = null) =>
            StyleDefinition.customChecks.Update(a => a.AddOrSetItem(customCheck, equalityComparer ?? new UniqueIdComparer<StyleCustomCheck>()), style);
        
        public static StyleDefinition RemoveCustomCheck(this StyleDefinition style,
            StyleCustomCheck customCheck) =>
            StyleDefinition.customChecks
                .Update(a => a.Remove(customCheck), style);

        /// <summary>
        /// Sorts global settings, custom checks and every rule list of every check. It returns the
        /// result of With applied to those three sorted parts.
        /// </summary>
        public static StyleDefinition SortByUniqueId(this StyleDefinition style) =>
            style.With(globalSettings: SortByUniqueId(style.GlobalSettings),
                customChecks: SortByUniqueId(style.CustomChecks), rules: SortByUniqueId(style.Rules));

        /// <summary>
        /// Map is projected to (key, sorted rules) pairs and rebuilt. Keys and their order come
        /// from the map itself; only the values are reordered.
        /// </summary>
        public static Map<CheckId, StyleRules> SortByUniqueId(this Map<CheckId, StyleRules> rules) =>
            rules.Map(a => (a.Item1, SortByUniqueId(a.Item2))).ToMap();
        
        /// <summary>
        /// Arguments go to With by position: choices, options, custom options, fine-tuning.
        /// </summary>
        public static StyleRules SortByUniqueId(this StyleRules rules) =>
            rules.With(SortByUniqueId(rules.Choices), SortByUniqueId(rules.Options), SortByUniqueId(rules.CustomOptions), SortByUniqueId(rules.FineTuning));

        public static Map<StyleChoiceGroup, Lst<StyleChoice>> SortByUniqueId(this Map<StyleChoiceGroup, Lst<StyleChoice>> choiceGroups) =>
            choiceGroups.Map(a => (a.Item1, SortByUniqueId(a.Item2))).ToMap();

        /// <summary>
        /// OrderBy is stable, so items with equal UniqueId keep their relative order. UniqueIds 3,
        /// 1, 2 come out as 1, 2, 3. Freeze turns the ordered sequence back into a Lst. The
        /// overloads below do the same for each other item type.
        /// </summary>
        public static Lst<StyleChoice> SortByUniqueId(this Lst<StyleChoice> choices) =>
            choices.OrderBy(a => a.UniqueId).Freeze();

        public static Lst<StyleOption> SortByUniqueId(this Lst<StyleOption> options) =>
            options.OrderBy(a => a.UniqueId).Freeze();

        public static Lst<StyleCustomOption> SortByUniqueId(this Lst<StyleCustomOption> customOptions) =>
            customOptions.OrderBy(a => a.UniqueId).Freeze();

        public static Lst<StyleFineTuning> SortByUniqueId(this Lst<StyleFineTuning> finetunings) =>
            finetunings.OrderBy(a => a.UniqueId).Freeze();

        public static Lst<StyleGlobalSetting> SortByUniqueId(this Lst<StyleGlobalSetting> globalSettings) =>
            globalSettings.OrderBy(a => a.UniqueId).Freeze();

        public static Lst<StyleCustomCheck> SortByUniqueId(this Lst<StyleCustomCheck> customChecks) =>
            customChecks.OrderBy(a => a.UniqueId).Freeze();
    }
}
