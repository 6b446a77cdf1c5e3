/*
 * Exercises single checks directly, without the runner. Each test sets input text or paragraphs,
 * calls the check's finder with the shared strings and counts arrays passed by ref, and then asks
 * GetFixString or the Fix class for the replacement text. A finder may hand back new arrays
 * through ref, so a later call in the same test sees whatever the earlier one left, and some tests
 * reset the arrays first. The nested Speller accepts every word, so no result depends on a
 * dictionary.
 */
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Abbreviations;
using TorvoTor.PerfectIt.Core.Checks.Capitals;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using Xunit;

namespace PerfectIt.Tests.Checks
{
    public class CheckFindAndFixTests
    {
        /// <summary>
        /// Text results of the last finder call. A finder can replace this array through ref, so
        /// its starting 1x1 size does not limit what it returns.
        /// </summary>
        private string[,] strings = new string[1, 1];
        /// <summary>
        /// Numeric results of the last finder call, such as occurrence counts or codes per row;
        /// when nothing is found the tests expect a zeroed 2x2 array here.
        /// </summary>
        private int[,] counts = new int[2, 2];

        // The acronym search reads each acronym from the group the normalizer takes, so plurals
        // come back to their base form and each acronym is collected once.
        [Fact]
        public void DiscoverInitialAcronymsCollectsEachAcronymOnce()
        {
            var found = TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.Abbreviations.AcronymCollectorProcessor
                .DiscoverInitialAcronyms("The NASA team met two CEOs and NASA staff.", LanguageExt.Seq<string>.Empty, null);
            // Two NASA mentions and the plural CEOs reduce to two entries, in the order they first
            // appear.
            Assert.Equal(new[] { "NASA", "CEO" }, found.AlreadyFoundAcronyms);
            Assert.Equal(2, found.NumberOfAcronymsFound);
        }

        [Fact]
        public void NumbersInTextFindsNumeralsAndWordsTogether()
        {
            var check = new NumbersInText(CheckTypes.NumCharacters) { InputText = "We saw 3 cats and five dogs in 2.5 hours." };
            // The returned pattern alternates only the numbers reported, 3 and five, inside
            // case-insensitive word bounds; 2.5 is not among them.
            Assert.Equal(@"(?i)\b(3|five)\b", check.GetInitialList(ref strings, ref counts, null));
            Assert.Equal(new[] { "3", "five" }, new[] { strings[0, 0], strings[0, 1] });
            // The same instance is checked again by setting InputText; this text yields no
            // finding, shown as an empty string.
            check.InputText = "We saw three cats and five dogs in 25 hours.";
            Assert.Equal(string.Empty, check.GetInitialList(ref strings, ref counts, null));
            // The fix turns a spelled-out number into its numeral even when it has a space instead
            // of a hyphen and a capital first letter: Twenty one becomes 21.
            Assert.Equal("21", check.GetFixString(null, LocationTypes.Main, null, null, "Twenty one", 0));
        }

        [Fact]
        public void OxfordCommasFindsListsEndedBothWays()
        {
            var check = new OxfordCommas { InputText = "We ate apples, pears and plums. They sang, danced, and laughed." };
            // This overload takes no paragraph array and reads InputText alone.
            Assert.NotEqual(string.Empty, check.GetInitialList(ref strings, ref counts));
            // One list ends with a comma before and and one without, so each form is counted once
            // in row 0.
            Assert.Equal(new[] { 1, 1 }, new[] { counts[0, 0], counts[0, 1] });
            // Fixing toward the serial comma puts a comma before the found text: " and" becomes ",
            // and".
            Assert.Equal(", and", check.GetFixString(null, LocationTypes.Main, null, null, " and", 0));
            check = new OxfordCommas { InputText = "We ate apples, pears and plums. They sang, danced and laughed." };
            // When every list leaves out the serial comma the forms agree and nothing is reported.
            Assert.Equal(string.Empty, check.GetInitialList(ref strings, ref counts));
        }

        [Fact]
        public void OpenBracketsAndQuotesFindsOnlyUnclosedOnes()
        {
            // Row 0 stays empty as the paragraph arrays expect; the curly apostrophe in it’s must
            // not be taken for an open quote.
            var paragraphs = new[] { "", "He said (quietly that it’s fine.", "All (closed) and “quoted” here.", "She said “yes and left" };
            new OpenBracketsAndQuotes().GetInitialList(ref strings, ref counts, paragraphs);
            // Each unclosed mark fills its own row with the text from the mark to the end of its
            // paragraph.
            Assert.Equal(new[] { "(quietly that it’s fine.", "“yes and left" }, new[] { strings[0, 0], strings[1, 0] });
            strings = new string[1, 1];
            // Only the fully closed paragraph is checked here, so the result is an empty string.
            Assert.Equal(string.Empty, new OpenBracketsAndQuotes().GetInitialList(ref strings, ref counts, new[] { "", paragraphs[2] }));
        }

