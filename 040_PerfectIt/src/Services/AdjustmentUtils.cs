/*
 * String extension helpers that split a paragraph into whitespace-separated words. They return
 * either the first word, picked by TextAdjuster and uppercased, or the word count. Both treat a
 * null or whitespace-only paragraph as having no words. Both trace entry and exit and, on an
 * exception, trace it and then rethrow.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Services;

namespace PerfectIt.Services
{
    public static class AdjustmentUtils
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(AdjustmentUtils));
        
        public static string FirstWord(this string paragraph)
        {
            Logger.TraceEnter(nameof(FirstWord), null, new[] { nameof(paragraph) }, new object[] { paragraph });
            var  startTime = System.Diagnostics.Stopwatch.GetTimestamp();

            string retVal;
            try
            {
                // A null separator array splits on whitespace, and RemoveEmptyEntries drops the
                // empty pieces left by runs of spaces, so "  alpha  beta " yields ["alpha",
                // "beta"]; a null paragraph leaves split null.
                var split = paragraph?.Split((char[]) null, System.StringSplitOptions.RemoveEmptyEntries);
                
                // Yields an empty string for null, empty or whitespace-only input; otherwise the
                // helper's chosen word is uppercased using the current culture's rules.
                retVal = split!=null && split.Length > 0 
                                       ? TextAdjuster.GetStrFirstWordFromSplit(split).ToUpper() 
                                       : string.Empty;
            }
            
            catch (System.Exception ex)
            {
                Logger.TraceLeave(nameof(FirstWord), null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave(nameof(FirstWord), null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { retVal });
            return retVal;
        }

        public static int WordCount(this string paragraph)
        {
            Logger.TraceEnter(nameof(WordCount), null, new[] { nameof(paragraph) }, new object[] { paragraph });
            var  startTime = System.Diagnostics.Stopwatch.GetTimestamp();
            
            int wordCount;
            try
            {
                // Uses the same whitespace split, so "one  two three" gives 3, while a null
                // paragraph makes the chain null and the ?? turns it into 0.
                wordCount = paragraph?.Split((char[]) null, System.StringSplitOptions.RemoveEmptyEntries)?.Length ?? 0;
            }
            
            catch (System.Exception ex)
            {
                Logger.TraceLeave(nameof(WordCount), null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { nameof(ex) }, new object[] { ex });
                throw;
            }

            Logger.TraceLeave(nameof(WordCount), null, startTime, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { wordCount });
            return wordCount;
        }

    }
}
