/*
 * Converts rows of a CSV style sheet into grouped style choices for one check, and turns one
 * grouped choice back into a CSV row. Reading keeps only rule rows that carry a term and belong to
 * the requested check, groups them by trimmed group name, and builds each group's choices into a
 * map keyed by group. Writing looks up the check type by id and yields no row when the id is
 * unknown. Both public methods trace entry and exit with start and end timestamps, and on an
 * exception they trace the error and rethrow it.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Helpers.GuidHelper;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class StyleChoiceCsvConverter
    {

        /// <summary>
        /// Shared by both public methods for their enter and leave traces.
        /// </summary>
        private static LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(StyleChoiceCsvConverter));

        /// <summary>
        /// Convert a collection of CSV style items into a collection of style choice groups, filtered by the check id.
        /// </summary>
        public static Map<StyleChoiceGroup, Lst<StyleChoice>> ToStyleChoices(this IEnumerable<CsvStyleItemDto> styleItems, CheckId checkId)
        {
            log.TraceEnter(nameof(ToStyleChoices), null, new[] { nameof(styleItems), nameof(checkId) }, new object[] { styleItems, checkId });
            var startTimestamp = Stopwatch.GetTimestamp();
            Map<StyleChoiceGroup, Lst<StyleChoice>> result;
            try
            {
                result =
                    styleItems
                    .Filter(IsValidStyleChoice)
                    .Filter(dto => IsMatchingCheckId(dto, checkId))
                    .GroupBy(x => x.ChoiceGroupName?.Trim())
                    .Bind(group => ToStyleChoices(LanguageExt.Map<StyleChoiceGroup, Lst<StyleChoice>>.Empty, group))
                    .ToMap();
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(ToStyleChoices), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "Error" }, new object[] { ex });
                // A bare rethrow keeps the original stack trace after the error has been traced.
                throw;
            }

            // A null label marks a normal return, in contrast to the "Error" label used on
            // failure.
            log.TraceLeave(nameof(ToStyleChoices), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        private static bool IsMatchingCheckId(CsvStyleItemDto dto, CheckId checkId)
            => CheckTypes.GetByDisplayName(dto.CheckType).IfNone(CheckType.Empty).Id == checkId;

        private static bool IsValidStyleChoice(CsvStyleItemDto dto)
            => dto.StyleRuleType == StyleRuleType.Rule && (!string.IsNullOrWhiteSpace(dto.SearchFor) || !string.IsNullOrWhiteSpace(dto.ReplaceWith) || !string.IsNullOrWhiteSpace(dto.ExcludeTerm));

        /// <summary>
        /// Builds the choices of one group, then stores them under the group key, appending them to
        /// the existing list when the key is already present.
        /// </summary>
        private static Map<StyleChoiceGroup, Lst<StyleChoice>> ToStyleChoices(Map<StyleChoiceGroup, Lst<StyleChoice>> state, IGrouping<string, CsvStyleItemDto> groupedDtos)
        {
            var styleChoices = groupedDtos.AsEnumerable().Map(dto =>
            {
                // For an ignored row, the single exclude term becomes the only search term.
                // Otherwise SearchFor is split at '|', so "colour|color" gives two search terms.
                var rules = CsvStyleDtoExtensions.Ignore(dto) ? List(SearchTerm.New(dto.ExcludeTerm)) : TorvoTor.PerfectIt.Core.Helpers.StringExtensions.SplitTerms(dto.SearchFor, '|').Map(x => SearchTerm.New(x));

                // Missing case flags default to false. The hidden flag is the inverse of
                // ShowInEditor, and a missing ShowInEditor counts as shown. An unparsable UniqueId
                // throws InvalidOperationException, which the public method traces and rethrows.
                return StyleChoice.New(rules,
                    TorvoTor.PerfectIt.Core.Helpers.StringExtensions.SplitTerms(dto.ReplaceWith, '|').Map(x => ReplaceTerm.New(x)),
                    StyleInstructions.New(dto.WordComment),
                    dto.CaseSensitiveFind ?? false,
                    dto.CaseSensitiveReplace ?? false,
                    CsvStyleDtoExtensions.GetExceptTerms(dto),
                    CsvStyleDtoExtensions.Ignore(dto),
                    StyleAnnotations.New(dto.Notes),
                    !(dto.ShowInEditor ?? true),
                    DetailedExplanation.New(dto.DetailedExplanation),
                    Parse(dto.UniqueId)
                        .Map(StyleUniqueId.New)
                        .IfNone(() => throw new InvalidOperationException($"Could not parse {nameof(dto.UniqueId)}: {dto}")));
            }).Apply(choices => new Lst<StyleChoice>(choices));

            var name = StyleChoiceGroupName.New(groupedDtos.Key);
            // An empty group name gets an empty description. Otherwise the first non-empty
            // description among the rows is used, so rows with "", null and "Spelling" give
            // "Spelling".
            var description = name == StyleChoiceGroupName.Empty ? StyleChoiceGroupDescription.Empty :
                StyleChoiceGroupDescription.New(groupedDtos.GroupBy(g => g.ChoiceGroupDescription).FirstOrDefault(g => !string.IsNullOrEmpty(g.Key))?.Key);

            var key = StyleChoiceGroup.New(name, description);
            return state.AddOrUpdate(key,
                old => old.AddRange(styleChoices),
                () => styleChoices);
        }

        /// <summary>
        /// Convert a StyleChoice to a CSV style item.
        /// </summary>
        public static Option<CsvStyleItemDto> ToCsvStyleItem(this (StyleChoiceGroup ChoiceGroup, StyleChoice Choice) groupChoice, CheckId checkId)
        {
            log.TraceEnter(nameof(ToCsvStyleItem), null, new[] { nameof(groupChoice), nameof(checkId) }, new object[] { groupChoice, checkId });
            var startTimestamp = Stopwatch.GetTimestamp();
            Option<CsvStyleItemDto> output;
            try
            {
                // An unknown id gives None, and mapping over it leaves the output as None, so no
                // row is produced.
                var checkType = CheckTypes.GetById(checkId);
                // Mirrors the reading path: an ignored choice writes its terms to ExcludeTerm and
                // leaves SearchFor empty. Terms are joined with '|', matching the split used on
                // reading. A null group writes an empty name and description.
                output = checkType.Map(type =>
                       new CsvStyleItemDto
                       {
                           UniqueId = groupChoice.Choice.UniqueId.Value.ToString(),
                           StyleRuleType = StyleRuleType.Rule,
                           CheckType = type.DisplayName.Value,
                           StyleOption = string.Empty,
                           StylePreference = "Use this choice",
                           AlternativeStyleOption = string.Empty,
                           ExcludeTerm = groupChoice.Choice.Ignore ? string.Join("|", groupChoice.Choice.SearchTerms) : string.Empty,
                           SearchFor = groupChoice.Choice.Ignore ? string.Empty : string.Join("|", groupChoice.Choice.SearchTerms),
                           CaseSensitiveFind = groupChoice.Choice.CaseSensitiveFind,
                           CaseSensitiveReplace = groupChoice.Choice.CaseSensitiveReplace,
                           ReplaceWith = string.Join("|", groupChoice.Choice.ReplaceTerms),
                           ShowInEditor = !groupChoice.Choice.Hidden,
                           Notes = groupChoice.Choice.Annotations.Value,
                           WordComment = groupChoice.Choice.Instructions.Value,
                           ChoiceGroupName = groupChoice.ChoiceGroup == null ? string.Empty : groupChoice.ChoiceGroup.Name.Value,
                           ChoiceGroupDescription = groupChoice.ChoiceGroup == null ? string.Empty : groupChoice.ChoiceGroup.Description.Value,
                           ExceptFor = groupChoice.Choice.ExceptTerms.ExceptFor.Flatten(),
                           ExceptAfter = groupChoice.Choice.ExceptTerms.ExceptAfter.Flatten(),
                           ExceptBefore = groupChoice.Choice.ExceptTerms.ExceptBefore.Flatten(),
                           DetailedExplanation = groupChoice.Choice.DetailedExplanation.DecodedValue
                       });
            }
            catch (Exception ex)
            {
                log.TraceLeave(nameof(ToCsvStyleItem), null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "Error" }, new object[] { ex });
                throw;
            }

            // The traced output is the Option itself, so a missing check type shows up as None.
            log.TraceLeave(nameof(ToCsvStyleItem), null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { output });
            return output;
        }
    }
}
