/*
 * Converts styles in both directions between the legacy Style, a flat list of StyleItems, and
 * StyleDefinition, which groups rules by CheckId and keeps global settings and custom checks
 * apart. ToStyleDefinition sorts the items by DisplayOrder, pulls out the custom checks, and
 * appends their check types to the shared static CheckTypes.CustomChecks. It then groups the items
 * into per-check StyleRules. ToStyle goes the other way: it flattens rules, global settings and
 * custom checks back into one list sorted by DisplayOrder. Both directions return None on null
 * input or on any exception.
 */
namespace TorvoTor.PerfectIt.Core.Styles.DataTypes.Legacy.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using TorvoTor.PerfectIt.Core.Checks.Configuration;
    using TorvoTor.PerfectIt.DataTypes.Checks;
    using TorvoTor.PerfectIt.DataTypes.Styles;
    using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
    using LanguageExt;

    public static class StyleConverter
    {
        public static Option<StyleDefinition> ToStyleDefinition(this Style style)
        {
            if (style == null)
            {
                return Prelude.None;
            }

            try
            {
                // Sorting first means custom checks and each check's rules are built in legacy
                // display order.
                var styleItems = style.Items.OrderBy(styleItem => styleItem.DisplayOrder).ToList();
                var styleCustomChecks = styleItems.ToStyleCustomChecks();
                // Custom checks whose parent check is unknown give None and are dropped by Somes,
                // and null or Empty check types are filtered out before registration.
                var newExtraCheckTypes = styleCustomChecks.Map(StyleCustomCheckConverter.ToCheckType)
                    .Somes().Filter(checkType => checkType != null && checkType != CheckType.Empty);

                // This writes to process-wide static state. The registration happens only after
                // the custom checks above were numbered against the list as it stood before this
                // call.
                CheckTypes.CustomChecks = CheckTypes.CustomChecks.AddRange(newExtraCheckTypes);

                // An empty or null Parent string maps to no parent checksum. Description, branding
                // and powered-by images start empty, because the legacy Style carries none of
                // them.
                return new StyleDefinition(new StyleId(style.Name, style.Version),
                    string.IsNullOrEmpty(style.Parent) ? Option<StyleChecksum>.None : StyleChecksum.New(style.Parent),
                    Option<StyleId>.None,
                    StyleDescription.Empty,
                    styleItems.ToStyleRulesByCheck(),
                    styleItems.ToStyleGlobalSettings(),
                    styleCustomChecks, 
                    style.IsBuiltInStyle, 
                    BrandingImage.Empty,
                    PoweredByImage.Empty,
                    false);
            }
            catch (Exception)
            {
                // Any failure, whether sorting, converting or a constructor, collapses to None, so
                // callers cannot tell which step failed.
                return Prelude.None;
            }
        }

        public static Option<Style> ToStyle(this StyleDefinition styleDefinition)
        {
            if (styleDefinition == null)
            {
                return Prelude.None;
            }

            try
            {
                // Parent is the reverse of the mapping in ToStyleDefinition: a missing checksum
                // becomes an empty string.
                var style = new Style
                {
                    Name = styleDefinition.Id.Name,
                    Version = styleDefinition.Id.Edition,
                    Parent = styleDefinition.ParentStyle.Match(checksum => checksum.ToString(), () => string.Empty),
                    IsBuiltInStyle = styleDefinition.IsBuiltInStyle,
                    Items = styleDefinition.Rules.ToStyleItems()
                        .Concat(styleDefinition.GlobalSettings.Bind(StyleGlobalSettingsConverter.ToStyleItems))
                        .Concat(styleDefinition.CustomChecks.Bind(customCheck => StyleCustomCheckConverter.ToStyleItem(customCheck).AsEnumerable()))
                        .OrderBy(styleItem => styleItem.DisplayOrder).ToList()
                };

                return style;
            }
            catch (Exception)
            {
                return Prelude.None;
            }
        }

        public static IEnumerable<StyleItem> ToStyleItems(this Map<CheckId, StyleRules> rules)
        {
            // Folds over the map in key order, appending each check's items to an immutable list.
            return rules.Fold(new Lst<StyleItem>(),
                (Lst<StyleItem> appendedStyleItems, (CheckId checkId, StyleRules styleRules) checkRules) =>
                    appendedStyleItems.AddRange(checkRules.styleRules.ToStyleItems(checkRules.checkId)));
        }

        public static IEnumerable<StyleItem> ToStyleItems(this Map<CheckId, StyleRules> rules, CheckId checkId)
        {
            // A check with no entry in the map yields an empty sequence instead of failing.
            return rules.Find(r => r.Item1 == checkId).Match(r => r.Item2.ToStyleItems(checkId), () => Enumerable.Empty<StyleItem>());
        }

        public static IEnumerable<StyleItem> ToStyleItems(this StyleRules rules, CheckId checkId)
        {
            // The old style format doesn't distinguish between the types of style rules. All style rules
            // like Choices, Options, FineTuning are part of the single list of StyleItems per CheckId.
            // It's simpler to simply convert each style rule to a styleItem.
            return new Lst<Option<StyleItem>>()
                .AddRange(rules.Choices.Map(choice => choice.ToStyleItem(checkId)))
                .AddRange(rules.Options.Map(option => option.ToStyleItem(checkId)))
                .AddRange(rules.CustomOptions.Map(customOption => customOption.ToStyleItem(checkId)))
                .AddRange(rules.FineTuning.Map(fineTuning => fineTuning.ToStyleItem(checkId)))
                .Somes();
        }

        public static Map<CheckId, StyleRules> ToStyleRulesByCheck(this IEnumerable<StyleItem> styleItems)
        {
            // Items whose test number resolves to no known check type all land together in the
            // CheckId.Empty group.
            return styleItems.GroupBy(ConvertCheckIdFromStyleItem)
                .Map(ToStyleRules).ToMap();
        }

        private static CheckId ConvertCheckIdFromStyleItem(StyleItem styleItem)
        {
            // Negative test numbers are matched only through a check type's StyleItemTestId
            // aliases. Non-negative ones also match a check whose CheckId equals the number; for
            // example, 12 matches CheckId 12 or any check listing 12 as an alias.
            if (styleItem.TestNumber < 0)
            {
                var checkType = CheckTypes.All.Find(c => c.StyleItemTestId.Contains(styleItem.TestNumber));
                return checkType.Match(ct => ct.CheckId, () => CheckId.Empty);
            }
            return CheckTypes.All.Find(ct => ct.CheckId == CheckId.New(styleItem.TestNumber) || ct.StyleItemTestId.Contains(styleItem.TestNumber))
                .Match(ct => ct.CheckId, () => CheckId.Empty);
        }

        public static (CheckId checkId, StyleRules styleRules) ToStyleRules(this IGrouping<CheckId, StyleItem> styleItemsGroup)
        {
            // The group key is resolved again with the same id-or-alias rule, falling back to
            // CheckId.Empty when nothing matches.
            var checkId = CheckTypes.All.Find(ct => ct.CheckId == styleItemsGroup.Key || ct.StyleItemTestId.Contains((int)styleItemsGroup.Key))
                .Match(ct => ct.CheckId, () => CheckId.Empty);
            return (checkId, styleItemsGroup.AsEnumerable().ToStyleRules(checkId));
        }

        public static StyleRules ToStyleRules(this IEnumerable<StyleItem> styleItems, CheckId checkId)
        {
            // Materialised once because each of the four converters below enumerates the items.
            var styleItemList = styleItems.ToList();

            return new StyleRules(
                styleItemList.ToStyleChoices(checkId), 
                styleItemList.ToStyleOptions(checkId), 
                styleItemList.ToStyleCustomOptions(checkId),
                styleItemList.ToStyleFineTunings(checkId));
        }
    }
}
