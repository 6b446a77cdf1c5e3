/*
 * Tests ServerRangeBuilder, built from a match's start index, the surrounding text and the match,
 * as it expands or pads around the match. Also tests the lookup helpers on ErrorGrouping lists.
 */
using System.Collections.Generic;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using Xunit;

namespace PerfectIt.Tests.Core
{
    public class RangeBuilderTests
    {
        [Fact]
        public void ExpandToSentenceKeepsOnlyTheMatchSentence()
        {
            // Index 13 is the c of cat, and the expansion stops at the full stop that ends He
            // left.
            var range = new ServerRangeBuilder(13, "He left. The cat sat.", "cat");
            Assert.Equal("The cat sat.", range.ExpandToSentence());
        }

        [Fact]
        public void ExpandToWordGrowsOverLettersAndDigitsOnly()
        {
            // From the t at 11 the word grows left to 9 and right through the 2. End 19 is one
            // past it, so the end is exclusive; the bracket and spaces stop the growth.
            var range = new ServerRangeBuilder(11, "in (the) catalogue2 now", "tal");
            Assert.Equal("catalogue2", range.ExpandToWord());
            Assert.Equal(9, range.expandedStartIndex);
            Assert.Equal(19, range.expandedEndIndex);
        }

        [Fact]
        public void TextAroundTheRangeIsPaddedOnlyWhenAskedTo()
        {
            var range = new ServerRangeBuilder(2, "a cat", "cat");
            // Two characters precede the match, so padding to 5 adds three leading spaces. Nothing
            // follows the match, so the after text is two spaces, or empty without padding.
            Assert.Equal("   a ", range.GetBeforeAnswerText(5));
            Assert.Equal("a ", range.GetBeforeAnswerText(5, false));
            Assert.Equal("  ", range.GetAfterAnswerText(2));
            Assert.Equal(string.Empty, range.GetAfterAnswerText(2, false));
        }

        [Fact]
        public void GroupsAreFoundByIdAndCreatedOnceWithNoMatches()
        {
            var groups = new List<ErrorGrouping>();
            var created = groups.GetOrCreateById(4);
            created.MatchCount++;

            Assert.Same(created, groups.GetOrCreateById(4));
            Assert.Single(groups);
            Assert.Equal(1, groups.GetById(4).MatchCount);
            Assert.Null(groups.GetById(5));
        }
    }
}
