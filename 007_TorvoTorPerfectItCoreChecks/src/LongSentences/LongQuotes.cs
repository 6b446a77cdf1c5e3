/*
 * Ties the shared long-sentence logic to the LongQuotes check type.
 */
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    public class LongQuotes : LongSentencesBase
    {
        public LongQuotes() : base(Configuration.CheckTypes.LongQuotes) { }

    }
}
