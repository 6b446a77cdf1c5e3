/*
 * Tests the check algorithms that build the first list of results for a document: hyphenation,
 * proper nouns one letter apart, find-and-replace terms, capitalised phrases, long sentences,
 * issue grouping and compound words. Most checks write their rows into the strings and counts
 * arrays passed by ref, replacing them with arrays sized to what they found, and return a pattern
 * string of the terms found. The tests read both. The fields are shared by every call within a
 * test, so a later call sees the arrays an earlier one left.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Capitals;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.ContractionsAndReplacements;
using TorvoTor.PerfectIt.Core.Checks.Hyphenation;
using TorvoTor.PerfectIt.Core.Checks.LongSentences;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class CheckAlgorithmsTests
    {
        /// <summary>
        /// Small starting arrays, which each check replaces through ref with arrays sized to its
        /// results.
        /// </summary>
        private string[,] strings = new string[1, 1];
        private int[,] counts = new int[2, 2];
        private string log = string.Empty;

        /// <summary>
        /// Builds the check for the given type, prepares its hyphen arrays, then collects the
        /// initial list, returning the pattern while strings and counts receive the rows.
        /// </summary>
        private string Hyphenation(CheckType type, string text, StyleResults style = null)
        {
            var check = new HyphenationBase(type) { InputText = text, StyleData = style };
            check.GetHyphenArrays();
            return check.GetInitialList(null, ref strings, ref counts, ref log);
        }

        [Fact]
        public void HyphenationFindsOneCompoundWrittenTwoWays()
        {
            // Only "well-known" appears in both forms, so one row results, while "long-term"
            // appears once and pairs with nothing; the returned pattern opens with a parenthesis.
            Assert.StartsWith("(", Hyphenation(CheckTypes.HyphenationSpaces, "A well-known fact, a well known fact and a long-term plan."));
            Assert.Equal(new[] { "well-known", "well known" }, new[] { strings[0, 0], strings[0, 1] });
            // Each form was seen once, and the third count is 0.
            Assert.Equal(new[] { 1, 1, 0 }, new[] { counts[0, 0], counts[0, 1], counts[0, 2] });
            Assert.Equal(1, strings.GetLength(0));
        }

        [Fact]
        public void HyphenationComparesTheFormsOfEachCheck()
        {
            // For word pairs the pattern lists both forms, each followed by a bar.
            Assert.Equal(@"e-mail|email|", Hyphenation(CheckTypes.HyphenationWords, "Send an e-mail or an email."));
            // The en-dash check pairs the en-dash and hyphen forms of the same number range.
            Hyphenation(CheckTypes.EnDashHyphens, "In 1990–2000 and 1990-2000.");
            Assert.Equal(new[] { "1990–2000", "1990-2000" }, new[] { strings[0, 0], strings[0, 1] });
            // The text has only hyphen-versus-space pairs, which the en-dash spacing check does
            // not cover, so nothing is returned.
            Assert.Equal(string.Empty, Hyphenation(CheckTypes.EnDashSpaces, "Only a well-known and a well known fact."));
        }

        [Fact]
        public void HyphenationReportsAStyleSheetFormOnItsOwn()
        {
            // A style row holds the find term, the replace term, a label and a flag.
            var style = new StyleResults { FindReplace = new[,] { { "co-operate", "cooperate", "Closed", "False" } } };
            Hyphenation(CheckTypes.HyphenationWords, "We co-operate and co-operate.", style);
            Assert.Equal(new[] { "co-operate", "cooperate", "Closed" }, new[] { strings[0, 0], strings[0, 1], strings[0, 2] });
            // "co-operate" is counted twice and "cooperate" never, yet the style's pair is still
            // reported as a row of its own.
            Assert.Equal(new[] { 2, 0, 1 }, new[] { counts[0, 0], counts[0, 1], counts[0, 2] });
        }

        [Fact]
        public void HyphenationLeavesOutAPairWithANeverFindTermOfTheStyle() =>
            Assert.Equal(string.Empty, Hyphenation(CheckTypes.HyphenationWords, "Send an e-mail or an email.", new StyleResults { Exclude = "¬E-mail" }));

        [Fact]
        public void ProperNounsOneLetterApartAreReportedRarerFirst()
        {
            // Johnson occurs twice and Jonson once, one letter apart, so the rarer Jonson comes
            // first and the counts row begins 1, 2.
            var check = new LevenshteinDistance(CheckTypes.ConfusedWords) { InputText = "We met Johnson today, and later Johnson left, then Jonson came." };
            Assert.NotEqual(string.Empty, check.GetInitialList(ref strings, ref counts));
            Assert.Equal(new[] { "Jonson", "Johnson" }, new[] { strings[0, 0], strings[0, 1] });
            Assert.Equal(new[] { 1, 2, 0, 1 }, new[] { counts[0, 0], counts[0, 1], counts[0, 2], counts[0, 3] });
            // With the pair already recorded, lowercased between tildes, a second run over the
            // same text reports nothing.
            check.preventDuplicates = "~jonson=johnson~";
            strings = new string[1, 1];
            Assert.Equal(string.Empty, check.GetInitialList(ref strings, ref counts));
        }

        [Fact]
        public void FindAndReplaceTermsAreCountedAsTheStyleSays()
        {
            var style = new StyleResults
            {
                FindReplace = new[,]
                {
                    { "don't", "do not", "Formal", "False", "", "", "", "" },
                    { "Ltd", "Ltd.", "", "True", "", "", "", "" },
                    { "gonna", "going to", "", "False", "", "", "", "" }
                }
            };
            var check = new Contractions { InputText = "We don't know. Don't go. Acme Ltd. and Beta Ltd sold ltd stock.", StyleData = style };
            // "gonna" never occurs, so only the two terms found make up the pattern.
            Assert.Equal(@"don't|Ltd|", check.GetInitialList(ref strings, ref counts));
            Assert.Equal(new[] { "don't", "do not", "Formal" }, new[] { strings[0, 0], strings[0, 1], strings[0, 2] });
            // "don't" is counted twice, once as the capitalised "Don't".
            Assert.Equal(new[] { 2, 0, 0 }, new[] { counts[0, 0], counts[0, 2], counts[0, 3] });
            // "Ltd." already reads as its fix and "ltd" differs in case: only "Beta Ltd" counts.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { counts[1, 0], counts[1, 2], counts[1, 3] });
        }

        [Fact]
        public void CapitalisedPhraseAlsoInLowerCaseIsReported()
        {
            // The first paragraph is empty, the second has the capitalised phrase and the third
            // has it in lower case, next to the all-capitals NASA.
            var paragraphs = new[] { "", "We asked the Chief Executive today, and London agreed.", "Then the chief executive left for NASA." };
            var check = new CapitalsBase(CheckTypes.CapOfPhrases);
            var pattern = check.GetInitialList(null, ref strings, ref counts, null, LanguageExt.Seq<string>.Empty, LanguageExt.Seq<string>.Empty, paragraphs);
            Assert.Equal(new[] { "Chief Executive", "chief executive" }, new[] { strings[0, 0], strings[0, 1] });
            Assert.Equal(new[] { 1, 1 }, new[] { counts[0, 0], counts[0, 1] });
            // The returned pattern matches the phrase in lower case, so it finds the uncapitalised
            // uses.
            Assert.Matches(pattern, "the CHIEF EXECUTIVE".ToLower());
            Assert.Equal(" Chief Executive London ", check.strThingsInCaps);
            var acronyms = LanguageExt.Prelude.toSeq(new[] { "LONDON" });
            // With LONDON passed as an acronym, the headings variant returns the list of
            // capitalised terms without London.
            Assert.Equal(" Chief Executive ", new CapitalsBase(CheckTypes.CapOfHeadings)
                .GetInitialList(null, ref strings, ref counts, null, acronyms, LanguageExt.Seq<string>.Empty, paragraphs));
        }

        [Fact]
        public void SentencesLongerThanTheDocumentsNinetiethPercentileAreReported()
        {
            // Ten three-word sentences and one sentence of 30 words make up the paragraphs, so
            // only the long sentence stands out.
            var paragraphs = Enumerable.Repeat("A short one.", 10).Concat(new[] { string.Join(" ", Enumerable.Repeat("word", 30)) + "." }).ToArray();
            var check = new LongSentencesBase(CheckTypes.LongSentences);
            Assert.NotEqual(string.Empty, check.GetInitialList(ref strings, ref counts, null, paragraphs, CheckTypes.LongSentences.Id));
            Assert.Equal(1, strings.GetLength(0));
            // A single row is reported, and its counts include 30, the long sentence's word count.
            Assert.Equal(new[] { 1, 30, 10 }, new[] { counts[0, 0], counts[0, 2], counts[0, 3] });
        }

        [Fact]
        public void FoundTextIsGroupedByMainOrReverseText()
        {
            var issues = new List<Issue>
            {
                new Issue { MainTextFoundUCase = "WELL-KNOWN", ReverseTextFoundUCase = "WELL KNOWN" },
                new Issue { MainTextFoundUCase = "E-MAIL", ReverseTextFoundUCase = "EMAIL" }
            };
            bool main = false, reverse = false, again = true;
            // With the flag true, EMAIL matches the reverse text of the second issue, so index 1
            // comes back and only the reverse flag is set.
            Assert.Equal(1, SearchFunctions.GetTextResultErrorGroup(issues, "EMAIL", 0, true, ref main, ref reverse, ref again));
            Assert.True(reverse && !main);
            // With the flag false, the call gives 0 and clears both flags.
            Assert.Equal(0, SearchFunctions.GetTextResultErrorGroup(issues, "EMAIL", 0, false, ref main, ref reverse, ref again));
            Assert.False(reverse || main);
            // The text between the "<!b<!" markers and the marker's letter fill the first row of
            // the parsed formats.
            Assert.Equal(new[] { "bold", "b" }, new[] { SearchFunctions.PatternFormats("<!b<!bold<!b<! plain")[0, 0], SearchFunctions.PatternFormats("<!b<!bold<!b<! plain")[0, 1] });
        }

        [Fact]
        public void IntlSpellingStyleRowsAreNamedByItsOptions()
        {
            // For international spelling, the bespoke style rows are named after its options.
            Assert.Equal(new[] { "WordsInSentencesOnlyIE", "SentencesAndHeadingsTitles" }, new PunctuationSigns().BespokeStyleDescriptions(CheckId.IntlSpelling));
        }

        // With no compound rules in the style, both forms of a compass pair (hyphen, en dash) are counted in one row.
        [Fact]
        public void CompoundWordsCountsBothFormsOfACompassPair()
        {
            // Only the third item of the returned tuple, a two-dimensional count array, is
            // checked.
            var (_, _, found) = new CompoundWords { InputText = "The east-west road.\rThe east\u2013west line.\r", StyleData = new StyleResults() }.GetInitialList();
            // One hyphenated and one en-dash use of east-west give counts of 1, 1 and 1 in the
            // single row.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { found[0, 0], found[0, 1], found[0, 2] });
        }
    }
}
