/*
 * Tests AutoFix, which turns a preferred form written with wildcard sets into concrete replacement
 * words, using a fake speller that knows only three words. GetFixString must pick the expansion
 * the speller accepts, while GetSpellingFixedResults lists variations but leaves out unknown
 * words, the text already found, negated sets and an empty preferred form.
 */
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks.Wildcards;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Spelling;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    using AutoFix = TorvoTor.PerfectIt.Core.Checks.Wildcards.AutoFix;

    public class AutoFixTests
    {
        /// <summary>
        /// Accepts only three exact lowercase words, so any other expansion counts as misspelt.
        /// </summary>
        private class Speller : ISpellingService
        {
            public bool TestWord(string word) => new[] { "organization", "the", "colour" }.Contains(word);
        }

        /// <summary>
        /// Runs the variation search for the found text and its preferred form and keeps only the
        /// offered replacement words.
        /// </summary>
        private static string[] Fixes(string found, string preferred) =>
            new AutoFix().GetSpellingFixedResults(new Speller(), LocationTypes.Main, null, new Issue { MainTextFound = found, ReverseTextFound = preferred }, false)
                .Select(r => r.FixWord).ToArray();

        [Fact]
        public void AutoFixOffersThePreferredFormTheSpellerKnows()
        {
            var issue = new Issue { MainTextFound = "organisation", ReverseTextFound = "organi[sz]ation" };
            // organi[sz]ation expands to organisation and organization, and only the second is
            // known to the speller.
            Assert.Equal("organization", new AutoFix().GetFixString(new Speller(), LocationTypes.Main, null, issue, "organisation", 0));
        }

        [Fact]
        public void AutoFixVariationsSkipUnknownWordsTheOldWordAndNegatedSets()
        {
            // Each letter from a to u is tried in the set, and only the variation whose every word
            // the speller knows survives.
            Assert.Equal(new[] { "the colour" }, Fixes("the color", "the colo[a-u]r"));
            // The set's only expansion equals the found text, so nothing is offered.
            Assert.Empty(Fixes("colour", "colo[u]r"));
            // A negated set such as [!x] produces no variations at all.
            Assert.Empty(Fixes("color", "colo[!x]r"));
            Assert.Empty(Fixes("color", string.Empty));
        }
    }
}
