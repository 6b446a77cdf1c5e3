using System;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.Logging;
using LanguageExt;
using static LanguageExt.Prelude;

namespace PerfectIt.Word.Helpers.Ranges
{
    using Tracer;

    public static class WordRangesHelpers
    {
        /// <summary>
        /// Will try executing the set up Find object on the provided Range and log an error if an exception is thrown
        /// </summary>
        /// <param name="range"></param>
        /// <param name="loggerService"></param>
        /// <returns>`true` when the <see cref="TorvoTor.PerfectIt.Interop.Word.Find"/> object successfully executed, `false` otherwise.</returns>
        [ExitTracer(logParams: true, logResultValue: true)]
        public static bool TryRangeFind(this TorvoTor.PerfectIt.Interop.Word.Range range, ILoggerService loggerService = null)
        {
            // Both calls are deferred so they run inside the Try wrappers in the implementation.
            return TryRangeFindImpl(() => range.Find.Execute(),//For some reason C# won't let us get a function pointer to Execute, so explicitly via a closure
                () => range.Text,
                loggerService);
        }

        /// <summary>
        /// Takes delegates instead of a Range so the error handling can be exercised without a live
        /// document.
        /// </summary>
        internal static bool TryRangeFindImpl(Func<bool> rangeFindExecute, Func<string> rangeGetText, ILoggerService loggerService = null)
        {
            // Text is read first and separately so a failing Text getter still leaves a
            // placeholder message for the log rather than aborting the search.
            string text = Try(() => rangeGetText()).IfFail("range.Text threw exception");
            // Any exception from Execute is turned into false, so callers cannot tell "nothing
            // found" from "search failed" except through the log.
            return Try<bool>(() => rangeFindExecute())
                .IfFail(f =>
                {
                    var message = $"range.Find.Execute() has thrown exception: {f.ToString()}.{Environment.NewLine}Failing text: {text}";
                    // With no logger supplied the failure is swallowed silently and only false is
                    // returned.
                    loggerService?.LogError(message);
                    return false;
                });
        }
    }
}