        [Fact]
        public void HeaderCapsMarksTheHeadingThatDiffersFromItsLevel()
        {
            var paragraphs = new[] { "", "Introduction to the System", "Text.", "Results of the NASA study", "Methods and Materials" };
            var check = new HeaderCapsBase(CheckTypes.CapOfHeadings);
            // Rows 1, 3 and 4 share type code 101 and row 2 has 10; of the three, only row 3 is in
            // sentence case.
            check.GetInitialList(null, ref strings, ref counts, new[] { 0, 101, 10, 101, 101 }, 100, paragraphs, "NASA", "", null, null, null, null, null);
            // Row 3 (sentence case, 2) differs from the level's title case (7): a main location.
            Assert.Equal(new[] { 2, 2, 7 }, new[] { counts[3, 0], counts[3, 1], counts[3, 2] });
            // A row that agrees with its level shows the same code in columns 1 and 2.
            Assert.Equal(counts[1, 1], counts[1, 2]);
            var changed = false;
            // Mode 1 gives title case but keeps of and the in lower case, and NASA, passed in as a
            // known word, keeps its capitals.
            Assert.Equal("Results of the NASA Study", check.ConvertCase(null, 1, paragraphs[3], "NASA", "", ref changed, "", ""));
            // Mode 2 gives sentence case: only the first word keeps its capital.
            Assert.Equal("Introduction to systems", check.ConvertCase(null, 2, "INTRODUCTION TO SYSTEMS", "", "", ref changed, "", ""));
            check.GetInitialList(null, ref strings, ref counts, new[] { 0, 101, 101 }, 100, new[] { "", "One Two", "Three Four" }, "", "", null, null, null, null, null);
            // Two same-level headings in the same case give no finding, and counts comes back as a
            // zeroed 2x2 array.
            Assert.Equal(new int[2, 2], counts);
        }

        [Fact]
        public void AbbreviationsBaseFindsAnAbbreviationDefinedTwoWays()
        {
            var check = new AbbreviationsBase(CheckTypes.AbbrevWithTwoDefinitions)
            {
                InputText = "The critical path method (CPM) helps. A CPM (critical planning model) differs. CPM again.",
                ListOfAllAcronyms = "CPM"
            };
            // AcronymsSentenceMethod collects the definitions from InputText first;
            // ListOfAcronymDefinitions then returns the one found first for CPM.
            check.AcronymsSentenceMethod();
            Assert.Equal("critical path method", check.ListOfAcronymDefinitions());
            check.AcronymSentenceReturnMatches(null, ref strings, ref counts, CheckTypes.AbbrevWithTwoDefinitions.Id, false);
            // Columns 0, 2 and 4 of row 0 hold the later definition, the earlier one and the
            // acronym itself.
            Assert.Equal(new[] { "critical planning model", "critical path method", "CPM" }, new[] { strings[0, 0], strings[0, 2], strings[0, 4] });
            // counts is reset so the second call starts from zeros.
            counts = new int[2, 2];
            // Asked for the used-only-once check instead, nothing is counted, since CPM appears
            // three times.
            check.AcronymSentenceReturnMatches(null, ref strings, ref counts, CheckTypes.AbbrevUsedOnlyOnce.Id, false);
            Assert.Equal(new int[2, 2], counts);
        }

        [Fact]
        public void AbbreviationsInTwoFormsFixesToTheOtherForm()
        {
            var issue = new Issue { MainTextFound = "NASA", ReverseTextFound = "N.A.S.A." };
            // The found form is swapped for the other form and a trailing possessive is kept:
            // NASA's becomes N.A.S.A.'s.
            Assert.Equal("N.A.S.A.'s", new AbbreviationsInTwoForms().GetFixString(null, LocationTypes.Main, null, issue, "NASA's", 0));
            // At the reverse location the main form is returned whatever the case of the text
            // passed in.
            Assert.Equal("NASA", new AbbreviationsInTwoForms().GetFixString(null, LocationTypes.Reverse, null, issue, "n.a.s.a.", 0));
        }

        // A list item that already ends in a mark has that mark replaced by the list's sign (7, semicolons), not kept before it.
        [Fact]
        public void ListItemPunctuationFixReplacesTheItemsOwnMark()
        {
            var issue = new Issue { FixCode = 7 };
            // The expected sign is read from PunctuationSigns at the issue's fix code, 7, instead
            // of being written out as a literal.
            Assert.Equal("plums" + new PunctuationSigns().PunctuationSymbols(true)[7], new TorvoTor.PerfectIt.Core.Checks.BulletsAndLists.Punc(CheckTypes.BulletPuncWithinAList).GetFixString(null, LocationTypes.Main, null, issue, "plums.", 0));
        }

