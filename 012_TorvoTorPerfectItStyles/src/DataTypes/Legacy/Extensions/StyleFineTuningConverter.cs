/*
 * Converts between legacy StyleItem records in the "spelling" section and StyleFineTuning values.
 * IsStyleFineTuning selects the items, ToStyleFineTuning builds each one, and ToStyleFineTunings
 * runs both over a list. ToStyleItem converts back and writes that section, so IsStyleFineTuning
 * selects the produced item again.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleFineTuningConverter
    {
        /// <summary>
        /// Items that fail the filter or convert to None are dropped, so the list can be shorter
        /// than the input.
        /// </summary>
        public static Lst<StyleFineTuning>
            ToStyleFineTunings(this IEnumerable<StyleItem> styleItems, CheckId checkId) =>
            toList(styleItems.Filter(IsStyleFineTuning)
                .Bind(styleItem => ToStyleFineTuning(styleItem, checkId)));

        public static bool IsStyleFineTuning(this StyleItem styleItem)
        {
            // Lowercasing makes the check case-insensitive; a null item or null section yields
            // null, which does not equal "spelling", so the result is false.
            return styleItem?.SectionToDisplay?.ToLower() == "spelling";
        }

        public static Option<StyleFineTuning> ToStyleFineTuning(StyleItem styleItem, CheckId checkId)
        {
            if (styleItem is StyleItem item)
            {
                // The check type is looked up only to confirm the id exists, so an unknown id
                // gives None; the explanation is always empty.
                return CheckTypes.GetById(checkId)
                    .Map(x => StyleFineTuning.New(
                        StyleFineTuningKey.New(item.StyleRuleDescription),
                        StyleFineTuningValue.New(item.StyleRulePreferenceName),
                        StyleInstructions.New(item.WordComment),
                        StyleAnnotations.New(item.ReportDescription),
                        item.Hidden,
                        DetailedExplanation.Empty,
                        StyleUniqueId.New(GuidHelper.Parse(item.UniqueId))));
            }

            return Option<StyleFineTuning>.None;
        }

        /// <summary>
        /// An unknown check id gives None, and a unique id with no legacy value becomes 0; no
        /// preference id is set on the item.
        /// </summary>
        public static Option<StyleItem> ToStyleItem(this StyleFineTuning fineTuning, CheckId checkId) =>
            CheckTypes.GetById(checkId)
                .Map(x => new StyleItem
                {
                    UniqueId = GuidHelper.ToLegacyValue(fineTuning.UniqueId.Value).IfNone(0),
                    TestName = x.DisplayName.Value,
                    TestNumber = (int) x.Id,
                    StyleRuleDescription = fineTuning.Key.Value,
                    StyleRulePreferenceName = fineTuning.Value.Value,
                    WordComment = fineTuning.Instructions.Value,
                    SectionToDisplay = "spelling",
                    ReportDescription = fineTuning.Annotations.Value,
                    Hidden = fineTuning.Hidden
                });
    }
}
