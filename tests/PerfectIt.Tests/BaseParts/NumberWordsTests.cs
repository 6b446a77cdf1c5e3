/*
 * Tests parsing of number words and ordinal words, the round trip from an integer to words and
 * back, and how words are spaced after a base word such as thousand or hundred.
 */
using TorvoTor.DataTypes.Numbers;
using TorvoTor.Utilities.Numbers;
using Xunit;

namespace PerfectIt.Tests.BaseParts
{
    public class NumberWordsTests
    {
        [Fact]
        public void NumberWordsAcceptOnlyNumberWords()
        {
            // A hyphenated compound such as twenty-one parses as one number, and so does a single
            // word.
            Assert.True(NumberWords.Parse("twenty-one").IsSome);
            Assert.True(NumberWords.Parse("seventeen").IsSome);
            // Trailing letters make the whole input fail to parse, and a null input gives None
            // instead of throwing.
            Assert.True(NumberWords.Parse("twenty-onex").IsNone);
            Assert.True(NumberWords.Parse(null).IsNone);
        }

        [Fact]
        public void OrdinalWordsNeedAnOrdinalWord()
        {
            Assert.True(OrdinalWords.Parse("twenty-first").IsSome);
            Assert.True(OrdinalWords.Parse("hundredth").IsSome);
            // A cardinal word alone is not accepted as an ordinal; the input needs an ordinal word
            // such as first or hundredth.
            Assert.True(OrdinalWords.Parse("twenty").IsNone);
        }

        [Theory]
        [InlineData(5)]
        [InlineData(42)]
        [InlineData(1005)]
        public void NumberToWordsAndBack(int number)
        {
            Assert.Equal(number, number.ToNumberWords().ToInt());
        }

        [Fact]
        public void WordsAfterABaseWordAreSetOffByASpace()
        {
            // A base word joins its multiplier with a hyphen, and the next group follows after a
            // space: 1005 gives one-thousand five.
            Assert.Equal("one-thousand five", 1005.ToNumberWords().Value);
            Assert.Equal("one-thousand two-hundred", 1200.ToNumberWords().Value);
        }
    }
}