        // Backslash codes in a wildcard replacement become their characters: \s a non-breaking space, \r a paragraph mark.
        [Fact]
        public void WildcardFixTurnsTheNonBreakingSpaceAndParagraphCodesIntoTheirCharacters()
        {
            var issue = new Issue { MainTextFound = "10 kg", ReverseTextFound = @"10\skg\r" };
            Assert.Equal("10\u00A0kg\r", new TorvoTor.PerfectIt.Core.Checks.Wildcards.Wildcards().GetFixString(null, LocationTypes.Main, null, issue, "10 kg", 0));
        }

        // The \ndae marker (no replacement found) is removed from a wildcard fix, not read as a section break.
        [Fact]
        public void WildcardFixRemovesTheNoReplacementMarker()
        {
            var issue = new Issue { MainTextFound = "10 kg", ReverseTextFound = @"10 kg\ndae" };
            Assert.Equal("10 kg", new TorvoTor.PerfectIt.Core.Checks.Wildcards.Wildcards().GetFixString(null, LocationTypes.Main, null, issue, "10 kg", 0));
        }

        // House-style comment markers are literal text: "C++" and "[??]" are found as written, not read as a pattern.
        [Fact]
        public void CommentCheckFindsHouseStyleMarkersHoldingPatternCharactersAsWritten()
        {
            // Each FindReplace row has eight columns; only column 0, the marker text, is filled
            // here.
            var style = new TorvoTor.PerfectIt.Styles.Legacy.DataTypes.StyleResults { BespokeExists = true, FindReplace = new[,] { { "C++", "", "", "", "", "", "", "" }, { "[??]", "", "", "", "", "", "", "" } } };
            var check = new CommentCheck { InputText = "Why? Ask [??] now.\r", StyleData = style };
            string[,] found = null;
            // found starts as null, so the finder has to create the array itself.
            check.GetInitialList(ref found, ref counts, new[] { "", "Why?" }, new[] { "", "Why? Ask [??] now." });
            // The marker comes back with the space that follows it in the text.
            Assert.Equal("[??] ", found[0, 0]);
        }

        /// <summary>
        /// Spelling service that accepts every word.
        /// </summary>
        private class Speller : TorvoTor.Spelling.ISpellingService
        {
            public bool TestWord(string word) => true;
        }

        // A British/American pair of variant type 11 is swapped on the upper-cased text; a fix ending in ISE keeps all its letters.
        [Fact]
        public void BritishAmericanFixOfTypeElevenKeepsTheWholeWord()
        {
            var data = new FixData
            {
                TestType = CheckTypes.IntlSpelling,
                arrTextFromRanges = new[,] { { "realize" } },
                arrStringResults = new[,] { { "realize", "realise", "realize", "realise" } },
                arrCountResults = new[,] { { 1, 1, 11, 0 } },
            };
            // Count column 2 of row 0 holds the variant type 11, and row 0 of the built array is
            // the fix text for that row.
            Assert.Equal("realise", new Fix(new Speller(), new TorvoTor.Logging.NLog.MemoryLoggerService()).BuildFixArray(data, 0)[0, 0]);
        }

        // A compound-words fix that turns a hyphen into a space is labelled as using a space.
        [Fact]
        public void CompoundWordsLabelForAHyphenTurnedIntoASpaceSaysSpace()
        {
            var data = new FixData
            {
                TestType = CheckTypes.CompoundWords,
                arrTextFromRanges = new[,] { { "well-known" } },
                arrStringResults = new[,] { { "", "", "well-known", "well known", "", "", "", "" } },
                arrCountResults = new[,] { { 1, 1, 1, 0 } },
            };
#pragma warning disable 618
            var label = new Fix(new Speller(), new TorvoTor.Logging.NLog.MemoryLoggerService()).BuildOptionButtonArray(data, new[,] { { "well known" } })[0, 0];
#pragma warning restore 618
            Assert.EndsWith("use a space", label);
        }

        // Spelling variations run with no style data, as the check allows.
        [Fact]
        public void SpellingVariationsRunsWithNoStyleData()
        {
            var check = new SpellingVariations { InputText = "We realise it." };
            // StyleData is never set on this check; an empty string means no variation was
            // reported.
            Assert.Equal(string.Empty, check.GetInitialList(new Speller(), ref strings, ref counts));
        }
    }
}
