/*
 * Reads rule details out of a CSV row: whether it is an ignored word, and the except-for,
 * except-before and except-after term lists.
 */
using System;
using System.Text.RegularExpressions;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Serialization.Csv.Dto;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Styles.Serialization.Csv.Extensions
{
    public static class CsvStyleDtoExtensions
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(CsvStyleDtoExtensions));
        
        /// <summary>
        /// Uses the same non-empty ExcludeTerm test that ToStyleItem uses to set IgnoreWord.
        /// </summary>
        public static bool Ignore(this CsvStyleItemDto item)
        {
            using var tracer = Logger.Trace(("item", item));
            
            return !string.IsNullOrEmpty(item.ExcludeTerm);
        }
        
        /// <summary>
        /// Each of the three cells becomes its own list in ExceptTerms.New; a null or empty cell
        /// gives an empty list without parsing.
        /// </summary>
        public static ExceptTerms GetExceptTerms(this CsvStyleItemDto item)
        {
            using var tracer = Logger.Trace(("item", item));

            return ExceptTerms.New(
                string.IsNullOrEmpty(item.ExceptFor) ? Lst<ExceptTerm>.Empty : ParseExceptField(item.ExceptFor),
                string.IsNullOrEmpty(item.ExceptBefore) ? Lst<ExceptTerm>.Empty : ParseExceptField(item.ExceptBefore),
                string.IsNullOrEmpty(item.ExceptAfter) ? Lst<ExceptTerm>.Empty : ParseExceptField(item.ExceptAfter));
        }

        /// <summary>
        /// A cell containing the marker string is read as a structured list, and each regex match,
        /// the text after ": { p: " up to the closing marker, becomes a term; no matches gives an
        /// empty list. Any other cell is one term as a whole.
        /// </summary>
        private static Lst<ExceptTerm> ParseExceptField(string value)
        {
            if (value.Contains("""), """))
            {
                var values = Regex.Matches(value, @"(?<=\: { p: )(?:.(?!'\\s\*' }))*");
                return values.Count > 0 ? ConvertExceptTerms(values) : Lst<ExceptTerm>.Empty;
            }

            return List(ExceptTerm.New(value));
        }

        /// <summary>
        /// Lst is immutable, so Add returns a new list that must be reassigned; empty or null
        /// matches are skipped.
        /// </summary>
        private static Lst<ExceptTerm> ConvertExceptTerms(MatchCollection matchCollection)
        {
            var result = Lst<ExceptTerm>.Empty;
            for (var i = 0; i < matchCollection.Count; i++)
            {
                var term = matchCollection[i]?.Value;

                result = string.IsNullOrEmpty(term) ? result : result.Add(ExceptTerm.New(term));
            }

            return result;
        }
    }
 }
