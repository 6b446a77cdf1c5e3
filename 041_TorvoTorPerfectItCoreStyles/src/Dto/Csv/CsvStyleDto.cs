/*
 * Holds a style's header fields and its rule items as plain settable properties, with no
 * validation or conversion, and the style exposes its items through a lazily created list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;

namespace TorvoTor.PerfectIt.Core.Styles.Dto.Csv
{
    public class CsvStyleDto
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public CsvStyleDto()
        {
            // Entry is traced before the timestamp is taken, so the timing covers only the body;
            // on an exception the leave record carries the exception, which is then rethrown with
            // its original stack.
            logger.TraceEnter("Constructor", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Logger adaptor for this class.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CsvStyleDto));

        public string Name { get; set; }

        /// <summary>
        /// A decimal holds a version such as 2.1 exactly, with no binary floating-point rounding.
        /// </summary>
        public decimal Version { get; set; }
        public string Parent { get; set; }
        public bool IsBuiltInStyle { get; set; }

        /// <summary>
        /// Creates an empty list on the first read, so the getter never returns null; assigning
        /// null makes the next read create a fresh list.
        /// </summary>
        public List<CsvStyleItemDto> Items { get => this.items ?? (this.items = new List<CsvStyleItemDto>()); set => items = value; }

        private List<CsvStyleItemDto> items;
    }

    public class CsvStyleItemDto
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public CsvStyleItemDto()
        {
            logger.TraceEnter("Constructor", null, null, null);
            var stopwatch = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception ex)
            {
                logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                throw;
            }
            logger.TraceLeave("Constructor", null, stopwatch, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Logger adaptor for this class.
        /// </summary>
        private static readonly LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CsvStyleItemDto));

        public StyleRuleType StyleRuleType { get; set; }
        public string CheckType { get; set; }
        public string SearchFor { get; set; }
        public string ReplaceWith { get; set; }
        public string ExcludeTerm { get; set; }
        public string WordComment { get; set; }
        public string ExceptFor { get; set; }
        public string ExceptBefore { get; set; }
        public string ExceptAfter { get; set; }
        public bool CaseSensitiveFind { get; set; }
        public bool CaseSensitiveReplace { get; set; }
        public bool CheckPluralWithSAsWell { get; set; }
        public bool CheckOtherEndings { get; set; }
        public bool UseRegexVersion { get; set; }
        public bool ShowInEditor { get; set; }
        public string StyleOption { get; set; }
        public string AlternativeStyleOption { get; set; }
        public string StylePreference { get; set; }
        /// <summary>
        /// A ushort limits the id to 0–65535, which is narrower than the int UniqueId of
        /// Cloud3StyleItemDto.
        /// </summary>
        public ushort UniqueId { get; set; }
        public string Notes { get; set; }
    }
}
