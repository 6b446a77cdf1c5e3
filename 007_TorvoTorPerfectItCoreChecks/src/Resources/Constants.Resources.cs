namespace TorvoTor.PerfectIt.Core.Resources
{
    /// <summary>
    /// Markers and separators of the bullets and lists checks. Markers whose text is not in the first
    /// commit hold a placeholder made from their key.
    /// </summary>
    public static class Constants
    {
        public const string kVbstringSpace = " ";
        public const string kAbbreviationShortPunctuation = ".";
        public const string kPreceedingRemoveList = "Constants.kPreceedingRemoveList";
        public const string kInconsistentListFormat = "Constants.kInconsistentListFormat";
        public const string kLongPreceedingNoTab = "Constants.kLongPreceedingNoTab";
        public const string kLongPreceedingWithTab = "Constants.kLongPreceedingWithTab";
        public const string kLongPreceedingWithManualTab = "Constants.kLongPreceedingWithManualTab";
        public const string kUppercaseTemporaryCapsKeeper = "Constants.kUppercaseTemporaryCapsKeeper";
    }
}
