/*
 * Maps paragraph-type codes for the CapInTbls check: codes 31, 32, 33 and 41 all become 12, and
 * any other code is copied unchanged. The rest of the heading-capitalisation behaviour comes from
 * HeaderCapsBase.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    public class CapInTbls : HeaderCapsBase
    {
        public CapInTbls() : base(Configuration.CheckTypes.CapInTbls) { }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapInTbls));

        /// <summary>
        /// Builds a fresh array rather than editing the input. A null input fails at the Length
        /// read; that failure is traced and then rethrown.
        /// </summary>
        public override int[] TransformParagraphsToTestSpecific(int[] paragraphTypes)
        {
            // Entry and exit tracing bracket the work. The Stopwatch timestamp is taken after the
            // entry trace, so the logged duration covers only the body.
            logger.TraceEnter(j.fj(-709431096), null, new[] { j.fj(-709431243) }, new object[] { paragraphTypes });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                var numArray = new int[paragraphTypes.Length];
                for (var index = 0; index <= paragraphTypes.GetUpperBound(0); ++index)
                {
                    // Each element is tested on its own, so [32, 41, 7] yields [12, 12, 7], with
                    // order and length preserved.
                    if (paragraphTypes[index] == 32 || paragraphTypes[index] == 31 || paragraphTypes[index] == 33 || paragraphTypes[index] == 41)
                        numArray[index] = 12;
                    else
                        numArray[index] = paragraphTypes[index];
                }
                var result = numArray;
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709431096), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }
    }
}
