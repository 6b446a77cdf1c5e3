/*
 * Static pipeline steps over a CSV style DTO: dropping items PerfectIt cannot check, swapping
 * detailed-explanation keys for lookup text and appending a custom-style toggle item, and
 * rebuilding unique ids. Each public step replaces the DTO's Items list, mutates the same DTO
 * instance and returns it as the Right side of an Either, so the steps can be chained. Every
 * public step is bracketed by trace enter/leave logging with a start timestamp; an exception is
 * logged and rethrown rather than turned into a Failure, so these methods never return Left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Helpers
{
    /// <summary>
    /// A helper class for processing CSV Styles
    /// </summary>
    public static class CsvStyleProcessing
    {
        /// <summary>
        /// One logger shared by every method of this static class.
        /// </summary>
        private static LoggerAdapter LogAdapter = LogManagerAdapter.GetLogger(typeof(CsvStyleProcessing));

        /// <summary>
        /// Keeps only the check items that do not have a PerfectItCannotCheck value.
        /// </summary>
        /// <param name="csvStyleDto">The csv style dto.</param>
        /// <returns>The csv style dto with only the items that can be checked by PerfectIt.</returns>
        public static Either<Failure, CsvStyleDto> FilterPerfectItCannotFindItems(CsvStyleDto csvStyleDto)
        {
            LogAdapter.TraceEnter("FilterPerfectItCannotFindItems", null, new[] { "csvStyleDto" }, new object[] { csvStyleDto });
            // Raw Stopwatch ticks taken at entry; TraceLeave receives them with a second timestamp
            // to measure the call.
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, CsvStyleDto> result;

            try
            {
                // Keeps items whose PerfectItCannotCheck is null or empty, in their original
                // order; for items with "", null and "Yes", the first two stay. The result is a
                // new list assigned back onto the caller's DTO.
                csvStyleDto.Items = csvStyleDto.Items
                    .Filter(e => string.IsNullOrEmpty(e.PerfectItCannotCheck))
                    .ToList();
                // Implicit conversion makes this a Right value.
                result = csvStyleDto;
            }
            catch (Exception exception)
            {
                // Logs the exception under the same method name and start time, then `throw;`
                // rethrows it with its stack intact.
                LogAdapter.TraceLeave(
                    "FilterPerfectItCannotFindItems",
                    null,
                    stopWatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "exception" },
                    new object[] { exception });
                throw;
            }

            LogAdapter.TraceLeave(
                "FilterPerfectItCannotFindItems",
                null,
                stopWatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        /// <summary>
        /// Processes the detailed explanations.
        /// </summary>
        /// <param name="csvStyleDto">The csv style dto.</param>
        /// <param name="lookup">The lookup of detailed explanations.</param>
        /// <param name="style">The style name for the custom style item.</param>
        /// <returns>The csv style dto with detailed explanations looked up.</returns>
        public static Either<Failure, CsvStyleDto> ProcessDetailedExplanations(this CsvStyleDto csvStyleDto, Map<string, string> lookup, string style)
        {
            LogAdapter.TraceEnter(
                "ProcessDetailedExplanations",
                null,
                new[] { "csvStyleDto", "lookup", "style" },
                new object[] { csvStyleDto, lookup, style });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, CsvStyleDto> result;

            try
            {
                // Fold builds a fresh list in input order, passing each item through the lookup;
                // the items themselves are edited in place.
                csvStyleDto.Items = csvStyleDto.Items
                    .Fold(new List<CsvStyleItemDto>(), (list, dto) =>
                    {
                        list.Add(ProcessDetailedExplanation(dto, lookup));
                        return list;
                    });

                // The toggle item is added only for a non-empty style and after the lookup pass,
                // so its explanation is never looked up.
                if (!string.IsNullOrEmpty(style))
                {
                    csvStyleDto.Items.Add(NewUiItem(style));
                }

                result = csvStyleDto;
            }
            catch (Exception exception)
            {
                LogAdapter.TraceLeave(
                    "ProcessDetailedExplanations",
                    null,
                    stopWatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "exception" },
                    new object[] { exception });
                throw;
            }

            LogAdapter.TraceLeave(
                "ProcessDetailedExplanations",
                null,
                stopWatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        /// <summary>
        /// Builds the Toggle item that stands for a custom style; its fields are fixed except
        /// AlternativeStyleOption, which carries the style name.
        /// </summary>
        private static CsvStyleItemDto NewUiItem(string style)
        {
            return new CsvStyleItemDto
            {
                StyleRuleType = StyleRuleType.Toggle, //Hard Code to Toggle for Custom Style Support!
                CheckType = "Global", //Toggle Item must be typed Global only
                StyleOption = "Off",
                AlternativeStyleOption = style,
                UniqueId = "ccf79eee-8e47-4ebb-8584-14866a23c5d2", //Static as all custom style must use this
            };
        }

        /// <summary>
        /// A null or empty explanation is left as is; a key found in the lookup is replaced by its
        /// text; an unknown key stays unchanged. With a lookup of "E1" to "Use serial comma", "E1"
        /// becomes that text and "E2" stays "E2".
        /// </summary>
        private static CsvStyleItemDto ProcessDetailedExplanation(CsvStyleItemDto dto, Map<string, string> lookup)
        {
            if (string.IsNullOrEmpty(dto.DetailedExplanation))
            {
                return dto;
            }

            if (lookup.ContainsKey(dto.DetailedExplanation))
            {
                dto.DetailedExplanation = lookup[dto.DetailedExplanation];
            }

            return dto;
        }

        /// <summary>
        /// Parses the unique ids.
        /// </summary>
        /// <param name="csvStyleDto">The csv style dto.</param>
        /// <returns>The csv style dto with unique ids.</returns>
        public static Either<Failure, CsvStyleDto> ParseUniqueIds(CsvStyleDto csvStyleDto)
        {
            LogAdapter.TraceEnter("ParseUniqueIds", null, new[] { "csvStyleDto" }, new object[] { csvStyleDto });
            var stopWatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Either<Failure, CsvStyleDto> result;

            try
            {
                csvStyleDto.Items = csvStyleDto.Items
                    .Fold(new List<CsvStyleItemDto>(), (list, dto) =>
                    {
                        list.Add(ProcessUniqueId(dto));
                        return list;
                    });
                result = csvStyleDto;
            }
            catch (Exception exception)
            {
                LogAdapter.TraceLeave(
                    "ParseUniqueIds",
                    null,
                    stopWatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "exception" },
                    new object[] { exception });
                throw;
            }

            LogAdapter.TraceLeave(
                "ParseUniqueIds",
                null,
                stopWatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { result });
            return result;
        }

        private static CsvStyleItemDto ProcessUniqueId(CsvStyleItemDto dto)
        {
            // A missing id gets a freshly generated StyleUniqueId; a present one is passed through
            // StyleUniqueId.New(string) and written back as its string form.
            dto.UniqueId = string.IsNullOrEmpty(dto.UniqueId) ? StyleUniqueId.New().ToString() : 
                StyleUniqueId.New(dto.UniqueId).ToString();
            return dto;
        }
    }
}
