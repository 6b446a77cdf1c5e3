/*
 * Holds the string values the checks share: single-character symbols, top-level message keys, and
 * nested static classes that sort per-check texts by role, such as name, display name, help,
 * tooltip, prerequisites, second text and category comment labels. Each text value is the dotted
 * path of its own declaration, so Constants.Checks.Help.Accents holds
 * "Constants.Checks.Help.Accents", and no two members share a value. There is no state and no call
 * order to keep. Every member is a compile-time const, which C# copies into each assembly that
 * reads it, so such an assembly keeps an old value until it is rebuilt.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Constants of the checks. The texts (check names, descriptions, labels, messages) are not in the
    /// first commit: each returns a placeholder made from its key. The symbols hold their characters.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Top-level text keys follow the pattern "Constants." plus the member name, one segment
        /// shorter than the nested groups below, so this member holds
        /// "Constants.APPEARS_AS_ITALIC". Because every member here is const, any of them can serve
        /// as a case label in a switch statement or as an attribute argument, which a static
        /// readonly field could not.
        /// </summary>
        public const string APPEARS_AS_ITALIC = "Constants.APPEARS_AS_ITALIC";
        /// <summary>
        /// One ASCII apostrophe, U+0027, the straight form. It is a different character from
        /// TrailingRightQuotationMarkString (U+2019), so an ordinal comparison or a Replace call
        /// using one never matches the other.
        /// </summary>
        public const string ApostropheString = "'";
        /// <summary>
        /// A single caret. In a .NET regular expression the caret is a start-of-input anchor, or a
        /// negation just inside square brackets, so if this value goes into a pattern it has to
        /// pass through Regex.Escape to be matched literally.
        /// </summary>
        public const string Caret = "^";
        /// <summary>
        /// The not sign, U+00AC, one character long. Splitting with string.Split on it yields one
        /// more part than there are delimiters, so "a¬b¬c" gives three parts, and any text that
        /// already holds this character is split at that point as well. It has no special meaning
        /// in .NET regular expressions, so it needs no escaping there.
        /// </summary>
        public const string Delimiter = "¬";
        /// <summary>
        /// I_WILL_ALWAYS_USE_ITALICS and I_WILL_NEVER_USE_ITALICS are separate top-level keys whose
        /// names and values differ only in ALWAYS and NEVER. Code that tells them apart should
        /// compare against the members themselves, because a hand-typed copy of the text would stop
        /// matching once a value changes.
        /// </summary>
        public const string I_WILL_ALWAYS_USE_ITALICS = "Constants.I_WILL_ALWAYS_USE_ITALICS";
        public const string I_WILL_NEVER_USE_ITALICS = "Constants.I_WILL_NEVER_USE_ITALICS";
        /// <summary>
        /// Left single quotation mark, U+2018, the opening partner of
        /// TrailingRightQuotationMarkString (U+2019). Neither of them equals ApostropheString, so
        /// code that looks for every form of apostrophe or single quote has to test all three
        /// values.
        /// </summary>
        public const string LEFT_SINGLE_QUOTE = "‘";
        /// <summary>
        /// A line feed only, U+000A, one character long. It is not Environment.NewLine, which on
        /// Windows is the two characters carriage return and line feed. A carriage-return line-feed
        /// pair can be built as vbCr + NewlineCharacter, and that concatenation of two consts is
        /// itself a constant.
        /// </summary>
        public const string NewlineCharacter = "\n";
        /// <summary>
        /// OTHER_TIME and OTHER_TIMES differ by one trailing S and hold different values,
        /// "Constants.OTHER_TIME" and "Constants.OTHER_TIMES". Nothing here chooses between them,
        /// so the caller picks the member.
        /// </summary>
        public const string OTHER_TIME = "Constants.OTHER_TIME";
        public const string OTHER_TIMES = "Constants.OTHER_TIMES";
        /// <summary>
        /// The only value in the file with a composite format item.
        /// string.Format(PERFECTIT_MSG_ERROR_GEN1b, 42) gives "Constants.PERFECTIT_MSG_ERROR_GEN1b
        /// 42", and any arguments after the first are ignored. Calling string.Format with no
        /// argument throws FormatException, because nothing fills index 0. Using the value without
        /// formatting leaves the literal {0} in the text.
        /// </summary>
        public const string PERFECTIT_MSG_ERROR_GEN1b = "Constants.PERFECTIT_MSG_ERROR_GEN1b {0}";
        /// <summary>
        /// One double-quote character. The backslash escape makes the value one character long, not
        /// two. Counting or stripping quotes with it does not touch curly double quotes, which are
        /// different code points.
        /// </summary>
        public const string Quote = "\"";
        public const string Semicolon = ";";
        public const string TOTAL = "Constants.TOTAL";
        /// <summary>
        /// Right single quotation mark, U+2019. Despite the String suffix it is a single character.
        /// It closes a quote opened with LEFT_SINGLE_QUOTE and is also the curly form of an
        /// apostrophe, so the same character can stand in text for either role.
        /// </summary>
        public const string TrailingRightQuotationMarkString = "’";
        /// <summary>
        /// Carriage return only, U+000D. If text with carriage-return line-feed endings is split on
        /// NewlineCharacter, each line keeps a trailing carriage return, so "a\r\nb" splits into
        /// "a\r" and "b". This constant is the character such a line has to be trimmed of or
        /// compared against.
        /// </summary>
        public const string vbCr = "\r";
        /// <summary>
        /// Labels for comments raised under each check category, one nested class per category.
        /// Values carry the whole path, so Capitals.BinaryIncorrectListCap and
        /// Lists.TrinaryIncorrectListCap hold
        /// "Constants.CategoryCommentLabels.Capitals.BinaryIncorrectListCap" and
        /// "Constants.CategoryCommentLabels.Lists.TrinaryIncorrectListCap". Close as the names are,
        /// the two never compare equal.
        /// </summary>
        public static class CategoryCommentLabels
        {
            /// <summary>
            /// Each member's value is "Constants.CategoryCommentLabels.Abbreviations." followed by
            /// its member name. A new member should keep its value equal to its own dotted path,
            /// because the uniqueness of values across all groups rests on that pattern. Renaming a
            /// member without changing its value, or the reverse, breaks it.
            /// </summary>
            public static class Abbreviations
            {
                public const string AbbreviationDefinedAfter = "Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedAfter";
                public const string AbbreviationDefinedMoreThanOnce = "Constants.CategoryCommentLabels.Abbreviations.AbbreviationDefinedMoreThanOnce";
                public const string AbbreviationNotUsed = "Constants.CategoryCommentLabels.Abbreviations.AbbreviationNotUsed";
                public const string AbbreviationTwoDefinitions = "Constants.CategoryCommentLabels.Abbreviations.AbbreviationTwoDefinitions";
                public const string BinaryAbbreviation = "Constants.CategoryCommentLabels.Abbreviations.BinaryAbbreviation";
                public const string BinaryDoubleFormat = "Constants.CategoryCommentLabels.Abbreviations.BinaryDoubleFormat";
            }
            public static class Accents
            {
                public const string AccentsApostrophe = "Constants.CategoryCommentLabels.Accents.AccentsApostrophe";
                public const string TrinaryDiacriticsOrIdioms = "Constants.CategoryCommentLabels.Accents.TrinaryDiacriticsOrIdioms";
            }
            /// <summary>
            /// This group holds TableBoxFigureOrder2 and TableTitlesConsistency2, while the Tables
            /// group holds TableBoxFigureOrder, TableBoxFigureOrder1 and TableTitlesConsistency.
            /// The numbered names are separate members with separate values, so a table-related
            /// label may sit in either group and has to be read from the group that declares it.
            /// </summary>
            public static class Capitals
            {
                public const string BinaryIncorrectListCap = "Constants.CategoryCommentLabels.Capitals.BinaryIncorrectListCap";
                public const string TableBoxFigureOrder2 = "Constants.CategoryCommentLabels.Capitals.TableBoxFigureOrder2";
                public const string TableTitlesConsistency2 = "Constants.CategoryCommentLabels.Capitals.TableTitlesConsistency2";
                public const string TrinaryConfusedWords = "Constants.CategoryCommentLabels.Capitals.TrinaryConfusedWords";
                public const string TrinaryIncorrectCapInTable = "Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectCapInTable";
                public const string TrinaryIncorrectHeadingCap = "Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectHeadingCap";
                public const string TrinaryIncorrectListCapHelp = "Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectListCapHelp";
                public const string TrinaryIncorrectWord = "Constants.CategoryCommentLabels.Capitals.TrinaryIncorrectWord";
                public const string TrinaryListComment = "Constants.CategoryCommentLabels.Capitals.TrinaryListComment";
                public const string TrinarySeparateFromList = "Constants.CategoryCommentLabels.Capitals.TrinarySeparateFromList";
            }
            /// <summary>
            /// Inside Constants.CategoryCommentLabels, the simple name Comments means this nested
            /// class. Its values all begin with "Constants.CategoryCommentLabels.Comments.".
            /// </summary>
            public static class Comments
            {
                /// <summary>
                /// This label is EditorialComment, singular, while the check members under Checks
                /// are named EditorialComments. The two differ in the final letter of both name and
                /// value, so neither can be found by searching with the other's exact text.
                /// </summary>
                public const string EditorialComment = "Constants.CategoryCommentLabels.Comments.EditorialComment";
                public const string LongQuote1Pt1 = "Constants.CategoryCommentLabels.Comments.LongQuote1Pt1";
                public const string LongSentence1 = "Constants.CategoryCommentLabels.Comments.LongSentence1";
            }
            public static class Dash
            {
                public const string Hyphen = "Constants.CategoryCommentLabels.Dash.Hyphen";
            }
            /// <summary>
            /// OxfordComma, OpenBrackets and Italics here share member names with checks under
            /// Checks. Those check members hold Checks paths, so a label and a check with the same
            /// member name are never equal strings.
            /// </summary>
            public static class Formats
            {
                public const string BracketsContentMayBeMisplaced = "Constants.CategoryCommentLabels.Formats.BracketsContentMayBeMisplaced";
                public const string Comma = "Constants.CategoryCommentLabels.Formats.Comma";
                public const string Italics = "Constants.CategoryCommentLabels.Formats.Italics";
                public const string OpenBrackets = "Constants.CategoryCommentLabels.Formats.OpenBrackets";
                public const string OxfordComma = "Constants.CategoryCommentLabels.Formats.OxfordComma";
                public const string ShortenSentencesBrackets = "Constants.CategoryCommentLabels.Formats.ShortenSentencesBrackets";
                public const string SuperscriptRefs = "Constants.CategoryCommentLabels.Formats.SuperscriptRefs";
                public const string WithoutNonCoordinating = "Constants.CategoryCommentLabels.Formats.WithoutNonCoordinating";
            }
            public static class Hyphenation
            {
                public const string CompoundWords = "Constants.CategoryCommentLabels.Hyphenation.CompoundWords";
                public const string HyphenationWords = "Constants.CategoryCommentLabels.Hyphenation.HyphenationWords";
            }
            /// <summary>
            /// Lists.TrinaryIncorrectListCap and Capitals.TrinaryIncorrectListCapHelp differ in
            /// group and in the Help suffix. That suffix belongs to the member name only and does
            /// not point into the Checks.Help group.
            /// </summary>
            public static class Lists
            {
                public const string FullstopBullets = "Constants.CategoryCommentLabels.Lists.FullstopBullets";
                public const string OmittedFullstopBullets = "Constants.CategoryCommentLabels.Lists.OmittedFullstopBullets";
                public const string TrinaryCheckHyphenPunc1 = "Constants.CategoryCommentLabels.Lists.TrinaryCheckHyphenPunc1";
                public const string TrinaryDeletePunc = "Constants.CategoryCommentLabels.Lists.TrinaryDeletePunc";
                public const string TrinaryIncorrectListCap = "Constants.CategoryCommentLabels.Lists.TrinaryIncorrectListCap";
                public const string TrinarySpacesAroundHyphen = "Constants.CategoryCommentLabels.Lists.TrinarySpacesAroundHyphen";
            }
            /// <summary>
            /// The largest label group, with fifteen members. Count1 and Count2 are separate keys
            /// without a format item, so unlike PERFECTIT_MSG_ERROR_GEN1b they take no argument
            /// through string.Format and come back unchanged from it. WarningWords and
            /// WarningWordsHelp are likewise two independent values.
            /// </summary>
            public static class Spelling
            {
                public const string AvoidUsingContractions = "Constants.CategoryCommentLabels.Spelling.AvoidUsingContractions";
                public const string BinaryHouseStyle = "Constants.CategoryCommentLabels.Spelling.BinaryHouseStyle";
                public const string BinaryIncorrectCap = "Constants.CategoryCommentLabels.Spelling.BinaryIncorrectCap";
                public const string BinaryIncorrectWord = "Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWord";
                public const string BinaryIncorrectWordFormat = "Constants.CategoryCommentLabels.Spelling.BinaryIncorrectWordFormat";
                public const string BinaryPreferredSpelling = "Constants.CategoryCommentLabels.Spelling.BinaryPreferredSpelling";
                public const string CommonTypos = "Constants.CategoryCommentLabels.Spelling.CommonTypos";
                public const string ConfusedWords = "Constants.CategoryCommentLabels.Spelling.ConfusedWords";
                public const string Count1 = "Constants.CategoryCommentLabels.Spelling.Count1";
                public const string Count2 = "Constants.CategoryCommentLabels.Spelling.Count2";
                public const string NumCharacters = "Constants.CategoryCommentLabels.Spelling.NumCharacters";
                public const string Use2Superscript = "Constants.CategoryCommentLabels.Spelling.Use2Superscript";
                public const string WarningWords = "Constants.CategoryCommentLabels.Spelling.WarningWords";
                public const string WarningWordsHelp = "Constants.CategoryCommentLabels.Spelling.WarningWordsHelp";
                public const string Wildcards = "Constants.CategoryCommentLabels.Spelling.Wildcards";
            }
            public static class Tables
            {
                public const string TableBoxFigureOrder = "Constants.CategoryCommentLabels.Tables.TableBoxFigureOrder";
                public const string TableBoxFigureOrder1 = "Constants.CategoryCommentLabels.Tables.TableBoxFigureOrder1";
                public const string TableTitlesConsistency = "Constants.CategoryCommentLabels.Tables.TableTitlesConsistency";
                public const string TableTitlesMissing = "Constants.CategoryCommentLabels.Tables.TableTitlesMissing";
            }
        }
        /// <summary>
        /// Per-check texts, arranged by role first and check second. Each nested class is one role
        /// and its members are checks, so one check's texts are spread across several classes, for
        /// example Checks.Name.Accents, Checks.Help.Accents and Checks.Tooltip.Accents. Within
        /// Constants, the simple name Checks binds to this nested class and not to the namespace
        /// TorvoTor.PerfectIt.Core.Checks.
        /// </summary>
        public static class Checks
        {
            /// <summary>
            /// Declares the same 58 member names, in the same alphabetical order, as Name. The two
            /// sets differ only in the DisplayName or Name segment of each value. A check added to
            /// one class needs a matching member in the other to keep that one-to-one pairing.
            /// </summary>
            public static class DisplayName
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.DisplayName.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.DisplayName.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.DisplayName.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.DisplayName.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce = "Constants.Checks.DisplayName.AbbrevUsedOnlyOnce";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.DisplayName.AbbrevWithTwoDefinitions";
                public const string AbbrevWithoutDefinitions = "Constants.Checks.DisplayName.AbbrevWithoutDefinitions";
                public const string Accents = "Constants.Checks.DisplayName.Accents";
                public const string AdditionalTasks = "Constants.Checks.DisplayName.AdditionalTasks";
                public const string AutoFix = "Constants.Checks.DisplayName.AutoFix";
                public const string BulletCapWithinAList = "Constants.Checks.DisplayName.BulletCapWithinAList";
                public const string BulletPuncWithinAList = "Constants.Checks.DisplayName.BulletPuncWithinAList";
                public const string CapInTbls = "Constants.Checks.DisplayName.CapInTbls";
                public const string CapOfHeadings = "Constants.Checks.DisplayName.CapOfHeadings";
                public const string CapOfPhrases = "Constants.Checks.DisplayName.CapOfPhrases";
                public const string CapWithinANoList = "Constants.Checks.DisplayName.CapWithinANoList";
                public const string ChemicalSymbols = "Constants.Checks.DisplayName.ChemicalSymbols";
                public const string Cleanup = "Constants.Checks.DisplayName.Cleanup";
                public const string CommonTypos = "Constants.Checks.DisplayName.CommonTypos";
                public const string CompoundWords = "Constants.Checks.DisplayName.CompoundWords";
                public const string ConfusedWords = "Constants.Checks.DisplayName.ConfusedWords";
                public const string Contractions = "Constants.Checks.DisplayName.Contractions";
                public const string DefinedPhraseDefinedTwice = "Constants.Checks.DisplayName.DefinedPhraseDefinedTwice";
                public const string DefinedPhraseInTwoForms = "Constants.Checks.DisplayName.DefinedPhraseInTwoForms";
                public const string DefinedPhraseNotUsed = "Constants.Checks.DisplayName.DefinedPhraseNotUsed";
                public const string DefinedPhraseUsedBeforeDefinition = "Constants.Checks.DisplayName.DefinedPhraseUsedBeforeDefinition";
                public const string DefinedPhraseUsedOnlyOnce = "Constants.Checks.DisplayName.DefinedPhraseUsedOnlyOnce";
                public const string DefinedPhraseWithTwoDefinitions = "Constants.Checks.DisplayName.DefinedPhraseWithTwoDefinitions";
                public const string DefinedPhraseWithoutDefinitions = "Constants.Checks.DisplayName.DefinedPhraseWithoutDefinitions";
                public const string EditorialComments = "Constants.Checks.DisplayName.EditorialComments";
                public const string EmDash = "Constants.Checks.DisplayName.EmDash";
                public const string EnDashHyphens = "Constants.Checks.DisplayName.EnDashHyphens";
                public const string EnDashSpaces = "Constants.Checks.DisplayName.EnDashSpaces";
                /// <summary>
                /// ExtraTest1 and ExtraTest2 have members only here and in Name. Help, Prereqs,
                /// Second and Tooltip declare neither of them.
                /// </summary>
                public const string ExtraTest1 = "Constants.Checks.DisplayName.ExtraTest1";
                public const string ExtraTest2 = "Constants.Checks.DisplayName.ExtraTest2";
                public const string GenerateAbbrevTable = "Constants.Checks.DisplayName.GenerateAbbrevTable";
                public const string HyphenationSpaces = "Constants.Checks.DisplayName.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.DisplayName.HyphenationWords";
                public const string IntlSpelling = "Constants.Checks.DisplayName.IntlSpelling";
                public const string IsoCurrencyCodes = "Constants.Checks.DisplayName.IsoCurrencyCodes";
                public const string Italics = "Constants.Checks.DisplayName.Italics";
                public const string LanguageTool = "Constants.Checks.DisplayName.LanguageTool";
                public const string LongQuotes = "Constants.Checks.DisplayName.LongQuotes";
                public const string LongSentences = "Constants.Checks.DisplayName.LongSentences";
                public const string NumCharacters = "Constants.Checks.DisplayName.NumCharacters";
                public const string OpenBrackets = "Constants.Checks.DisplayName.OpenBrackets";
                public const string OxfordComma = "Constants.Checks.DisplayName.OxfordComma";
                public const string PreferredSpelling = "Constants.Checks.DisplayName.PreferredSpelling";
                public const string PuncWithinANoList = "Constants.Checks.DisplayName.PuncWithinANoList";
                public const string Spag = "Constants.Checks.DisplayName.Spag";
                public const string StylePoints = "Constants.Checks.DisplayName.StylePoints";
                public const string Superscript = "Constants.Checks.DisplayName.Superscript";
                public const string TableBoxFigureOrder = "Constants.Checks.DisplayName.TableBoxFigureOrder";
                public const string TablePunc = "Constants.Checks.DisplayName.TablePunc";
                public const string TableTitlesConsistency = "Constants.Checks.DisplayName.TableTitlesConsistency";
                public const string TableTitlesMissing = "Constants.Checks.DisplayName.TableTitlesMissing";
                public const string WarningWords = "Constants.Checks.DisplayName.WarningWords";
                public const string Wildcards = "Constants.Checks.DisplayName.Wildcards";
            }
            /// <summary>
            /// Nineteen members, a subset of the check names. Several checks in Name, such as
            /// Accents and all the DefinedPhrase ones, have no member here. CapOfHeadingsHeadings
            /// appears here and in Tooltip but not in Name, so it matches no check of its own in
            /// the Name set.
            /// </summary>
            public static class Grammarly
            {
                public const string AbbrevInTwoForms = "Constants.Checks.Grammarly.AbbrevInTwoForms";
                public const string BulletCapWithinAList = "Constants.Checks.Grammarly.BulletCapWithinAList";
                public const string BulletPuncWithinAList = "Constants.Checks.Grammarly.BulletPuncWithinAList";
                public const string CapOfHeadings = "Constants.Checks.Grammarly.CapOfHeadings";
                public const string CapOfHeadingsHeadings = "Constants.Checks.Grammarly.CapOfHeadingsHeadings";
                public const string CapWithinANoList = "Constants.Checks.Grammarly.CapWithinANoList";
                public const string CompoundWords = "Constants.Checks.Grammarly.CompoundWords";
                public const string EnDashHyphens = "Constants.Checks.Grammarly.EnDashHyphens";
                public const string EnDashSpaces = "Constants.Checks.Grammarly.EnDashSpaces";
                public const string HyphenationSpaces = "Constants.Checks.Grammarly.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.Grammarly.HyphenationWords";
                public const string IntlSpelling = "Constants.Checks.Grammarly.IntlSpelling";
                public const string Italics = "Constants.Checks.Grammarly.Italics";
                public const string LongQuotes = "Constants.Checks.Grammarly.LongQuotes";
                public const string LongSentences = "Constants.Checks.Grammarly.LongSentences";
                public const string NumCharacters = "Constants.Checks.Grammarly.NumCharacters";
                public const string OxfordComma = "Constants.Checks.Grammarly.OxfordComma";
                public const string PuncWithinANoList = "Constants.Checks.Grammarly.PuncWithinANoList";
                public const string Superscript = "Constants.Checks.Grammarly.Superscript";
            }
            /// <summary>
            /// Thirty-five help keys. AdditionalTasks, AutoFix, Cleanup, ChemicalSymbols, all
            /// DefinedPhrase checks and others from Name have no member here, so a help lookup
            /// built from a name in Name can find nothing for them.
            /// </summary>
            public static class Help
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.Help.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.Help.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.Help.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.Help.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce = "Constants.Checks.Help.AbbrevUsedOnlyOnce";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.Help.AbbrevWithTwoDefinitions";
                public const string AbbrevWithoutDefinitions = "Constants.Checks.Help.AbbrevWithoutDefinitions";
                public const string Accents = "Constants.Checks.Help.Accents";
                public const string BulletCapWithinAList = "Constants.Checks.Help.BulletCapWithinAList";
                public const string BulletPuncWithinAList = "Constants.Checks.Help.BulletPuncWithinAList";
                public const string CapInTbls = "Constants.Checks.Help.CapInTbls";
                public const string CapOfHeadings = "Constants.Checks.Help.CapOfHeadings";
                public const string CapOfPhrases = "Constants.Checks.Help.CapOfPhrases";
                public const string CapWithinANoList = "Constants.Checks.Help.CapWithinANoList";
                public const string CommonTypos = "Constants.Checks.Help.CommonTypos";
                public const string ConfusedWords = "Constants.Checks.Help.ConfusedWords";
                public const string Contractions = "Constants.Checks.Help.Contractions";
                public const string EnDashHyphens = "Constants.Checks.Help.EnDashHyphens";
                public const string EnDashSpaces = "Constants.Checks.Help.EnDashSpaces";
                public const string GenerateAbbrevTable = "Constants.Checks.Help.GenerateAbbrevTable";
                public const string HyphenationSpaces = "Constants.Checks.Help.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.Help.HyphenationWords";
                public const string Italics = "Constants.Checks.Help.Italics";
                public const string LongQuotes = "Constants.Checks.Help.LongQuotes";
                public const string LongSentences = "Constants.Checks.Help.LongSentences";
                public const string OpenBrackets = "Constants.Checks.Help.OpenBrackets";
                public const string OxfordComma = "Constants.Checks.Help.OxfordComma";
                public const string PreferredSpelling = "Constants.Checks.Help.PreferredSpelling";
                public const string PuncWithinANoList = "Constants.Checks.Help.PuncWithinANoList";
                public const string StylePoints = "Constants.Checks.Help.StylePoints";
                public const string Superscript = "Constants.Checks.Help.Superscript";
                public const string TableBoxFigureOrder = "Constants.Checks.Help.TableBoxFigureOrder";
                public const string TablePunc = "Constants.Checks.Help.TablePunc";
                public const string WarningWords = "Constants.Checks.Help.WarningWords";
                public const string Wildcards = "Constants.Checks.Help.Wildcards";
            }
            /// <summary>
            /// Pairs member for member with DisplayName. Members with the same name in the two
            /// classes are separate constants, so Name.Accents holds
            /// "Constants.Checks.Name.Accents" and compares unequal to DisplayName.Accents.
            /// </summary>
            public static class Name
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.Name.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.Name.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.Name.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.Name.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce = "Constants.Checks.Name.AbbrevUsedOnlyOnce";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.Name.AbbrevWithTwoDefinitions";
                public const string AbbrevWithoutDefinitions = "Constants.Checks.Name.AbbrevWithoutDefinitions";
                public const string Accents = "Constants.Checks.Name.Accents";
                public const string AdditionalTasks = "Constants.Checks.Name.AdditionalTasks";
                public const string AutoFix = "Constants.Checks.Name.AutoFix";
                public const string BulletCapWithinAList = "Constants.Checks.Name.BulletCapWithinAList";
                public const string BulletPuncWithinAList = "Constants.Checks.Name.BulletPuncWithinAList";
                public const string CapInTbls = "Constants.Checks.Name.CapInTbls";
                public const string CapOfHeadings = "Constants.Checks.Name.CapOfHeadings";
                public const string CapOfPhrases = "Constants.Checks.Name.CapOfPhrases";
                public const string CapWithinANoList = "Constants.Checks.Name.CapWithinANoList";
                public const string ChemicalSymbols = "Constants.Checks.Name.ChemicalSymbols";
                public const string Cleanup = "Constants.Checks.Name.Cleanup";
                public const string CommonTypos = "Constants.Checks.Name.CommonTypos";
                public const string CompoundWords = "Constants.Checks.Name.CompoundWords";
                public const string ConfusedWords = "Constants.Checks.Name.ConfusedWords";
                public const string Contractions = "Constants.Checks.Name.Contractions";
                public const string DefinedPhraseDefinedTwice = "Constants.Checks.Name.DefinedPhraseDefinedTwice";
                public const string DefinedPhraseInTwoForms = "Constants.Checks.Name.DefinedPhraseInTwoForms";
                public const string DefinedPhraseNotUsed = "Constants.Checks.Name.DefinedPhraseNotUsed";
                public const string DefinedPhraseUsedBeforeDefinition = "Constants.Checks.Name.DefinedPhraseUsedBeforeDefinition";
                public const string DefinedPhraseUsedOnlyOnce = "Constants.Checks.Name.DefinedPhraseUsedOnlyOnce";
                public const string DefinedPhraseWithTwoDefinitions = "Constants.Checks.Name.DefinedPhraseWithTwoDefinitions";
                public const string DefinedPhraseWithoutDefinitions = "Constants.Checks.Name.DefinedPhraseWithoutDefinitions";
                public const string EditorialComments = "Constants.Checks.Name.EditorialComments";
                public const string EmDash = "Constants.Checks.Name.EmDash";
                public const string EnDashHyphens = "Constants.Checks.Name.EnDashHyphens";
                public const string EnDashSpaces = "Constants.Checks.Name.EnDashSpaces";
                public const string ExtraTest1 = "Constants.Checks.Name.ExtraTest1";
                public const string ExtraTest2 = "Constants.Checks.Name.ExtraTest2";
                public const string GenerateAbbrevTable = "Constants.Checks.Name.GenerateAbbrevTable";
                public const string HyphenationSpaces = "Constants.Checks.Name.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.Name.HyphenationWords";
                public const string IntlSpelling = "Constants.Checks.Name.IntlSpelling";
                public const string IsoCurrencyCodes = "Constants.Checks.Name.IsoCurrencyCodes";
                public const string Italics = "Constants.Checks.Name.Italics";
                public const string LanguageTool = "Constants.Checks.Name.LanguageTool";
                public const string LongQuotes = "Constants.Checks.Name.LongQuotes";
                public const string LongSentences = "Constants.Checks.Name.LongSentences";
                public const string NumCharacters = "Constants.Checks.Name.NumCharacters";
                public const string OpenBrackets = "Constants.Checks.Name.OpenBrackets";
                public const string OxfordComma = "Constants.Checks.Name.OxfordComma";
                public const string PreferredSpelling = "Constants.Checks.Name.PreferredSpelling";
                public const string PuncWithinANoList = "Constants.Checks.Name.PuncWithinANoList";
                public const string Spag = "Constants.Checks.Name.Spag";
                public const string StylePoints = "Constants.Checks.Name.StylePoints";
                public const string Superscript = "Constants.Checks.Name.Superscript";
                public const string TableBoxFigureOrder = "Constants.Checks.Name.TableBoxFigureOrder";
                public const string TablePunc = "Constants.Checks.Name.TablePunc";
                public const string TableTitlesConsistency = "Constants.Checks.Name.TableTitlesConsistency";
                public const string TableTitlesMissing = "Constants.Checks.Name.TableTitlesMissing";
                public const string WarningWords = "Constants.Checks.Name.WarningWords";
                public const string Wildcards = "Constants.Checks.Name.Wildcards";
            }
            /// <summary>
            /// Prerequisite keys for 43 checks. Here the abbreviation check without definitions is
            /// named AbbrevWithoutDefinitions1, with a trailing 1, while Name and DisplayName call
            /// it AbbrevWithoutDefinitions. The member names therefore do not line up one to one
            /// across groups.
            /// </summary>
            public static class Prereqs
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.Prereqs.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.Prereqs.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.Prereqs.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.Prereqs.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce = "Constants.Checks.Prereqs.AbbrevUsedOnlyOnce";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.Prereqs.AbbrevWithTwoDefinitions";
                public const string AbbrevWithoutDefinitions1 = "Constants.Checks.Prereqs.AbbrevWithoutDefinitions1";
                public const string Accents = "Constants.Checks.Prereqs.Accents";
                public const string AdditionalTasks = "Constants.Checks.Prereqs.AdditionalTasks";
                public const string AutoFix = "Constants.Checks.Prereqs.AutoFix";
                public const string BulletCapWithinAList = "Constants.Checks.Prereqs.BulletCapWithinAList";
                public const string BulletPuncWithinAList = "Constants.Checks.Prereqs.BulletPuncWithinAList";
                public const string CapInTbls = "Constants.Checks.Prereqs.CapInTbls";
                public const string CapOfHeadings = "Constants.Checks.Prereqs.CapOfHeadings";
                public const string CapOfPhrases = "Constants.Checks.Prereqs.CapOfPhrases";
                public const string CapWithinANoList = "Constants.Checks.Prereqs.CapWithinANoList";
                public const string Cleanup = "Constants.Checks.Prereqs.Cleanup";
                public const string CommonTypos = "Constants.Checks.Prereqs.CommonTypos";
                public const string CompoundWords = "Constants.Checks.Prereqs.CompoundWords";
                public const string ConfusedWords = "Constants.Checks.Prereqs.ConfusedWords";
                public const string Contractions = "Constants.Checks.Prereqs.Contractions";
                public const string EditorialComments = "Constants.Checks.Prereqs.EditorialComments";
                public const string EnDashHyphens = "Constants.Checks.Prereqs.EnDashHyphens";
                public const string GenerateAbbrevTable = "Constants.Checks.Prereqs.GenerateAbbrevTable";
                public const string HyphenationSpaces = "Constants.Checks.Prereqs.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.Prereqs.HyphenationWords";
                public const string IntlSpelling = "Constants.Checks.Prereqs.IntlSpelling";
                public const string Italics = "Constants.Checks.Prereqs.Italics";
                public const string LongQuotes = "Constants.Checks.Prereqs.LongQuotes";
                public const string LongSentences = "Constants.Checks.Prereqs.LongSentences";
                public const string NumCharacters = "Constants.Checks.Prereqs.NumCharacters";
                public const string OpenBrackets = "Constants.Checks.Prereqs.OpenBrackets";
                public const string OxfordComma = "Constants.Checks.Prereqs.OxfordComma";
                public const string PreferredSpelling = "Constants.Checks.Prereqs.PreferredSpelling";
                public const string PuncWithinANoList = "Constants.Checks.Prereqs.PuncWithinANoList";
                public const string StylePoints = "Constants.Checks.Prereqs.StylePoints";
                public const string Superscript = "Constants.Checks.Prereqs.Superscript";
                public const string TableBoxFigureOrder = "Constants.Checks.Prereqs.TableBoxFigureOrder";
                public const string TablePunc = "Constants.Checks.Prereqs.TablePunc";
                public const string TableTitlesConsistency = "Constants.Checks.Prereqs.TableTitlesConsistency";
                public const string TableTitlesMissing = "Constants.Checks.Prereqs.TableTitlesMissing";
                public const string WarningWords = "Constants.Checks.Prereqs.WarningWords";
                public const string Wildcards = "Constants.Checks.Prereqs.Wildcards";
            }
            /// <summary>
            /// Twenty-five keys. CheckWrappers matches no check name in Name at all.
            /// AbbrevUsedOnlyOnce1 and AbbrevWithoutDefinitions1 carry a trailing 1 that the Name
            /// group does not use.
            /// </summary>
            public static class Second
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.Second.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.Second.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.Second.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.Second.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce1 = "Constants.Checks.Second.AbbrevUsedOnlyOnce1";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.Second.AbbrevWithTwoDefinitions";
                public const string AbbrevWithoutDefinitions1 = "Constants.Checks.Second.AbbrevWithoutDefinitions1";
                public const string Accents = "Constants.Checks.Second.Accents";
                public const string AdditionalTasks = "Constants.Checks.Second.AdditionalTasks";
                public const string CapInTbls = "Constants.Checks.Second.CapInTbls";
                public const string CapOfPhrases = "Constants.Checks.Second.CapOfPhrases";
                public const string CapWithinANoList = "Constants.Checks.Second.CapWithinANoList";
                public const string CheckWrappers = "Constants.Checks.Second.CheckWrappers";
                public const string EditorialComments = "Constants.Checks.Second.EditorialComments";
                public const string GenerateAbbrevTable = "Constants.Checks.Second.GenerateAbbrevTable";
                public const string IntlSpelling = "Constants.Checks.Second.IntlSpelling";
                public const string NumCharacters = "Constants.Checks.Second.NumCharacters";
                public const string OpenBrackets = "Constants.Checks.Second.OpenBrackets";
                public const string PreferredSpelling = "Constants.Checks.Second.PreferredSpelling";
                public const string PuncWithinANoList = "Constants.Checks.Second.PuncWithinANoList";
                public const string StylePoints = "Constants.Checks.Second.StylePoints";
                public const string Superscript = "Constants.Checks.Second.Superscript";
                public const string TableTitlesMissing = "Constants.Checks.Second.TableTitlesMissing";
                public const string WarningWords = "Constants.Checks.Second.WarningWords";
                public const string Wildcards = "Constants.Checks.Second.Wildcards";
            }
            /// <summary>
            /// Several tooltips are split into numbered parts, or parts marked Pt.
            /// AbbrevWithoutDefinitions has four parts, Superscript has 1 and 2, and
            /// AbbrevUsedOnlyOnce and TableTitlesConsistency each have a plain and a numbered form.
            /// Each part is its own constant with its own value, and nothing here combines them.
            /// </summary>
            public static class Tooltip
            {
                public const string AbbrevDefinedTwice = "Constants.Checks.Tooltip.AbbrevDefinedTwice";
                public const string AbbrevInTwoForms = "Constants.Checks.Tooltip.AbbrevInTwoForms";
                public const string AbbrevNotUsed = "Constants.Checks.Tooltip.AbbrevNotUsed";
                public const string AbbrevUsedBeforeDefinition = "Constants.Checks.Tooltip.AbbrevUsedBeforeDefinition";
                public const string AbbrevUsedOnlyOnce = "Constants.Checks.Tooltip.AbbrevUsedOnlyOnce";
                public const string AbbrevUsedOnlyOnce2 = "Constants.Checks.Tooltip.AbbrevUsedOnlyOnce2";
                public const string AbbrevWithTwoDefinitions = "Constants.Checks.Tooltip.AbbrevWithTwoDefinitions";
                /// <summary>
                /// The four AbbrevWithoutDefinitions parts run 1Pt1, 1Pt2, 2Pt1, 2Pt2. Their values
                /// keep the same suffixes, so they sort in that order under an ordinal comparison.
                /// </summary>
                public const string AbbrevWithoutDefinitions1Pt1 = "Constants.Checks.Tooltip.AbbrevWithoutDefinitions1Pt1";
                public const string AbbrevWithoutDefinitions1Pt2 = "Constants.Checks.Tooltip.AbbrevWithoutDefinitions1Pt2";
                public const string AbbrevWithoutDefinitions2Pt1 = "Constants.Checks.Tooltip.AbbrevWithoutDefinitions2Pt1";
                public const string AbbrevWithoutDefinitions2Pt2 = "Constants.Checks.Tooltip.AbbrevWithoutDefinitions2Pt2";
                public const string Accents = "Constants.Checks.Tooltip.Accents";
                /// <summary>
                /// Cap2, CapOfHeadingsHeadings and Punc are the tooltip members named after no
                /// check in Name. Cap2 holds "Constants.Checks.Tooltip.Cap2" and Punc holds
                /// "Constants.Checks.Tooltip.Punc".
                /// </summary>
                public const string Cap2 = "Constants.Checks.Tooltip.Cap2";
                public const string CapInTbls = "Constants.Checks.Tooltip.CapInTbls";
                public const string CapOfHeadings = "Constants.Checks.Tooltip.CapOfHeadings";
                public const string CapOfHeadingsHeadings = "Constants.Checks.Tooltip.CapOfHeadingsHeadings";
                public const string CapOfPhrases = "Constants.Checks.Tooltip.CapOfPhrases";
                public const string CommonTypos = "Constants.Checks.Tooltip.CommonTypos";
                public const string CompoundWords = "Constants.Checks.Tooltip.CompoundWords";
                public const string ConfusedWords = "Constants.Checks.Tooltip.ConfusedWords";
                public const string Contractions = "Constants.Checks.Tooltip.Contractions";
                public const string EditorialComments = "Constants.Checks.Tooltip.EditorialComments";
                public const string EnDashHyphens = "Constants.Checks.Tooltip.EnDashHyphens";
                public const string EnDashSpaces = "Constants.Checks.Tooltip.EnDashSpaces";
                public const string HyphenationSpaces = "Constants.Checks.Tooltip.HyphenationSpaces";
                public const string HyphenationWords = "Constants.Checks.Tooltip.HyphenationWords";
                public const string IntlSpelling = "Constants.Checks.Tooltip.IntlSpelling";
                public const string Italics = "Constants.Checks.Tooltip.Italics";
                public const string LongQuotes = "Constants.Checks.Tooltip.LongQuotes";
                public const string LongSentences = "Constants.Checks.Tooltip.LongSentences";
                public const string NumCharacters = "Constants.Checks.Tooltip.NumCharacters";
                public const string OpenBrackets = "Constants.Checks.Tooltip.OpenBrackets";
                public const string OxfordComma = "Constants.Checks.Tooltip.OxfordComma";
                public const string PreferredSpelling = "Constants.Checks.Tooltip.PreferredSpelling";
                public const string Punc = "Constants.Checks.Tooltip.Punc";
                public const string StylePoints = "Constants.Checks.Tooltip.StylePoints";
                public const string Superscript1 = "Constants.Checks.Tooltip.Superscript1";
                public const string Superscript2 = "Constants.Checks.Tooltip.Superscript2";
                public const string TableBoxFigureOrder = "Constants.Checks.Tooltip.TableBoxFigureOrder";
                public const string TablePunc = "Constants.Checks.Tooltip.TablePunc";
                public const string TableTitlesConsistency = "Constants.Checks.Tooltip.TableTitlesConsistency";
                public const string TableTitlesConsistency1 = "Constants.Checks.Tooltip.TableTitlesConsistency1";
                public const string TableTitlesMissing = "Constants.Checks.Tooltip.TableTitlesMissing";
                public const string WarningWords = "Constants.Checks.Tooltip.WarningWords";
                public const string Wildcards = "Constants.Checks.Tooltip.Wildcards";
            }
        }
        /// <summary>
        /// Three heading keys, each named after an en-dash or hyphenation check. Their values begin
        /// with "Constants.StyleFile.Headings.", so they never equal the check keys under Checks
        /// that share their member names.
        /// </summary>
        public static class StyleFile
        {
            public static class Headings
            {
                public const string EnDashHyphens = "Constants.StyleFile.Headings.EnDashHyphens";
                public const string EnDashSpaces = "Constants.StyleFile.Headings.EnDashSpaces";
                public const string HyphenationSpaces = "Constants.StyleFile.Headings.HyphenationSpaces";
            }
        }
        /// <summary>
        /// Three levels of nesting, so a member is reached as
        /// Constants.StylesheetDirectives.Directives.Hyphenates.Uk. Broken, Uk and Us are distinct
        /// strings, and because they are const, code can use them as case labels in a switch.
        /// </summary>
        public static class StylesheetDirectives
        {
            public static class Directives
            {
                public static class Hyphenates
                {
                    public const string Broken = "Constants.StylesheetDirectives.Directives.Hyphenates.Broken";
                    public const string Uk = "Constants.StylesheetDirectives.Directives.Hyphenates.Uk";
                    public const string Us = "Constants.StylesheetDirectives.Directives.Hyphenates.Us";
                }
            }
        }
        /// <summary>
        /// The Tag enum inside has no named values. Its underlying type is int and default(Tag) is
        /// 0. Any int cast to Tag is accepted without a check, and Enum.IsDefined returns false for
        /// every value.
        /// </summary>
        public static class Enumerations
        {
            /// <summary>
            /// Named by the en-dash checks through an alias only; no member is used.
            /// </summary>
            public enum Tag
            {
            }
        }
    }
}
