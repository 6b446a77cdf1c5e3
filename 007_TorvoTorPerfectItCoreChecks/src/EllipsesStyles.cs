namespace TorvoTor.PerfectIt.Core.Checks
{
    public static class EllipsesStyles
    {
        /// <summary>
        /// The leading and trailing ordinary spaces are part of each value, so editing them changes
        /// which hits the filters keep.
        /// </summary>
        public static readonly string EllipsisNonBreakingSpace = " .\u00A0.\u00A0. ";
        public static readonly string EllipsisNonBreakingSpaceBeforePunctuationStyle = " .\u00A0.\u00A0.\u00A0";
        public static readonly string EllipsisNonBreakingSpaceBetweenSquareBracketsStyle = ".\u00A0.\u00A0.";
        /// <summary>
        /// Same text as ThreeNonBreakingSpacesEllipsis.
        /// </summary>
        public static readonly string EllipsisNonBreakingSpaceBetweenSquareBracketsStyle2 = ".\u00A0.\u00A0.\u00A0";
        public static readonly string EllipsisNonBreakingSpaceBeforeClosingQuotationStyle = " .\u00A0.\u00A0.";
        public static readonly string EllipsisNonBreakingSpaceAfterOpeningQuotationStyle = ".\u00A0.\u00A0. ";
        public static readonly string ThreeNonBreakingSpacesEllipsis = ".\u00A0.\u00A0.\u00A0";
        public static readonly string EllipsisSymbolInsideSquareBracketsStyle = " […] ";
        public static readonly string EllipsisSymbolInsideParenthesesStyle = " (…) ";
        public static readonly string EllipsisSymbolWithSurroundingSpacesStyle = " … ";
        /// <summary>
        /// Three full stops, the ellipsis written without the '…' symbol.
        /// </summary>
        public static readonly string ThreePeriods = "...";
    }
}
