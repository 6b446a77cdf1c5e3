/*
 * Splits a style instruction into its main text and an exception clause, then parses that clause
 * into three groups of except terms. The public Extract cuts the text at the first of four
 * configured markers. It then repeatedly peels marker-led sections off the clause. Each private
 * helper is an extension on StyleInstructions that returns the text it did not consume, so the
 * calls chain over one shrinking clause.
 */
using System;
using LanguageExt;
using System.Linq;
using System.Diagnostics;
using System.Collections.Generic;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using static TorvoTor.Utilities.StringExtensions;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    public static class StyleInstructionsExceptTermsHelpers
    {
        private static readonly LoggerAdapter _logger = LogManagerAdapter.GetLogger(typeof(StyleInstructionsExceptTermsHelpers));

        /// <summary>
        /// True when any of the four markers occurs anywhere in the text, which keeps the parsing
        /// loop running.
        /// </summary>
        private static bool Contains(this StyleInstructions x)
        {
            return x.IndexOfExceptionClauseStart() > -1;
        }

        /// <summary>
        /// A result of -1 means no marker was found, and both callers test for that.
        /// </summary>
        private static int IndexOfExceptionClauseStart(this StyleInstructions x)
        {
            return x.IndexOfFirst(Config.ExceptInsensitive, Config.InstanceInsensitive,
                Config.ExceptCaseInsensitive, Config.InstanceCaseInsensitive);
        }

        public static (StyleInstructions, ExceptTerms) Extract(StyleInstructions styleInstructions)
        {
            _logger.TraceEnter(nameof(Extract), null, new[] { nameof(styleInstructions) }, new object[] { styleInstructions });
            var startTimestamp = Stopwatch.GetTimestamp();

            (StyleInstructions, ExceptTerms) result;

            try
            {
                // Empty input skips all parsing and pairs the input with an empty term set.
                if (styleInstructions == StyleInstructions.Empty)
                {
                    result = (styleInstructions, ExceptTerms.Empty);
                }
                else
                {
                    // ExceptInsensitive and InstanceInsensitive sections both feed
                    // caseInsensitiveExcludes, ExceptCaseInsensitive feeds insensitiveExcludes,
                    // and InstanceCaseInsensitive feeds exacts.
                    var caseInsensitiveExcludes = Lst<ExceptTerm>.Empty;
                    var insensitiveExcludes     = Lst<ExceptTerm>.Empty;
                    var exacts                  = Lst<ExceptTerm>.Empty;

                    var (nextChunk, exceptClause) = styleInstructions.GetNextChunkAndExceptionClause();

                    // Each pass tries the four markers in a fixed order, and each consumes at most
                    // one leading section, so sections in another order need extra passes; the
                    // 1000 cap ends the loop even if a pass consumes nothing.
                    for (var i = 0; exceptClause.Contains() && i < 1000; ++i)
                    {
                        (caseInsensitiveExcludes, exceptClause) =
                            exceptClause.Extract(Config.ExceptInsensitive, caseInsensitiveExcludes);

                        (caseInsensitiveExcludes, exceptClause) =
                            exceptClause.Extract(Config.InstanceInsensitive, caseInsensitiveExcludes);

                        (insensitiveExcludes, exceptClause) =
                            exceptClause.Extract(Config.ExceptCaseInsensitive, insensitiveExcludes);

                        (exacts, exceptClause) =
                            exceptClause.Extract(Config.InstanceCaseInsensitive, exacts);
                    }

                    var exceptTerms =
                        ExceptTerms.New(caseInsensitiveExcludes, insensitiveExcludes, exacts);

                    result = (nextChunk.Trim(), exceptTerms);
                }
            }
            catch (Exception ex)
            {
                _logger.TraceLeave(nameof(Extract), null, startTimestamp, Stopwatch.GetTimestamp(),
                    new[] { nameof(ex) }, new object[] { ex });
                // Logs the failure and then rethrows the original exception unchanged.
                throw;
            }

            _logger.TraceLeave(nameof(Extract), null, startTimestamp, Stopwatch.GetTimestamp(),
                new string[] { null }, new object[] { result });

            return result;
        }

        private static (StyleInstructions, StyleInstructions) GetNextChunkAndExceptionClause(
            this StyleInstructions x)
        {
            // A marker at index 10 yields characters 0 to 9 as the chunk and everything from index
            // 10 on as the clause; with no marker, the clause is Empty.
            var indexOfExceptionClauseStart = x.IndexOfExceptionClauseStart();

            return indexOfExceptionClauseStart >= 0
                ? (x.Substring(0, indexOfExceptionClauseStart),
                    x.Substring(indexOfExceptionClauseStart))
                : (x, StyleInstructions.Empty);
        }

        private static (Lst<ExceptTerm>, StyleInstructions) Extract(
            this StyleInstructions x, string y, Lst<ExceptTerm> excepts)
        {
            var (okExcepts, exceptionClause) = x.Extract(y);

            return (excepts.AddRange(okExcepts), exceptionClause);
        }

        private static (IEnumerable<ExceptTerm>, StyleInstructions) Extract(this StyleInstructions x, string y)
        {
            // Unless its marker is at the very start, the clause comes back unchanged so the next
            // marker in the pass can try it.
            if (x == null || y == null || x.DoesNotStartWith(y))
                return (Seq<ExceptTerm>.Empty, x);

            // The term list ends where the next marker begins, and that marker plus all that
            // follows become the remainder.
            var (exceptList, remainder) = x.Substring(y.Length).Trim().GetNextChunkAndExceptionClause();

            exceptList = exceptList.Trim();

            if (exceptList == StyleInstructions.Empty) return (Seq<ExceptTerm>.Empty, remainder);

            // Splitting on quotes leaves the quoted terms with the separators between them; empty
            // pieces and pieces whose trimmed text equals the literal "~" are dropped.
            var items = exceptList.Value.Split('"').Where(item => item.IsNotEmpty() && item.Trim() != "~");

            // For the list "a" ~ "b", the split gives "", "a", " ~ ", "b", "", so only a and b
            // become terms.
            return (items.Map(NewType<ExceptTerm, string>.New), remainder);
        }
    }
}
