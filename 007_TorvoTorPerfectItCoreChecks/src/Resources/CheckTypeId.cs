/*
 * Numbers the legacy check types as consecutive constants from 1001 to 1067, one per type, so 67
 * types have no gaps or repeats. They can therefore all appear as case labels in one switch. The
 * names are in ordinal, case-sensitive alphabetical order, and the numbers follow that order.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Ids of the legacy check types named in switch statements. Their numbers are not in the first commit: each takes its own number above the built-in check numbers of GlobalVar, so none is taken for a built-in check.
    /// </summary>
    public static class CheckTypeId
    {
        /// <summary>
        /// Numbering starts at 1001, and each following name adds one.
        /// </summary>
        public const int AbbreviationsDefinedMoreThanOnceLongestFirst = 1001;
        public const int AbbreviationsDefinedTwoWaysLongestFirst = 1002;
        public const int AbbreviationsInTwoForms = 1003;
        public const int AbbreviationsUsedBeforeDefinedLongestFirst = 1004;
        public const int Accents = 1005;
        public const int BracketsAndQuotesLeftOpen = 1006;
        public const int BulletListsAllEndWithFullstop = 1007;
        public const int BulletListsAllEndWithoutFullstop = 1008;
        public const int BulletListsBeginningWithLowercase = 1009;
        public const int BulletListsBeginningWithUppercase = 1010;
        public const int CapitalizationOfHeadings = 1011;
        public const int CapitalizationOfPhrases = 1012;
        public const int CommentsLeftInDocumentText = 1013;
        public const int CommonTypos = 1014;
        public const int CompoundWords = 1015;
        public const int ConsistentEndashAllUppercase = 1016;
        public const int ConsistentEndashMixedcase = 1017;
        public const int ConsistentHyphenationAllUppercase = 1018;
        public const int ConsistentHyphenationMixedcase = 1019;
        public const int Contractions = 1020;
        public const int DefinedAbbreviationsNotStringmatch = 1021;
        public const int DefinedAbbreviationsUsedOnce = 1022;
        /// <summary>
        /// Names ending in _0 are kept exactly as they are. The suffix is part of the identifier
        /// and has no effect on the number.
        /// </summary>
        public const int EEndPunctuation_0 = 1023;
        public const int ENumberEndPunctuation_0 = 1024;
        public const int EPunctuation_0 = 1025;
        public const int FinalizationTasks = 1026;
        public const int ItalicsForPreferredSpellings = 1027;
        public const int NumbersInSentencesAllUppercase = 1028;
        public const int OxfordCommaNotUsed = 1029;
        /// <summary>
        /// The PMultiple names come before ParagraphAndTableCellPunctuation because ordinal order
        /// puts capital M (0x4D) ahead of lower-case a (0x61). The numbering follows that order,
        /// not a case-insensitive one.
        /// </summary>
        public const int PMultipleCaps_0 = 1030;
        public const int PMultipleOthers_0 = 1031;
        public const int PMultipleSpaces_0 = 1032;
        public const int PMultipleSymbols_0 = 1033;
        public const int ParagraphAndTableCellPunctuation = 1034;
        public const int PhrasesToAvoidConsider = 1035;
        public const int PreferredSpelling = 1036;
        public const int ScapFormat = 1037;
        public const int ScurrencyFormat = 1038;
        public const int SdateFormat = 1039;
        public const int SdateOrderAlignment = 1040;
        public const int SdescribeComponents = 1041;
        /// <summary>
        /// Every value is a compile-time constant copied into the code that uses it. Renumbering
        /// means rebuilding every caller, and any number saved elsewhere would then refer to a
        /// different type.
        /// </summary>
        public const int ShyphenUtilisation = 1042;
        public const int SimilarWords = 1043;
        public const int SincluseFrench = 1044;
        public const int SincluseNorwegian = 1045;
        public const int SlegalReferenceFrance = 1046;
        public const int SlegalReferenceItaly = 1047;
        public const int SlinksHypertextFormatting = 1048;
        public const int SmagnitudeDefinition = 1049;
        public const int SmetricFormat = 1050;
        public const int SnumberDigitIntervals = 1051;
        public const int SobscurePhrases = 1052;
        public const int SpellingVariations = 1053;
        public const int SphoneFormat = 1054;
        public const int SpoliticalCorrect = 1055;
        public const int SpreferredSpelling = 1056;
        public const int Ssplit = 1057;
        public const int StylePoints = 1058;
        public const int SuperscriptSubscript = 1059;
        public const int Swia = 1060;
        public const int TableFigureBoxTitlesAreMissing = 1061;
        public const int TableFigureBoxTitlesUseSameCapitalization = 1062;
        public const int TableHeadingStartWithCapitalLetter = 1063;
        public const int TablesFiguresBoxesInAscendingOrder = 1064;
        public const int TypoAckwledgement = 1065;
        public const int UndefinedAbbreviationsLongestFirst = 1066;
        /// <summary>
        /// This is the last number, so the next free one is 1068. Appending a new type there keeps
        /// every existing number. Inserting it in name order would shift all the numbers after it.
        /// </summary>
        public const int WildcardFindAndReplaceSearches = 1067;
    }
}
