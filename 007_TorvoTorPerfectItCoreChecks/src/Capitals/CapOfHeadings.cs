/*
 * Adjusts how a legacy CapOfHeadings result is turned into an Issue. After the HeaderCapsBase
 * conversion runs, an entry that is not an extra location and that CheckType.IsItBespoke flags is
 * marked Bespoke. That entry also gets a fix code taken from the legacy counts table and has its
 * default bottom button text cleared.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.Utilities;

namespace TorvoTor.PerfectIt.Core.Checks.Capitals
{
    public class CapOfHeadings : HeaderCapsBase
    {
        public CapOfHeadings() : base(Configuration.CheckTypes.CapOfHeadings) { }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof (CapOfHeadings));

        public override TorvoTor.PerfectIt.Core.DataTypes.Issue WrapOldResult(TorvoTor.PerfectIt.Core.DataTypes.Issue newResult, TorvoTor.PerfectIt.Core.DataTypes.TestData oldResult, int oldArrayIndex)
        {
            logger.TraceEnter(j.fj(-709437064), null, new[] { j.fj(-709437116), j.fj(-709437100), j.fj(-709437084) }, new object[] { newResult, oldResult, oldArrayIndex });
            var timestamp = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The base conversion runs first, so the three assignments below overwrite
                // whatever it set for those fields.
                base.WrapOldResult(newResult, oldResult, oldArrayIndex);
                // Extra locations keep the base result even when their counts row would count as
                // bespoke, because IsExtraLocation is tested before IsItBespoke.
                if (!IsExtraLocation(oldResult, oldArrayIndex) && CheckType.IsItBespoke(oldResult.arrResultsCount, oldArrayIndex))
                {
                    newResult.Bespoke = true;
                    // The fix code is column 6 of row oldArrayIndex in arrResultsCount.
                    newResult.FixCode = oldResult.arrResultsCount.ElementAtOrDefault(oldArrayIndex, 6);
                    newResult.DefaultBottomOptionButtonText = string.Empty;
                }
                var result = newResult;
                logger.TraceLeave(j.fj(-709437064), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
                return result;
            }
            catch (System.Exception ex)
            {
                logger.TraceLeave(j.fj(-709437064), null, timestamp, System.Diagnostics.Stopwatch.GetTimestamp(), new[] { j.fj(-709442185) }, new object[] { ex });
                throw;
            }
        }
    }
}
