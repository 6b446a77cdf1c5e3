using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Separator of the terms found by the accents check within one result.
    /// </summary>
    public static class IPIConstants
    {
        public const char RESULTS_FOUND_DELIMITER = '¬';
    }

    /// <summary>
    /// Regular expression pieces of the italics check.
    /// </summary>
    public static class MatchesMaths
    {
        /// <summary>
        /// Word boundary put at the end of a word to match it whole.
        /// </summary>
        public const string WordBoundaryEnd = "\\b";
    }

    /// <summary>
    /// Dash characters of the style points check.
    /// </summary>
    public static class ControlCharacters
    {
        public const string Hyphen = "-";
        public const string EnDash = "\u2013";
        public const string EmDash = "\u2014";
    }

    /// <summary>
    /// Paragraph types of the legacy list checks, as numbers of ParagraphTypes.ExpectedType.
    /// </summary>
    public enum ParaTypes
    {
        parMain = ParagraphTypes.ExpectedType.Paragraph,
        parForcedMain = ParagraphTypes.ExpectedType.ConfirmedParagraph
    }
}
