/*
 * Finds each place a matched text occurs in a sentence. For each one, it builds a copy of the
 * sentence with the text on either side of the match whitespace-cleaned, plus the match's start
 * and end offsets in that copy. Returns None when no occurrence gives a valid result; otherwise it
 * returns the results in order of occurrence.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Helpers
{
    public static class SentenceWithMatchBuilder
    {
        private static readonly LoggerAdapter log = LogManagerAdapter.GetLogger(typeof(SentenceWithMatchBuilder));

        public static Option<Seq<SentenceWithMatch>> BuildSentenceWithMatch(
            string rangeText,
            string sentenceText,
            IRange sentence,
            CheckType check)
        {
            Seq<int> matchingTextIndexes = sentenceText.AllIndexesOf(rangeText).ToSeq();

            var sentences = Seq<SentenceWithMatch>();
            var index = -1;

            foreach (var matchingTextIndex in matchingTextIndexes)
            {
                Option<SentenceWithMatch> sentenceWithMatch = None;

                index = matchingTextIndex;

                // For the ellipsis check, the match text is clipped to the ellipsis. The index
                // then moves to the closest start of the clipped text after the first occurrence
                // of the unclipped text, or keeps the loop's index when none is found.
                if (check == Ellipses.CheckType)
                {
                    var clipToEllipsis = EllipsisTextAdjuster.ClipToEllipsis(rangeText);
                    var tryIndex = sentenceText.GetClosestStartIndexAfter(clipToEllipsis, sentenceText.IndexOf(rangeText));
                    index = tryIndex.Match(x => x, index);
                    rangeText = clipToEllipsis;
                }

                // An occurrence whose start or end falls outside the sentence adds nothing.
                if (sentenceText.StartAndEndIndexAreValid(index, index + rangeText.Length))
                {
                    var part1 = sentenceText.Substring(0, index).CleanWhiteSpace();
                    var part2 = sentenceText.Substring(index + rangeText.Length, sentenceText.Length - (index + rangeText.Length)).CleanWhiteSpace();

                    // Offsets refer to the rebuilt string: if the cleaned part1 is "The " (4
                    // characters) and the match is "cat", the match spans 4 to 7.
                    sentenceWithMatch = SentenceWithMatch.New(part1 + rangeText + part2, part1.Length, part1.Length + rangeText.Length, sentence);
                }

                sentences = sentenceWithMatch.Match(s => sentences.Add(s), () => sentences);
            }

            return sentences.Count > 0 ? Some(sentences) : None;
        }
    }
}
