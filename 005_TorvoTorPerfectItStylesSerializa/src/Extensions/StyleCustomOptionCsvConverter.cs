/*
 * Converts between CSV style rows and custom-option style rules for one check, in both directions.
 * Reading keeps only the rows that IsStyleCustomOption accepts, converts each through
 * ToStyleCustomOption, drops rows that yield None and freezes the rest into an immutable list.
 * Writing finds the check preference whose key equals the option's value and fills a row from it.
 * Both directions resolve the check type from the CheckId and search the preferences that
 * StyleCustomOptionHelpers.GetCheckPreferences returns for it.
 */
using System;
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public  static class StyleCustomOptionCsvConverter
    {
        public static Lst<StyleCustomOption> ToStyleCustomOptions(this IEnumerable<CsvStyleItemDto> styleItems, CheckId checkId)
        {
            // The filter reads the row's own CheckType text, but conversion uses the checkId
            // argument; Bind discards any row whose preference lookup fails.
            return styleItems
                .Filter(IsStyleCustomOption)
                .Bind(styleItem => ToStyleCustomOption(styleItem, checkId))
                .Freeze();
        }

        public static bool IsStyleCustomOption(CsvStyleItemDto styleItem)
        {
            if (styleItem == null)
                return false;
            
            if (styleItem.StyleRuleType != StyleRuleType.CustomOption)
                return false;

            // A display name that matches no known check type gives None, which the Match below
            // turns into false.
            var hasCheckType = CheckTypes.GetByDisplayName(styleItem.CheckType);
            // Only Italics, Superscript and CompoundWords qualify, and then only when at least one
            // of the two option columns holds non-whitespace text.
            return hasCheckType.Match(
                checkType => checkType == CheckTypes.Italics ||
                             checkType == CheckTypes.Superscript ||
                             checkType == CheckTypes.CompoundWords,
                () => false)
                ? !string.IsNullOrWhiteSpace(styleItem.AlternativeStyleOption)
                  || !string.IsNullOrWhiteSpace(styleItem.StyleOption)
                : false;
        }

        public static Option<StyleCustomOption> ToStyleCustomOption(CsvStyleItemDto styleItem, CheckId checkId)
        {
            if (styleItem != null)
            {
                var checkType = CheckTypes.GetById(checkId);
                // StylePreference text that is empty or not an integer parses as key 0, so "abc"
                // looks for the preference with key 0; if none has that key, the result is None.
                var checkPreferences = checkType.Bind(ct => StyleCustomOptionHelpers.GetCheckPreferences(ct).Find(cp => cp.Value.Key == CheckPreferenceTypeKey.New(Prelude.parseInt(styleItem.StylePreference).IfNone(0))));
                // With a null ShowInEditor the negation is null and the option is not hidden. An
                // unparsable UniqueId throws rather than skipping the row, but only once a
                // preference has matched.
                var option = checkPreferences.Map(checkPreference => StyleCustomOption.New(
                    StyleCustomOptionKey.New(styleItem.StyleOption),
                    checkPreference.Value.Key,
                    styleItem.GetExceptTerms(),
                    StyleInstructions.New(styleItem.WordComment),
                    StyleAnnotations.New(styleItem.Notes),
                    !styleItem.ShowInEditor ?? false,
                    DetailedExplanation.New(styleItem.DetailedExplanation),
                    GuidHelper.Parse(styleItem.UniqueId).Map(StyleUniqueId.New)
                             .IfNone(() => throw new InvalidOperationException($"The item {styleItem} contains an invalid unique id")
                    )));
                return option;
            }

            return Option<StyleCustomOption>.None;
        }
        public static Option<CsvStyleItemDto> ToCsvStyleItem(this StyleCustomOption option, CheckId checkId)
        {
            var checkType = CheckTypes.GetById(checkId);
            // The tuple keeps the check type beside the matched preference, because the row needs
            // the check type's display name.
            var checkPreferences = checkType.Bind(ct => StyleCustomOptionHelpers.GetCheckPreferences(ct).Find(cp => cp.Value.Key == option.Value).Map(cp => (ct, cp)));
            // If no preference matches, the result is None. Search, replace and choice-group
            // columns are blanked, and each except-term list is flattened into one string.
            var item = checkPreferences.Map(checkPreference => new CsvStyleItemDto()
            {
                UniqueId = option.UniqueId.Value.ToString(),
                StyleRuleType = StyleRuleType.CustomOption,
                CheckType = checkPreference.Item1.DisplayName.Value,
                StyleOption = option.Key.Value,
                StylePreference = checkPreference.Item2.Value.Key.ToString(),
                AlternativeStyleOption = checkPreference.Item2.Value.Value,
                ExcludeTerm = string.Empty,
                SearchFor = string.Empty,
                CaseSensitiveFind = false,
                CaseSensitiveReplace = false,
                ReplaceWith = string.Empty,
                ShowInEditor = !option.Hidden,
                Notes = option.Annotations.Value,
                WordComment = option.Instructions.Value,
                ExceptFor = option.ExceptTerms.ExceptFor.Flatten(),
                ExceptAfter = option.ExceptTerms.ExceptAfter.Flatten(),
                ExceptBefore = option.ExceptTerms.ExceptBefore.Flatten(),
                ChoiceGroupName = string.Empty,
                ChoiceGroupDescription = string.Empty,
                DetailedExplanation = option.DetailedExplanation.DecodedValue
            });
            return item;
        }
    }
}
