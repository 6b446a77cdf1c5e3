using TorvoTor.PerfectIt.Core.DataTypes;

namespace TorvoTor.PerfectIt.Core.Resources
{
    /// <summary>
    /// Constants of the checks and the gather. Markers whose text is not known hold their own name,
    /// so they stay distinct from each other and from document text.
    /// </summary>
    public static class Constants
    {
        public const string kVbstringSpace = " ";
        public const string kAbbreviationShortPunctuation = ".";
        public const string kPreceedingRemoveList = "kPreceedingRemoveList";
        public const string kInconsistentListFormat = "kInconsistentListFormat";
        public const string kLongPreceedingNoTab = "kLongPreceedingNoTab";
        public const string kLongPreceedingWithTab = "kLongPreceedingWithTab";
        public const string kLongPreceedingWithManualTab = "kLongPreceedingWithManualTab";
        public const string kUppercaseTemporaryCapsKeeper = "kUppercaseTemporaryCapsKeeper";

        /// <summary>
        /// Paragraph types of the expected-type arrays, as the older code names them. Where
        /// <see cref="ParagraphTypes.ExpectedType"/> has the type its value is used; the title and
        /// heading kinds it has no value for follow the title value.
        /// </summary>
        public enum ParaType
        {
            IsCaption = ParagraphTypes.ExpectedType.FigureHeader,
            IsTableHeading = ParagraphTypes.ExpectedType.TitleInTable,
            blank = ParagraphTypes.ExpectedType.BlankPara,
            isAddress = ParagraphTypes.ExpectedType.EquationOrAddress,
            IsTitle = ParagraphTypes.intExpectedTitle,
            IsSubTitle,
            isChapterHeading,
            IsAbstract,
            IsFootnote,
            IsHeader,
            IsHeading = ParagraphTypes.intExpectedPerfectItDetectedHeadingBase
        }
    }
}
