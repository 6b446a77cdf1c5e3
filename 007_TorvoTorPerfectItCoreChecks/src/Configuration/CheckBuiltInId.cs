/*
 * Gives every built-in check a readable constant id equal to its number in GlobalVar. The numbers
 * stay defined in one place, while code can name CheckBuiltInId members, for instance as switch
 * case labels. Since every field is const and initialised from a const, the whole class is
 * evaluated at compile time.
 */
using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
    /// <summary>
    /// Ids of the built-in checks that CheckTypes builds, one per check number in GlobalVar.
    /// </summary>
    public static class CheckBuiltInId
    {
        /// <summary>
        /// A const value is copied into every assembly that uses it when that assembly is compiled.
        /// If a GlobalVar number changes, those assemblies must be rebuilt, or they keep the old
        /// number.
        /// </summary>
        public const int HyphenationSpaces = GlobalVar.TestHyphenationSpaces;
        public const int HyphenationWords = GlobalVar.TestHyphenationWords;
        public const int EnDashHyphens = GlobalVar.TestEnDashHyphens;
        public const int EnDashSpaces = GlobalVar.TestEnDashSpaces;
        public const int EmDash = GlobalVar.TestEmDash;
        public const int ConfusedWords = GlobalVar.TestConfusedWords;
        public const int Wildcards = GlobalVar.TestWildcards;
        public const int PreferredSpelling = GlobalVar.TestPreferredSpelling;
        public const int IntlSpelling = GlobalVar.TestIntlSpelling;
        public const int LanguageTool = GlobalVar.TestLanguageTool;
        public const int Spag = GlobalVar.TestSpag;
        public const int Accents = GlobalVar.TestAccents;
        public const int NumCharacters = GlobalVar.TestNumCharacters;
        public const int StylePoints = GlobalVar.TestStylePoints;
        public const int IsoCurrencyCodes = GlobalVar.TestIsoCurrencyCodes;
        public const int CommonTypos = GlobalVar.TestCommonTypos;
        public const int WarningWords = GlobalVar.TestWarningWords;
        public const int Contractions = GlobalVar.TestContractions;
        public const int CompoundWords = GlobalVar.TestCompoundWords;
        public const int Italics = GlobalVar.TestItalics;
        /// <summary>
        /// Each abbreviation rule and its defined-phrase counterpart are separate constants from
        /// separate GlobalVar fields. A switch that handles one of a pair needs its own case for
        /// the other.
        /// </summary>
        public const int AbbrevInTwoForms = GlobalVar.TestAbbrevInTwoForms;
        public const int DefinedPhraseInTwoForms = GlobalVar.TestDefinedPhraseInTwoForms;
        public const int AbbrevWithTwoDefinitions = GlobalVar.TestAbbrevWithTwoDefinitions;
        public const int DefinedPhraseWithTwoDefinitions = GlobalVar.TestDefinedPhraseWithTwoDefinitions;
        public const int AbbrevUsedBeforeDefinition = GlobalVar.TestAbbrevUsedBeforeDefinition;
        public const int DefinedPhraseUsedBeforeDefinition = GlobalVar.TestDefinedPhraseUsedBeforeDefinition;
        public const int AbbrevDefinedTwice = GlobalVar.TestAbbrevDefinedTwice;
        public const int DefinedPhraseDefinedTwice = GlobalVar.TestDefinedPhraseDefinedTwice;
        public const int AbbrevWithoutDefinitions = GlobalVar.TestAbbrevWithoutDefinitions;
        public const int DefinedPhraseWithoutDefinitions = GlobalVar.TestDefinedPhraseWithoutDefinitions;
        public const int AbbrevNotUsed = GlobalVar.TestAbbrevNotUsed;
        public const int DefinedPhraseNotUsed = GlobalVar.TestDefinedPhraseNotUsed;
        public const int AbbrevUsedOnlyOnce = GlobalVar.TestAbbrevUsedOnlyOnce;
        public const int DefinedPhraseUsedOnlyOnce = GlobalVar.TestDefinedPhraseUsedOnlyOnce;
        public const int CapOfPhrases = GlobalVar.TestCapOfPhrases;
        public const int CapOfHeadings = GlobalVar.TestCapOfHeadings;
        public const int LongQuotes = GlobalVar.TestLongQuotes;
        public const int LongSentences = GlobalVar.TestLongSentences;
        public const int OxfordComma = GlobalVar.TestOxfordComma;
        public const int ChemicalSymbols = GlobalVar.TestChemicalSymbols;
        public const int OpenBrackets = GlobalVar.TestOpenBrackets;
        public const int Superscript = GlobalVar.TestSuperscript;
        public const int BulletPuncWithinAList = GlobalVar.TestBulletPuncWithinAList;
        public const int PuncWithinANoList = GlobalVar.TestPuncWithinANoList;
        public const int BulletCapWithinAList = GlobalVar.TestBulletCapWithinAList;
        public const int CapWithinANoList = GlobalVar.TestCapWithinANoList;
        /// <summary>
        /// These table ids spell out Table where their GlobalVar fields use Tbl, as in TablePunc =
        /// GlobalVar.TestTblPunc. A search for one spelling will not find the other.
        /// </summary>
        public const int TablePunc = GlobalVar.TestTblPunc;
        public const int CapInTables = GlobalVar.TestCapInTbls;
        public const int TableTitlesConsistency = GlobalVar.TestTblTitlesConsistency;
        public const int TableBoxFigureOrder = GlobalVar.TestTblBoxFigureOrder;
        public const int TableTitlesMissing = GlobalVar.TestTblTitlesMissing;
        public const int EditorialComments = GlobalVar.TestEditorialComments;
        /// <summary>
        /// Nothing here keeps the ids distinct. If two GlobalVar fields held the same number, using
        /// both ids as case labels in one switch would not compile, because C# rejects duplicate
        /// case labels.
        /// </summary>
        public const int ExtraTest1 = GlobalVar.TestExtraTest1;
        public const int ExtraTest2 = GlobalVar.TestExtraTest2;
        public const int AdditionalTasks = GlobalVar.TestAdditionalTasks;
        public const int GenerateAbbrevTable = GlobalVar.TestGenerateAbbrevTable;
        public const int AutoFix = GlobalVar.TestAutoFix;
        /// <summary>
        /// Cleanup is the last id. A new built-in check needs both a GlobalVar number and a
        /// matching constant here.
        /// </summary>
        public const int Cleanup = GlobalVar.TestCleanup;
    }
}
