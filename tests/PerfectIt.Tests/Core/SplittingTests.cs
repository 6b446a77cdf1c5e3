/*
 * Tests TextAdjuster's sentence expansion and punctuation code, and GatherFromString's split of
 * raw text into paragraphs.
 */
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Services;
using Xunit;

namespace PerfectIt.Tests.Core
{
    public class SplittingTests
    {
        [Fact]
        public void ExpandToSentenceFindsTheSentenceOfAMatch()
        {
            // Start 4 with length 3 covers Yes. The returned range is relative to the sentence, so
            // it starts at 0.
            var sentence = TextAdjuster.ExpandToSentence("Hi. Yes it is. Ok", 4, 3).IfNone(default(TorvoTor.PerfectIt.Core.DataTypes.Sentence));
            Assert.Equal("Yes it is.", sentence.Text);
            Assert.Equal((0, 3), (sentence.RangeStart, sentence.RangeEnd));
        }

        [Fact]
        public void ExpandToSentenceRefusesRangesOutsideTheText()
        {
            // 4 plus 5 runs past the six characters of Short. A negative start or whitespace-only
            // text also gives None.
            Assert.True(TextAdjuster.ExpandToSentence("Short.", 4, 5).IsNone);
            Assert.True(TextAdjuster.ExpandToSentence("Short.", -1, 1).IsNone);
            Assert.True(TextAdjuster.ExpandToSentence(" ", 0, 1).IsNone);
        }

        [Fact]
        public void AParagraphEndingInAnExclamationMarkGetsItsOwnCode()
        {
            Assert.Equal(4, TextAdjuster.GetGatherPunctuationCode("Stop it!"));
        }

        [Fact]
        public void TextSplitsIntoParagraphsAtMarksAndLineBreaks()
        {
            Assert.Equal(new[] { "One", "Two", "Three four", "Five" }, GatherFromString.SplitTextToParagraphs("One\rTwo\vThree\u00ACfour\r\vFive"));
        }
    }
}
