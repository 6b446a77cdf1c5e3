// Written new: the check-type labels and the line format of the Word task pane's summary and comments reports
// (PerfectItTaskPane.FixTestAndReportButtons.cs); the first commit does not hold them. The texts are written from their keys.
namespace PerfectIt
{
    public static class MessageMaps
    {
        public const string CheckTypesSpelling = "Spelling";
        public const string CheckTypesHyphenation = "Hyphenation";
        public const string CheckTypesQuotationMarks = "Quotation marks";
        public const string CheckTypesNumbers = "Numbers";
        public const string CheckTypesDash = "Dash";
        public const string CheckTypesPunctuation = "Punctuation";
        public const string CheckTypesApostrophes = "Apostrophes";
        public const string CheckTypesCapitalization = "Capitalization";
        public const string CheckTypesLanguage = "Language";
        public const string CheckTypesRepeatedWords = "Repeated words";
        public const string CheckTypesRepeatedPhrases = "Repeated phrases";
        public const string CheckTypesPossibleMisspelledWords = "Possible misspelled words";
        public const string CheckTypesDefined = "Defined";
        public const string CheckTypesSpacing = "Spacing";
        public const string CheckTypesGrammar = "Grammar";
        public const string CheckTypesPlainEnglish = "Plain English";
        public const string CheckTypesPossibleWrongWord = "Possible wrong word";

        /// <summary>One report line: type, location, description, then the comments found there.</summary>
        public const string ReportFormatString = "{0}\t{1}\t{2}\t{3}\r\n";
    }

    public static class ReportText
    {
        public const string ListOfLocations = "List of locations\r\n";
    }
}
