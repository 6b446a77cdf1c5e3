/*
 * Checks how Extract splits instruction text into the remaining instruction and the except-term
 * lists.
 */
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using Xunit;

namespace PerfectIt.Tests.Styles
{
    public class StyleInstructionsExceptTermsTests
    {
        [Fact]
        public void ExceptClausesLeaveTheInstructionsAndFillTheirLists()
        {
            // Each "-except for" or "-except after" clause is cut out together with its quoted
            // term. That leaves "Use X" with no trailing space, and the quotes are dropped from
            // the terms.
            var (rest, terms) = StyleInstructionsExceptTermsHelpers.Extract(StyleInstructions.New("Use X -except for \"a\" -except after \"b\""));

            Assert.Equal("Use X", rest.Value);
            Assert.Equal(new[] { "a" }, terms.ExceptFor.Select(t => t.Value));
            Assert.Empty(terms.ExceptBefore);
            Assert.Equal(new[] { "b" }, terms.ExceptAfter.Select(t => t.Value));
        }

        [Fact]
        public void TermsJoinedByATildeAreEachKeptWithoutTheTilde()
        {
            // A tilde between two quoted terms puts both into the same list as separate terms.
            var (_, terms) = StyleInstructionsExceptTermsHelpers.Extract(StyleInstructions.New("Use X -except for \"a\" ~ \"b\""));

            Assert.Equal(new[] { "a", "b" }, terms.ExceptFor.Select(t => t.Value));
        }
    }
}
