/*
 * Supplies two fixed twelve-entry string tables for punctuation checks, one of symbols and one of
 * names, and builds a new array on every call. Every member wraps its work in the same tracing
 * pattern: it reports entry to the shared static logger, takes a Stopwatch timestamp, and passes
 * the start and end timestamps on leave so the tracer can work out elapsed time. An exception is
 * logged with the tracer and then rethrown unchanged. The logger is the only state shared between
 * calls.
 */
using System;
using System.Diagnostics;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public partial class PunctuationSigns
    {
        public PunctuationSigns()
        {
            logger.TraceEnter(j.fj(-709435412), null, null, null);
            long startTime = Stopwatch.GetTimestamp();
            try
            {
            }
            catch (Exception exc)
            {
                logger.TraceLeave(j.fj(-709435412), null, startTime, Stopwatch.GetTimestamp(), new string[]
                {
                    j.fj(-709442185)
                }, new object[]
                {
                    exc
                });
                throw;
            }
            logger.TraceLeave(j.fj(-709435412), null, startTime, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// The static initializer runs before any instance constructor, so the logger is ready when
        /// the constructor first traces.
        /// </summary>
        private static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger = TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(PunctuationSigns));

        /// <summary>
        /// The flag changes only the entries at indexes 8 and 10, picking one of two strings for
        /// each. Every other entry is the same either way. Indexes 0, 1 and 11 are empty strings,
        /// so callers get a blank value there rather than null.
        /// </summary>
        public string[] PunctuationSymbols(bool blnSpaceBeforeAnd)
        {
            logger.TraceEnter(j.fj(-709421174), null, new string[]
            {
                j.fj(-709421070)
            }, new object[]
            {
                blnSpaceBeforeAnd
            });
            long startTime = Stopwatch.GetTimestamp();
            string[] result;
            try
            {
                result = new string[]
                {
                    string.Empty,
                    string.Empty,
                    j.fj(-709442363),
                    j.fj(-709465214),
                    j.fj(-709440524),
                    j.fj(-709440516),
                    j.fj(-709442536),
                    j.fj(-709442267),
                    (blnSpaceBeforeAnd) ? j.fj(-709439167) : j.fj(-709433509),
                    j.fj(-709440532),
                    (blnSpaceBeforeAnd) ? j.fj(-709372130) : j.fj(-709421144),
                    string.Empty
                };
            }
            catch (Exception exc)
            {
                logger.TraceLeave(j.fj(-709421174), null, startTime, Stopwatch.GetTimestamp(), new string[]
                {
                    j.fj(-709442185)
                }, new object[]
                {
                    exc
                });
                // A bare throw keeps the original stack trace after the failure has been traced.
                throw;
            }
            // This runs only after the try block succeeds, so a result is traced only for calls
            // that did not throw.
            logger.TraceLeave(j.fj(-709421174), null, startTime, Stopwatch.GetTimestamp(), new string[]
                {
                    null
                }, new object[]
                {
                    result
                });
            return result;
        }

        /// <summary>
        /// Takes no input, so every call returns the same twelve entries. Index 0 is null, not
        /// empty, so code that reads it must allow for null. Both tables have twelve entries, so an
        /// index that is valid in one is valid in the other.
        /// </summary>
        public string[] PresentPunctuationNames()
        {
            logger.TraceEnter(j.fj(-709421129), null, null, null);
            long startTime = Stopwatch.GetTimestamp();
            string[] result;
            try
            {
                result = new string[]
                {
                    null,
                    j.fj(-709421481),
                    j.fj(-709450537),
                    j.fj(-709421456),
                    j.fj(-709421558),
                    j.fj(-709421536),
                    j.fj(-709421518),
                    j.fj(-709450523),
                    j.fj(-709421368),
                    j.fj(-709450501),
                    j.fj(-709421341),
                    j.fj(-709421321)
                };
            }
            catch (Exception exc)
            {
                logger.TraceLeave(j.fj(-709421129), null, startTime, Stopwatch.GetTimestamp(), new string[]
                {
                    j.fj(-709442185)
                }, new object[]
                {
                    exc
                });
                throw;
            }
            logger.TraceLeave(j.fj(-709421129), null, startTime, Stopwatch.GetTimestamp(), new string[]
                {
                    null
                }, new object[]
                {
                    result
                });
            return result;
        }
    }
}
