/*
 * Defines the Cleanup check as an UnimplimentedTest whose summary for an issue is its found text
 * followed by " is Okay".
 */
using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks
{
    public class Cleanup : UnimplimentedTest
    {
        public Cleanup() : base(Configuration.CheckTypes.Cleanup) { }

        public override string GetResultSummaryString(Issue textResult)
        {
            return textResult.MainTextFound + " is Okay";
        }
    }
}
