/*
 * Converts CSV style rows to custom check records, converts them back, and builds a check type for
 * a custom check. Rows pass IsStyleCustomCheck first and are then mapped by ToStyleCustomCheck.
 * Each direction looks up a check type, by display name when reading and by parent id when
 * writing. A failed lookup yields None, which drops that item instead of raising an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;
using static TorvoTor.PerfectIt.Core.DataTypes.Styles.StyleRuleType;
using StyleCustomCheck = TorvoTor.PerfectIt.DataTypes.Styles.StyleCustomCheck;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class StyleCustomChecksCsvConverter
    {
        public static Lst<StyleCustomCheck> ToStyleCustomChecks(this IEnumerable<CsvStyleItemDto> styleItems)
        {
            // Bind flattens the Option results, so rows with an unknown check type disappear from
            // the list. Parse failures in the GUID fields still throw.
            return styleItems.Filter(IsStyleCustomCheck).Bind(styleItem => ToStyleCustomCheck(styleItem)).Freeze();
        }

        public static bool IsStyleCustomCheck(CsvStyleItemDto styleItem)
        {
            // StyleOption carries the check's GUID and AlternativeStyleOption carries its name.
            // Rejecting blank values here keeps Guid.Parse from seeing empty text, but it does not
            // catch malformed text.
            return styleItem != null && styleItem.StyleRuleType == CustomCheckSelector && !string.IsNullOrWhiteSpace(styleItem.AlternativeStyleOption) && !string.IsNullOrWhiteSpace(styleItem.StyleOption);
        }

        public static Option<StyleCustomCheck> ToStyleCustomCheck(CsvStyleItemDto styleItem)
        {
            if (styleItem != null)
            {
                Option<CheckType> checkType = CheckTypes.GetByDisplayName(styleItem.CheckType);

                // Hidden is the inverse of ShowInEditor, and a null value counts as shown, so
                // Hidden is false. A bad unique id throws instead of returning None, but only
                // after the check type has been found.
                return checkType.Map(type => StyleCustomCheck.New(
                    Guid.Parse(styleItem.StyleOption),
                    CheckName.New(styleItem.AlternativeStyleOption),
                    CustomCheckDescription.New(styleItem.WordComment),
                    type.Id,
                    StyleAnnotations.New(styleItem.Notes),
                    !(styleItem.ShowInEditor ?? true),
                    GuidHelper.Parse(styleItem.UniqueId).Map(StyleUniqueId.New).IfNone(() => throw new InvalidOperationException($"'{styleItem}' has invalid Unique Id")))
                );
            }

            // A null row gives None rather than throwing.
            return None;
        }

        public static Option<CsvStyleItemDto> ToCsvStyleItem(this StyleCustomCheck customCheck)
        {
            Option<CheckId> parentId = customCheck.ParentCheck;
            // A check with no parent is looked up under id 0. If no type has that id, the result
            // is None and the check is not exported.
            Option<CheckType> checkType = CheckTypes.GetById(parentId.IfNone(CheckId.New(0)));

            // Columns that custom checks do not use are written as empty strings. ShowInEditor is
            // the inverse of Hidden, which matches the reading side, so a round trip keeps the
            // flag.
            return checkType.Map(type => new CsvStyleItemDto
            {
                UniqueId = customCheck.UniqueId.Value.ToString(),
                CheckType = type.DisplayName.Value,
                StyleRuleType = CustomCheckSelector,
                StyleOption = customCheck.CheckId.ToString(),
                StylePreference = Styling.Custom.General.FormatAsWarning,
                AlternativeStyleOption = customCheck.Name.Value,
                SearchFor = string.Empty,
                ReplaceWith = string.Empty,
                ExcludeTerm = string.Empty,
                WordComment = customCheck.Description.Value,
                ExceptFor = string.Empty,
                ExceptAfter = string.Empty,
                ExceptBefore = string.Empty,
                ChoiceGroupName = string.Empty,
                ChoiceGroupDescription = string.Empty,
                Notes = customCheck.Annotations.Value,
                ShowInEditor = !customCheck.Hidden
            });
        }

        public static Option<CheckType> ToCheckType(StyleCustomCheck customCheck)
        {
            Option<CheckId> checkId = customCheck.ParentCheck;

            // This uses the same id-0 fallback as ToCsvStyleItem, so both return None for the same
            // checks.
            Option<CheckType> checkType = CheckTypes.GetById(checkId.IfNone(CheckId.New(0)));

            // The custom check supplies the new type's id, name, display name and description. The
            // parent's id goes in as the second argument, and every other field is copied from the
            // parent type.
            return checkType.Map(type => new CheckType(
                CheckId.New(customCheck.CheckId),
                type.Id,
                type.Order,
                customCheck.Name,
                CheckDisplayName.New(customCheck.Name.Value),
                customCheck.Description.Value,
                type.StyleIndex,
                type.Description,
                type.Category,
                type.SelectorDescription,
                type.WorkingAreaTitle,
                type.WorkingAreaTitleBespoke,
                type.WorkingAreaDescription,
                type.WorkingAreaDescriptionBespoke,
                type.NoErrorsMessage,
                type.StyleTip,
                type.Options,
                type.IncludeCheckPreferences,
                type.BasedOnParagraph,
                type.GenerateStyleSettings,
                type.GenerateStyleFindReplace,
                type.TrimSearchStrings
            ));
        }
    }
}
