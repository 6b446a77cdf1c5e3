/*
 * Rewrites a list of paragraph-type codes for the PuncWithinANoList check. Codes 31 and 35 become
 * 6, codes 34 and 41 become 7, and every other code is kept as it was. All other check behaviour
 * is inherited from Punc.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    public class PuncWithinANoList : Punc
    {
        public PuncWithinANoList() : base(Configuration.CheckTypes.PuncWithinANoList) { }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (PuncWithinANoList));

        /// <summary>
        /// Returns a new array of the same length and leaves the input untouched. For example, [31,
        /// 34, 41, 5] becomes [6, 7, 7, 5], and an empty array comes back empty because
        /// GetUpperBound(0) is -1.
        /// </summary>
        public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            logger.TraceEnter(j.fj(-709431096), null, new[] { j.fj(-709431243) }, new object[] { paragraphTypes });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var numArray = new int[paragraphTypes.Length];
                for (var index = 0; index <= paragraphTypes.GetUpperBound(0); ++index)
                {
                    switch (paragraphTypes[index])
                    {
                        case 31:
                        case 35:
                            numArray[index] = 6;
                            continue;
                        case 34:
                        case 41:
                            numArray[index] = 7;
                            continue;
                        default:
                            numArray[index] = paragraphTypes[index];
                            continue;
                    }
                }
                var result = numArray;
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                // A bare throw rethrows after the failure has been traced, so the original stack
                // trace is kept.
                throw;
            }
        }
    }
}
