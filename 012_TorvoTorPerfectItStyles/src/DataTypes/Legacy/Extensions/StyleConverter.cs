/*
 * Converts in both directions between the legacy Style, a flat list of items, and StyleDefinition,
 * returning None when the input is null or when any step throws. Going to StyleDefinition, items
 * are sorted by UniqueId, custom checks are pulled out, and check types not yet present are added
 * to the shared CheckTypes.CustomChecks list before the remaining items are grouped per check into
 * StyleRules. Going back, rules, global settings and custom checks are each turned into items and
 * merged, then sorted by UniqueId again.
 */
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleConverter
    {
        public static Option<StyleDefinition> ToStyleDefinition(this Style style)
        {
            if (style is null)
            {
                return LanguageExt.Prelude.None;
            }
            try
            {
                var orderedStyleItems = style.Items.OrderBy(x => x.UniqueId).ToList();
                var customChecks = orderedStyleItems.ToStyleCustomChecks();
                // Types whose Id is already present are skipped, so converting the same style
                // twice adds no duplicates.
                var customCheckTypes = customChecks.Map(x => x.ToCheckType()).Somes().Filter(x => !CheckTypes.CustomChecks.Exists(y => y.Id == x.Id));
                // This changes static state shared by all callers and is not undone if a later
                // step throws and None is returned.
                CheckTypes.CustomChecks = CheckTypes.CustomChecks.AddRange(customCheckTypes.ToList<CheckType>());
                // An empty or null Parent gives no parent checksum; the other id, description and
                // images are always left empty here.
                var styleDefinition = new StyleDefinition(
                    new StyleId(style.Name, style.Version),
                    string.IsNullOrEmpty(style.Parent) ? Option<StyleChecksum>.None : StyleChecksum.New(style.Parent),
                    Option<StyleId>.None,
                    StyleDescription.Empty,
                    ToStyleRulesByCheck(orderedStyleItems),
                    StyleGlobalSettingsConverter.ToStyleGlobalSettings(orderedStyleItems),
                    customChecks,
                    style.IsBuiltInStyle,
                    BrandingImage.Empty,
                    PoweredByImage.Empty,
                    false);
                return styleDefinition;
            }
            catch (Exception)
            {
                return LanguageExt.Prelude.None;
            }
        }

        public static Option<Style> ToStyle(this StyleDefinition styleDefinition)
        {
            if (styleDefinition is null)
            {
                return LanguageExt.Prelude.None;
            }
            try
            {
                var style = new Style
                {
                    Name = styleDefinition.Id.Name,
                    Version = styleDefinition.Id.Edition,
                    Parent = styleDefinition.ParentStyle.Match(cs => cs.Value, () => string.Empty),
                    IsBuiltInStyle = styleDefinition.IsBuiltInStyle,
                    Items = ToStyleItems(styleDefinition.Rules)
                        .Concat(styleDefinition.GlobalSettings.Bind(x => StyleGlobalSettingsConverter.ToStyleItem(x)))
                        .Concat(styleDefinition.CustomChecks.Bind(x => StyleCustomCheckConverter.ToStyleItem(x)))
                        .OrderBy(x => x.UniqueId).ToList()
                };
                return style;
            }
            catch (Exception)
            {
                return LanguageExt.Prelude.None;
            }
        }

        /// <summary>
        /// Folds every check's items into one list, starting from an empty list.
        /// </summary>
        public static IEnumerable<StyleItem> ToStyleItems(this Map<CheckId, StyleRules> rules)
            => rules.Fold(default(Lst<StyleItem>), (x, y) => x.AddRange(ToStyleItems(y.Item2, y.Item1)));

        /// <summary>
        /// Yields no items when checkId has no entry in the map.
        /// </summary>
        public static IEnumerable<StyleItem> ToStyleItems(this Map<CheckId, StyleRules> rules, CheckId checkId) =>
            rules.Find(x => x.Item1 == checkId).Match(
                x => x.Item2.ToStyleItems(checkId),
                () => Lst<StyleItem>.Empty);
        
        /// <summary>
        /// Items come out in a fixed order: choices, options, custom options, then fine tunings.
        /// Entries that convert to None are dropped by Somes.
        /// </summary>
        public static IEnumerable<StyleItem> ToStyleItems(this StyleRules rules, CheckId checkId)
        {
            var styleItems = Lst<Option<StyleItem>>.Empty;
            styleItems = styleItems.AddRange(rules.Choices.FlattenValues().Map(x => x.ToStyleItem(checkId)));
            styleItems = styleItems.AddRange(rules.Options.Map(x => x.ToStyleItem(checkId)));
            styleItems = styleItems.AddRange(rules.CustomOptions.Map(x => x.ToStyleItem(checkId)));
            return styleItems.AddRange(rules.FineTuning.Map(x => x.ToStyleItem(checkId))).Somes();
        }

        /// <summary>
        /// Global settings are excluded. A TestNumber of zero or more is used as the check id
        /// directly. A negative one is looked up by TestName, and an unknown name falls back to id
        /// 0. For example, items with TestNumber -1 and unmatched names all share group 0.
        /// </summary>
        public static Map<CheckId, StyleRules> ToStyleRulesByCheck(this IEnumerable<StyleItem> styleItems) =>
            styleItems.Filter(x => !StyleGlobalSettingsConverter.IsStyleGlobalSetting(x))
                .GroupBy(x =>
                    x.TestNumber >= 0
                    ? CheckId.New(x.TestNumber)
                    : CheckTypes.All.Find(y => y.Name.Value == x.TestName).Match(
                        cs => cs.Id,
                        () => CheckId.New(0)))
                .Map(x => x.ToStyleRules())
                .ToMap();

        public static (CheckId, StyleRules) ToStyleRules(this IGrouping<CheckId, StyleItem> styleItemsGroup)
        {
            // A group key that matches no known check type is stored under its own key, so
            // unknown groups stay apart.
            var checkId = CheckTypes.All.Find(x => x.Id == styleItemsGroup.Key).Match(
                x => x.Id,
                () => styleItemsGroup.Key);
            return (checkId, styleItemsGroup.AsEnumerable().ToStyleRules(checkId));
        }

        /// <summary>
        /// The items are copied to a new list for each of the four converters, so the source
        /// sequence is enumerated four times.
        /// </summary>
        public static StyleRules ToStyleRules(this IEnumerable<StyleItem> styleItems, CheckId checkId) =>
            new StyleRules(
                styleItems.ToList().ToStyleChoices(checkId),
                styleItems.ToList().ToStyleOptions(checkId),
                    styleItems.ToList().ToStyleCustomOptions(checkId),
                    styleItems.ToList().ToStyleFineTunings(checkId));
    }
}
