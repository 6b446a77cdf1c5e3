/*
 * Integer identifiers for individual tests, grouped by kind: hyphenation and dashes, spelling and
 * word lists, abbreviations and defined phrases, capitalisation, lists, tables, and closing tasks
 * such as autofix and cleanup.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public static class GlobalVar
    {
        /// <summary>
        /// IDs run from 1 without a gap up to 52; the next one is 54, so 53 has no name.
        /// </summary>
        public const int TestHyphenationSpaces = 1;
        public const int TestHyphenationWords = 2;
        public const int TestEnDashHyphens = 3;
        public const int TestEnDashSpaces = 4;
        public const int TestEmDash = 5;
        /// <summary>
        /// Consecutive IDs from 6 to 20 cover the word-level tests: confused words, wildcards,
        /// spellings, accents, typos, contractions, compound words and italics.
        /// </summary>
        public const int TestConfusedWords = 6;
        public const int TestWildcards = 7;
        public const int TestPreferredSpelling = 8;
        public const int TestIntlSpelling = 9;
        public const int TestLanguageTool = 10;
        public const int TestSpag = 11;
        public const int TestAccents = 12;
        public const int TestNumCharacters = 13;
        public const int TestStylePoints = 14;
        public const int TestIsoCurrencyCodes = 15;
        public const int TestCommonTypos = 16;
        public const int TestWarningWords = 17;
        public const int TestContractions = 18;
        public const int TestCompoundWords = 19;
        public const int TestItalics = 20;
        /// <summary>
        /// Abbreviation and defined-phrase tests come in pairs from 21 to 34: each odd ID is an
        /// abbreviation test and the next even ID is the matching defined-phrase test, so 25 and 26
        /// both mean "used before definition".
        /// </summary>
        public const int TestAbbrevInTwoForms = 21;
        public const int TestDefinedPhraseInTwoForms = 22;
        public const int TestAbbrevWithTwoDefinitions = 23;
        public const int TestDefinedPhraseWithTwoDefinitions = 24;
        public const int TestAbbrevUsedBeforeDefinition = 25;
        public const int TestDefinedPhraseUsedBeforeDefinition = 26;
        public const int TestAbbrevDefinedTwice = 27;
        public const int TestDefinedPhraseDefinedTwice = 28;
        public const int TestAbbrevWithoutDefinitions = 29;
        public const int TestDefinedPhraseWithoutDefinitions = 30;
        public const int TestAbbrevNotUsed = 31;
        public const int TestDefinedPhraseNotUsed = 32;
        public const int TestAbbrevUsedOnlyOnce = 33;
        public const int TestDefinedPhraseUsedOnlyOnce = 34;
        public const int TestCapOfPhrases = 35;
        public const int TestCapOfHeadings = 36;
        public const int TestLongQuotes = 37;
        public const int TestLongSentences = 38;
        public const int TestOxfordComma = 39;
        public const int TestChemicalSymbols = 40;
        public const int TestOpenBrackets = 41;
        public const int TestSuperscript = 42;
        public const int TestEllipses = 43;
        /// <summary>
        /// List tests split bulleted lists from lists without bullets, giving each kind one
        /// punctuation ID and one capitalisation ID (44 to 47).
        /// </summary>
        public const int TestBulletPuncWithinAList = 44;
        public const int TestPuncWithinANoList = 45;
        public const int TestBulletCapWithinAList = 46;
        public const int TestCapWithinANoList = 47;
        /// <summary>
        /// IDs 48 to 52 cover table punctuation, table capitalisation and the titles and order of
        /// tables, boxes and figures.
        /// </summary>
        public const int TestTblPunc = 48;
        public const int TestCapInTbls = 49;
        public const int TestTblTitlesConsistency = 50;
        public const int TestTblBoxFigureOrder = 51;
        public const int TestTblTitlesMissing = 52;
        public const int TestEditorialComments = 54;
        public const int TestExtraTest1 = 55;
        public const int TestExtraTest2 = 56;
        public const int TestAdditionalTasks = 57;
        public const int TestGenerateAbbrevTable = 58;
        public const int TestAutoFix = 59;
        public const int TestCleanup = 60;
        /// <summary>
        /// This is one above the largest ID, TestCleanup at 60, so an array of TestHighestNumber
        /// entries indexed by ID covers every number from 0 to 60.
        /// </summary>
        public const int TestHighestNumber = 61;
    }
}
