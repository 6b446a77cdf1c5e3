/*
 * Gives readable names to single characters as compile-time constants, so parsing and formatting
 * code can refer to control codes, whitespace, quotes, dashes and punctuation by name instead of
 * by escape sequence. The number-word code in this library uses them, for example the space and
 * hyphen that separate number words.
 */
namespace TorvoTor.Utilities
{
    public static class NamedChars
    {
        /// <summary>
        /// Being const, each value is copied into every call site at compile time and can be used
        /// in switch case labels, so changing a value here needs the callers rebuilt.
        /// </summary>
        public const char StartOfHeading = '\u0001';
        public const char StartOfText = '\u0002';
        public const char EndOfText = '\u0003';
        public const char EndOfTransmission = '\u0004';
        public const char ENQ = '\u0005';
        public const char ACK = '\u0006';
        public const char BEL = '\u0007';
        public const char Backspace = '\u0008';
        public const char NAK = '\u0015';
        public const char RecordSeparator = '\u001E';
        public const char Negation = '\u00AC';
        public const char Tab = '\t';
        public const char LineFeed = '\n';
        public const char VerticalTab = '\u000B';
        public const char FormFeed = '\u000C';
        public const char CarriageReturn = '\r';
        public const char ShiftOut = '\u000E';
        public const char Space = ' ';
        public const char NonBreakingSpace = '\u00A0';
        public const char NextLine = '\u0085';
        public const char LineSeparator = '\u2028';
        public const char ParagraphSeparator = '\u2029';
        /// <summary>
        /// The straight quotes are the ASCII forms while the smart quotes are the Unicode
        /// typographic left and right forms, so text pasted from word processors may need both
        /// checked.
        /// </summary>
        public const char StraightDoubleQuote = '"';
        public const char StraightSingleQuote = '\'';
        public const char LeftSmartDoubleQuote = '\u201C';
        public const char RightSmartDoubleQuote = '\u201D';
        public const char LeftSmartSingleQuote = '\u2018';
        public const char RightSmartSingleQuote = '\u2019';
        public const char Hyphen = '-';
        public const char EnDash = '\u2013';
        public const char EmDash = '\u2014';
        public const char HorizontalBar = '\u2015';
        public const char Ellipsis = '\u2026';
        public const char Bullet = '\u2022';
        public const char SquareBullet = '\u25A0';
        public const char Comma = ',';
        public const char Period = '.';
        public const char QuestionMark = '?';
        public const char ExclamationMark = '!';
        public const char LeftParenthesis = '(';
        public const char RightParenthesis = ')';
        public const char LeftSquareBracket = '[';
        public const char RightSquareBracket = ']';
        public const char ForwardSlash = '/';
        public const char Colon = ':';
    }
}
