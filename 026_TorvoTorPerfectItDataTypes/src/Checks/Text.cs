namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// Texts of the checks, by key. The texts are not in the first commit: each is a placeholder
    /// made from its key.
    /// </summary>
    public static class Text
    {
        public static string ChecksBulletFormattingBulletFormattingBadText => "Text.ChecksBulletFormattingBulletFormattingBadText";
        public static string ChecksBulletFormattingBulletFormattingDescriptionShort => "Text.ChecksBulletFormattingBulletFormattingDescriptionShort";
        public static string ChecksBulletFormattingBulletFormattingDisplayName => "Text.ChecksBulletFormattingBulletFormattingDisplayName";
        public static string ChecksBulletFormattingBulletFormattingReview => "Text.ChecksBulletFormattingBulletFormattingReview";
        public static string ChecksBulletFormattingBulletFormattingTooltip => "Text.ChecksBulletFormattingBulletFormattingTooltip";
        public static string ChecksSharedResultsMessage => "Text.ChecksSharedResultsMessage";
    }
}
