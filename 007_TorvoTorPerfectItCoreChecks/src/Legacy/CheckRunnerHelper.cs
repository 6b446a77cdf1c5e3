/*
 * Tells callers, for each TestData, whether its Acro locations should be reset, judged from the
 * test's check id and flags in its arrTestsPassed array. It is an extension method with the same
 * entry/leave tracing as the checks.
 */
using System;
using System.Diagnostics;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy
{
    using global::TorvoTor.Logging.NLog.Tracer.Adapters;
    
	public static class CheckRunnerHelper
    {
        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CheckRunnerHelper));
        /// <summary>
        /// Returns true unless arrTestsPassed is non-null and the check id is one of four Abbrev
        /// check types whose matching flag is set. For example, an AbbrevDefinedTwice test with the
        /// flag at position 25 true gives false.
        /// </summary>
        public static bool ShouldResetAcroLocations(this TestData data)
        {
            logger.TraceEnter("ShouldResetAcroLocations", null, new string[] {
                "data"
            }, data);
            long startTimestamp = Stopwatch.GetTimestamp();
            bool returnResult;
            
            try
            {
                bool abbrevUsedBeforeDefinition;
                bool abbrevDefinedTwice;
                bool abbrevNever;
                returnResult = true;
                if (data.arrTestsPassed != null)
                {
                    // ElementAtOrDefault yields false when the array is shorter than the position,
                    // so a short array never blocks a reset.
                    abbrevUsedBeforeDefinition = data.arrTestsPassed.ElementAtOrDefault(28);
                    abbrevDefinedTwice = data.arrTestsPassed.ElementAtOrDefault(25);
                    // AbbrevNotUsed and AbbrevUsedOnlyOnce both test this one flag.
                    abbrevNever = data.arrTestsPassed.ElementAtOrDefault(31);
                    // A null TestType throws here; the exception is logged and rethrown.
                    CheckId testId = data.TestType.Id;
                    if (!ReferenceEquals(testId, null))
                    {
                        if ((testId == CheckTypes.AbbrevUsedBeforeDefinition.Id && abbrevUsedBeforeDefinition)
                            || (testId == CheckTypes.AbbrevDefinedTwice.Id && abbrevDefinedTwice)
                            || (testId == CheckTypes.AbbrevNotUsed.Id && abbrevNever)
                            || (testId == CheckTypes.AbbrevUsedOnlyOnce.Id && abbrevNever))
                        {
                            returnResult = false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                logger.TraceLeave("ShouldResetAcroLocations", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] {
                    "exception"
                }, exception);
                throw;
            }
            
            logger.TraceLeave("ShouldResetAcroLocations", null, startTimestamp, Stopwatch.GetTimestamp(), new string[] { null }, returnResult);
            return returnResult;
            
        }
    }
}
