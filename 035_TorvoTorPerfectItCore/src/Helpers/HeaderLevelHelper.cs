/*
 * Reads a header level from a text block type by pattern matching. Only a Header whose Type is
 * NormalHeader carries a HeaderLevel, and only Word or PerfectItDetected levels carry a number.
 * Every other case becomes None, and the boolean checks turn None into false.
 */
namespace TorvoTor.PerfectIt.Core.Helpers
{
    using LanguageExt;
    using PerfectIt.DataTypes.DraftModel;
    using PerfectIt.DataTypes.DraftModel.Headers;

    public static class HeaderLevelHelper
    {
        public static Option<HeaderLevel> GetHeaderLevel(this TextBlockType para)
        {
            if (para is Header header)
            {
                return GetHeaderLevel(header.Type);
            }
            return Option<HeaderLevel>.None;
        }

        public static Option<int> HeaderLevel(this TextBlockType para)
        {
            if (para is Header header)
            {
                return HeaderLevelValue(header.Type);
            }
            return Option<int>.None;
        }

        private static Option<int> HeaderLevelValue(HeaderType headerType)
        {
            // Bind chains the two lookups, so a non-normal header and a level kind without a
            // number both end in None.
            return GetHeaderLevel(headerType).Bind(GetHeaderLevelValue);
        }

        public static Option<HeaderLevel> GetHeaderLevel(HeaderType headerType)
        {
            if (headerType is NormalHeader normalHeader)
            {
                return normalHeader.Level;
            }
            return Option<HeaderLevel>.None;
        }

        public static Option<int> GetHeaderLevelValue(HeaderLevel level)
        {
            switch (level)
            {
                case Word word:
                    return word.Level.Value;
                case PerfectItDetected detected:
                    return detected.Level.Value;
                default:
                    // Any other HeaderLevel kind has no numeric level.
                    return Option<int>.None;
            }
        }

        public static bool IsWordHeader(this TextBlockType textBlockType)
        {
            // A non-header, a non-normal header or a level that is not Word all give false.
            return GetHeaderLevel(textBlockType).Map(IsWordHeader).IfNone(false);
        }

        public static bool IsWordHeader(this HeaderLevel level)
        {
            return level is Word;
        }

        public static bool IsPerfectItHeader(this TextBlockType textBlockType)
        {
            return GetHeaderLevel(textBlockType).Map(IsPerfectItHeader).IfNone(false);
        }

        public static bool IsPerfectItHeader(this HeaderLevel level)
        {
            return level is PerfectItDetected;
        }
    }
}
