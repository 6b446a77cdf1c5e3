/*
 * Ties the shared long-sentence logic to the LongSentences check type.
 */
using TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests;
using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.Checks.LongSentences
{
    public class LongSentences : LongSentencesBase
    {
        public LongSentences() : base(Configuration.CheckTypes.LongSentences) { }

    }
}
