/*
 * Translates between legacy StyleItem records and StyleCustomCheck values, in both directions. A
 * legacy item counts as a custom check only when its section and text fields pass
 * IsStyleCustomCheck. It then becomes a custom check only if its TestNumber resolves to a known
 * check type in CheckTypes. Going back, the custom check is first expanded into a full CheckType
 * based on its parent check, and that result feeds the legacy fields. If the parent check cannot
 * be found, the item is dropped silently in either direction.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Legacy.Extensions
{
    public static class StyleCustomCheckConverter
    {
        /// <summary>
        /// Bind over each Option drops items whose TestNumber matches no check type, so the result
        /// can be shorter than the filtered input.
        /// </summary>
        public static Lst<StyleCustomCheck> ToStyleCustomChecks(this IEnumerable<StyleItem> styleItems) =>
            new Lst<StyleCustomCheck>(styleItems.Filter(IsStyleCustomCheck).Bind(x => ToStyleCustomCheck(x)));

        /// <summary>
        /// A null item, or one with a null section, yields false because the null-conditional chain
        /// compares null with the section text.
        /// </summary>
        public static bool IsStyleCustomCheck(this StyleItem styleItem) =>
            styleItem?.SectionToDisplay?.ToLowerInvariant() == "structure custom checks"
            && !string.IsNullOrWhiteSpace(styleItem.StyleRulePreferenceName)
            && !string.IsNullOrWhiteSpace(styleItem.StyleRuleDescription);

        /// <summary>
        /// StyleRuleDescription holds the check's GUID, which ToStyleItem writes there, and
        /// Guid.Parse throws when that text is not a GUID. TestNumber is looked up as the parent
        /// check's id.
        /// </summary>
        public static Option<StyleCustomCheck> ToStyleCustomCheck(StyleItem styleItem) =>
            styleItem != null
                ? CheckTypes.GetById(CheckId.New(styleItem.TestNumber))
                    .Map(x =>
                        new StyleCustomCheck(
                            Guid.Parse(styleItem.StyleRuleDescription),
                            CheckName.New(styleItem.StyleRulePreferenceName),
                            CustomCheckDescription.New(styleItem.WordComment),
                            x.Id,
                            StyleAnnotations.New(styleItem.ReportDescription),
                            styleItem.Hidden,
                            StyleUniqueId.New(GuidHelper.Parse(styleItem.UniqueId))))
                : Option<StyleCustomCheck>.None;

        /// <summary>
        /// UniqueId falls back to 0 when no legacy value exists, and StyleRulePreferenceId is
        /// always 0. TestNumber takes the built check type's ParentId, or 0 when it has none.
        /// </summary>
        public static Option<StyleItem> ToStyleItem(this StyleCustomCheck customCheck) =>
            ToCheckType(customCheck)
                .Map(x =>
                    new StyleItem()
                        {
                            UniqueId = GuidHelper.ToLegacyValue(customCheck.UniqueId.Value).IfNone(0),
                            TestName = x.DisplayName.Value,
                            TestNumber = x.ParentId.Match(id => (int)id, () => 0),
                            StyleRuleDescription = customCheck.CheckId.ToString(),
                            StyleRulePreferenceId = 0,
                            StyleRulePreferenceName = customCheck.Name.Value,
                            SectionToDisplay = "structure custom checks",
                            WordComment = customCheck.Description.Value,
                            ReportDescription = customCheck.Annotations.Value,
                            Hidden = customCheck.Hidden,
                        });

        /// <summary>
        /// A custom check without a parent is looked up as id 0, which yields None if no check type
        /// has that id. Name, display name and description come from the custom check, and every
        /// other field is copied from the parent.
        /// </summary>
        public static Option<CheckType> ToCheckType(this StyleCustomCheck customCheck) =>
            CheckTypes.GetById(customCheck.ParentCheck.IfNone(CheckId.New(0)))
                .Map(x => new CheckType(
                    CheckId.New(customCheck.CheckId),
                    x.Id,
                    x.Order,
                    customCheck.Name,
                    CheckDisplayName.New(customCheck.Name.Value),
                    customCheck.Description.Value,
                    x.StyleIndex,
                    x.Description,
                    x.Category,
                    x.SelectorDescription,
                    x.WorkingAreaTitle,
                    x.WorkingAreaTitleBespoke,
                    x.WorkingAreaDescription,
                    x.WorkingAreaDescriptionBespoke,
                    x.NoErrorsMessage,
                    x.StyleTip,
                    x.Options,
                    x.IncludeCheckPreferences,
                    x.BasedOnParagraph,
                    x.GenerateStyleSettings,
                    x.GenerateStyleFindReplace,
                    x.TrimSearchStrings));
    }
}
