/*
 * Keeps the header words as private const strings, so only code in AbstractDetector's other part
 * can use them, and each use compiles in the literal value. Every value is upper case, so the
 * header text must be upper-cased before it can match. Changing a value changes the text matched
 * at every place that uses the constant.
 */
namespace TorvoTor.PerfectIt.Core.Detectors
{
    /// <summary>
    /// The header words AbstractDetector compares upper-cased header text with. Where the words of
    /// a list are not known, the entry holds its own name, as the string lists of the other part do.
    /// </summary>
    public static partial class AbstractDetector
    {
        private const string ABSTRACT = "ABSTRACT";
        private const string SUMMARY = "SUMMARY";
        private const string AIMS = "AIMS";
        private const string OBJECTIVE = "OBJECTIVE";
        private const string TEXT = "TEXT";
        private const string ENGLISH = "ENGLISH";
        /// <summary>
        /// Contains a space, so it is one two-word phrase and is distinct from ENGLISH and TEXT.
        /// </summary>
        private const string ENGLISH_TEXT = "ENGLISH TEXT";
        private const string INTRODUCTION = "INTRODUCTION";
        private const string TABLE_OF_ACRONYMS = "TABLE OF ACRONYMS";
        private const string TABLE_OF_ABBREVIATIONS = "TABLE OF ABBREVIATIONS";
        /// <summary>
        /// The combined table title is kept in both word orders, as two separate constants.
        /// </summary>
        private const string TABLE_OF_ACRONYMS_AND_ABBREVIATIONS = "TABLE OF ACRONYMS AND ABBREVIATIONS";
        private const string TABLE_OF_ABBREVIATIONS_AND_ACRONYMS = "TABLE OF ABBREVIATIONS AND ACRONYMS";

        /// <summary>
        /// The name and the value of this constant differ; code that uses it gets SECTION_END_WORD.
        /// </summary>
        private const string HEADER_STRING_THAT_INDICATES_ABSTRACT_HEADER_IS_ACCEPTABLE = "SECTION_END_WORD";
        private const string NEW_SECTION_1 = "NEW_SECTION_1";
        private const string NEW_SECTION_2 = "NEW_SECTION_2";
        private const string NEW_SECTION_3 = "NEW_SECTION_3";
        /// <summary>
        /// NON_ABSTRACT_SECTION_n holds CLOSING_WORD_n with the same n, from 1 to 10.
        /// </summary>
        private const string NON_ABSTRACT_SECTION_1 = "CLOSING_WORD_1";
        private const string NON_ABSTRACT_SECTION_2 = "CLOSING_WORD_2";
        private const string NON_ABSTRACT_SECTION_3 = "CLOSING_WORD_3";
        private const string NON_ABSTRACT_SECTION_4 = "CLOSING_WORD_4";
        private const string NON_ABSTRACT_SECTION_5 = "CLOSING_WORD_5";
        private const string NON_ABSTRACT_SECTION_6 = "CLOSING_WORD_6";
        private const string NON_ABSTRACT_SECTION_7 = "CLOSING_WORD_7";
        private const string NON_ABSTRACT_SECTION_8 = "CLOSING_WORD_8";
        private const string NON_ABSTRACT_SECTION_9 = "CLOSING_WORD_9";
        private const string NON_ABSTRACT_SECTION_10 = "CLOSING_WORD_10";
    }
}
