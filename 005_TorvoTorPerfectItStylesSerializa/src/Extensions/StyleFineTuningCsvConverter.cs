using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class StyleFineTuningCsvConverter
    {
        /// <summary>
        /// Keeps only rows marked FineTunings and converts each against the one checkId. Rows that
        /// yield None are dropped silently, so an unknown checkId gives an empty list. Any
        /// exception from a row's UniqueId propagates to the caller.
        /// </summary>
        public static Lst<StyleFineTuning> ToStyleFineTunings(this IEnumerable<CsvStyleItemDto> styleItems, CheckId checkId)
        {
            return styleItems
                .Filter(IsStyleFineTuning)
                .Bind(styleItem => ToStyleFineTuning(styleItem, checkId))
                .Freeze();
        }

        /// <summary>
        /// Null rows count as not fine-tunings, so they are filtered out before conversion.
        /// </summary>
        public static bool IsStyleFineTuning(CsvStyleItemDto styleItem)
        {
            return styleItem?.StyleRuleType == StyleRuleType.FineTunings;
        }

        /// <summary>
        /// Returns None for a null row or an unknown checkId. A missing or unparsable UniqueId is
        /// not None: it throws InvalidOperationException, so a single bad row aborts the whole
        /// conversion rather than being skipped.
        /// </summary>
        public static Option<StyleFineTuning> ToStyleFineTuning(CsvStyleItemDto styleItem, CheckId checkId)
        => (styleItem != null)
            ? (from ct in CheckTypes.GetById(checkId)
                let key = NewType<StyleFineTuningKey, string>.New(styleItem.StyleOption)
                let alternative = NewType<StyleFineTuningValue, string>.New(styleItem.AlternativeStyleOption)
                let instructions = NewType<StyleInstructions, string>.New(styleItem.WordComment)
                let annotations = NewType<StyleAnnotations, string>.New(styleItem.Notes)
                let hidden = styleItem.ShowInEditor == false
                let detailed = NewType<DetailedExplanation, string>.New(styleItem.DetailedExplanation)
                let uniqueIdGuid = GuidHelper.Parse(styleItem.UniqueId)
                let uniqueId = uniqueIdGuid.Map(StyleUniqueId.New)
                let ft = StyleFineTuning.New(key, alternative, instructions, annotations, hidden, detailed, uniqueId.IfNone(() => throw new InvalidOperationException($"The StyleFineTuning {styleItem} does not specify a valid value for UniqueId. This is not a valid StyleFineTuning dataset")))
                select ft)
            : Option<StyleFineTuning>.None;

        /// <summary>
        /// Writes one fine-tuning back as a row. Returns None when checkId is not a known check
        /// type, the same rule the reverse direction applies. Search, replace, exclusion and
        /// choice-group columns are written blank, and the case flags false, since a fine-tuning
        /// row carries only its key, alternative, text and visibility.
        /// </summary>
        public static Option<CsvStyleItemDto> ToCsvStyleItem(this StyleFineTuning fineTuning, CheckId checkId)
        => from ct in CheckTypes.GetById(checkId)
        let csvStyleItemDto = new CsvStyleItemDto
        {
            UniqueId = fineTuning.UniqueId.Value.ToString(),
            StyleRuleType = StyleRuleType.FineTunings,
            CheckType = ct.DisplayName.Value,
            StyleOption = fineTuning.Key.Value,
            StylePreference = StylePreference.ConsiderThis.DisplayName,
            AlternativeStyleOption = fineTuning.Value.Value,
            ExcludeTerm = string.Empty, // We create either CsvStyleItemDto for a numerical table style or a csvOption filled with this only, so these must be blank and are ignored if they aren't
            SearchFor = string.Empty,
            CaseSensitiveFind = false, // these are filled for persistence format fidelity
            CaseSensitiveReplace = false, // these are filled for persistence format fidelity
            ReplaceWith = string.Empty, // I cannot conceive of a context in which you would want to replace exclusively
            ShowInEditor = !fineTuning.Hidden,
            Notes = fineTuning.Annotations.Value,
            WordComment = fineTuning.Instructions.Value,
            ExceptFor = string.Empty, // not adding an exclusion to the style.
            ExceptAfter = string.Empty,// not adding an exclusion to the style.
            ExceptBefore = string.Empty,// not adding an exclusion to the style.
            ChoiceGroupName = string.Empty, // If not a choice group, these are blank
            ChoiceGroupDescription = string.Empty,// If not a choice group, these are blank
            DetailedExplanation = fineTuning.DetailedExplanation.DecodedValue
        }
        select csvStyleItemDto;
    }
}
