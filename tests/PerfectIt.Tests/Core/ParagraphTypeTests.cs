/*
 * Tests the gather helpers that classify paragraphs: keyword headers such as reference and
 * glossary headings, list marker kinds, reference detection by bracketed numbers, the graphics
 * array bounds and the ParagraphTypes predicates. Keyword wraps CheckKeyWords with X as the second
 * argument and 0 after the paragraph number, and passes four header positions by ref so a test can
 * watch them change across calls.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using Xunit;

namespace PerfectIt.Tests.Core
{
    public class ParagraphTypeTests
    {
        /// <summary>
        /// The four ref ints remember paragraph numbers of headers found so far and are updated in
        /// place by each call.
        /// </summary>
        private static int Keyword(string word, string text, int size, int para, ref int abbrev, ref int glossary, ref int firstRef, ref int secondRef) =>
            GatherMethods.CheckKeyWords(word, "X", size, text, ref abbrev, ref glossary, ref firstRef, para, 0, ref secondRef);

        [Fact]
        public void ReferenceHeadersFillTwoSlotsAndALaterOneReplacesTheFirst()
        {
            int abbrev = 0, glossary = 0, firstRef = 0, secondRef = 0;
            // A lower-case keyword still matches the upper-case heading text.
            Assert.Equal((int)ParagraphTypes.ExpectedType.ReferencesHeader, Keyword("symbols", "SYMBOLS PAIRED ACRMS", 30, 5, ref abbrev, ref glossary, ref firstRef, ref secondRef));
            Keyword("SYMBOLS", "SYMBOLS PAIRED ACRMS", 30, 8, ref abbrev, ref glossary, ref firstRef, ref secondRef);
            Keyword("SYMBOLS", "SYMBOLS PAIRED ACRMS", 30, 9, ref abbrev, ref glossary, ref firstRef, ref secondRef);
            // After headers at paragraphs 5, 8 and 9 the two slots hold 9 and 8.
            Assert.Equal((9, 8), (firstRef, secondRef));

            // Too long a paragraph is no header.
            Assert.Equal(0, Keyword("SYMBOLS", "SYMBOLS PAIRED ACRMS", 40, 12, ref abbrev, ref glossary, ref firstRef, ref secondRef));
        }

        [Fact]
        public void AShortGlossaryWordIsOnlyRememberedAsAPossibleGlossary()
        {
            int abbrev = 0, glossary = 0, firstRef = 0, secondRef = 0;
            // A Glossary header of size 10 returns 0 but records paragraph 3 in the glossary slot,
            // leaving the others at 0.
            Assert.Equal(0, Keyword("Glossary", "Glossary", 10, 3, ref abbrev, ref glossary, ref firstRef, ref secondRef));
            Assert.Equal((3, 0, 0), (glossary, abbrev, firstRef));
        }

        [Fact]
        public void AGlossaryHeaderWhoseFirstWordIsInItsListIsATableOfAcronymsHeader()
        {
            int abbrev = 0, glossary = 0, firstRef = 0, secondRef = 0;
            // Here the keyword, the text and the only word in it are all GLOSSARY, with a size of
            // 8.
            Assert.Equal((int)ParagraphTypes.ExpectedType.TableOfAcronymsHeader,
                GatherMethods.CheckKeyWords("GLOSSARY", "GLOSSARY", 8, "GLOSSARY", ref abbrev, ref glossary, ref firstRef, 4, 0, ref secondRef));
        }

        [Fact]
        public void ListMarkersAreClassedByTheirFirstCharacter()
        {
            // Each marker maps to a class code: lower-case letters and roman numerals to 97,
            // capitals to 65, digits to 48 and a bullet to its own code 8226; a marker starting
            // with punctuation gives 1.
            Assert.Equal(97, GatherMethods.fnClassifyListType("iv."));
            Assert.Equal(65, GatherMethods.fnClassifyListType("B)"));
            Assert.Equal(48, GatherMethods.fnClassifyListType("2]"));
            Assert.Equal(8226, GatherMethods.fnClassifyListType("\u2022"));
            Assert.Equal(1, GatherMethods.fnClassifyListType(".)"));
        }

        [Fact]
        public void BracketedNumbersMakeAReferenceOnlyIfDenseEnough()
        {
            Assert.True(GatherMethods.IsItAReference("Smith and Jones [12]."));
            // Round brackets do not count as a reference marker.
            Assert.False(GatherMethods.IsItAReference("Smith and Jones (12)."));
            var longText = new string('x', 320);
            // Past 320 characters, three bracketed numbers are too sparse, while four are enough.
            Assert.False(GatherMethods.IsItAReference(longText + "[1][2][3]"));
            Assert.True(GatherMethods.IsItAReference(longText + "[1][2][3][4]"));
        }

        [Fact]
        public void AGraphicEndingWithTheLastParagraphLeavesTheFiguresArrayInBounds()
        {
            int level = 0;
            // A figure at the last paragraph, 5, with a three-element array returns false without
            // indexing past the end.
            Assert.False(GatherMethods.addToGraphicsArray(new[] { 5 }, new int[3], 5, ref level, 2));
        }

        [Fact]
        public void BlankTableAndListTypesAreTold()
        {
            // An aligner-inserted paragraph counts as blank, while a blank inside a table does
            // not.
            Assert.True(ParagraphTypes.IsBlank((int)ParagraphTypes.ExpectedType.AlignerInserted));
            Assert.False(ParagraphTypes.IsBlank((int)ParagraphTypes.ExpectedType.BlankInTable));
            Assert.True(ParagraphTypes.ExpectedType.BulletInTable.IsTable());
            Assert.True(ParagraphTypes.IsBulletOrList((int)ParagraphTypes.ExpectedType.BulletInTable));
            Assert.False(ParagraphTypes.ExpectedType.TitleInTableBold.IsTable());
            // A bold table title is not a table type, but it has its own predicate.
            Assert.True(ParagraphTypes.ExpectedType.TitleInTableBold.IsTableTitle());
            Assert.False(ParagraphTypes.ExpectedType.ParaInBullets.IsHeader());
        }
    }
}
