/*
 * Supplies the check texts as static read-only properties, each returning one constant literal.
 * The abbreviation-check texts sit in a nested class, and their keys carry that class path. Every
 * read returns the same literal, so nothing is formatted or looked up at run time.
 */
namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Resource texts of the checks. The texts are not in the first commit: each is a placeholder made
    /// from its key, keeping the format slots its callers fill.
    /// </summary>
    internal static class Resources
    {
        public static string ElipsesCheckDescription => "Resources.ElipsesCheckDescription";
        public static string ElipsesCheckFixLabel => "Resources.ElipsesCheckFixLabel";
        public static string ElipsisCheckHelpUrl => "Resources.ElipsisCheckHelpUrl";
        /// <summary>
        /// Has one format slot, so a caller using string.Format must pass at least one argument or
        /// get a FormatException.
        /// </summary>
        public static string EllipsesBespokeDescription => "Resources.EllipsesBespokeDescription {0}";
        public static string EllipsesBespokeDescription1 => "Resources.EllipsesBespokeDescription1";
        public static string EllipsesPluralName => "Resources.EllipsesPluralName";
        /// <summary>
        /// Has eleven slots, {0} through {10}, so a caller formatting it needs at least eleven
        /// arguments or string.Format throws.
        /// </summary>
        public static string EllipsesResultSummaryFormat => "Resources.EllipsesResultSummaryFormat {0} {1} {2} {3} {4} {5} {6} {7} {8} {9} {10}";
        public static string EllipsesSingularName => "Resources.EllipsesSingularName";
        public static string EllipsisSuggestedFixes => "Resources.EllipsisSuggestedFixes {0}";
        public static string EmptyString => "";
        public static string MatchWord => "Resources.MatchWord";
        public static string MatchesWord => "Resources.MatchesWord";
        public static string TextCheckAmpCharForSlightlyLonger => "Resources.TextCheckAmpCharForSlightlyLonger";
        public static string TextCheckEllipsesLongSentenceExtra => "Resources.TextCheckEllipsesLongSentenceExtra";
        public static string TextCheckQuotationMarksParent => "Resources.TextCheckQuotationMarksParent";
        public static string TextCheckWildcardsMessageSubExpressions => "Resources.TextCheckWildcardsMessageSubExpressions";

        internal static class AbbreviationChecksResources
        {
            /// <summary>
            /// Has four slots here and two in the next property, and each caller's argument count
            /// must cover them.
            /// </summary>
            public static string AbbreviationChecksDescriptionsUsedBeforeDeclared => "Resources.AbbreviationChecksResources.AbbreviationChecksDescriptionsUsedBeforeDeclared {0} {1} {2} {3}";
            public static string AbbreviationChecksDescriptionsUsedOnlyOnce => "Resources.AbbreviationChecksResources.AbbreviationChecksDescriptionsUsedOnlyOnce {0} {1}";
        }
    }
}
