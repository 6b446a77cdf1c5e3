/*
 * Gives the formatting checks pack its texts as static get-only properties, each returning the
 * fixed string Messages. followed by its own property name. No resource or culture lookup happens,
 * so every call and every locale sees the same value. Descriptions come as a plain member and a
 * Mac-suffixed member with different strings, and nothing here chooses between them, so the
 * calling code picks one.
 */
namespace TorvoTor.PerfectIt.Pack.FormattingChecks.Resources
{
    /// <summary>
    /// Message texts of the formatting checks pack. The texts are not in the first commit: each is a
    /// placeholder made from its key.
    /// </summary>
    internal static class Messages
    {
        internal static string HeadingTheseParagraphsInstructions => "Messages.HeadingTheseParagraphsInstructions";
        internal static string HeadingsWithModifiedFormatDescription => "Messages.HeadingsWithModifiedFormatDescription";
        internal static string HeadingsWithModifiedFormatDescriptionMac => "Messages.HeadingsWithModifiedFormatDescriptionMac";
        internal static string HeadingsWithModifiedFormatName => "Messages.HeadingsWithModifiedFormatName";
        internal static string HeadingsWithModifiedFormatSummary => "Messages.HeadingsWithModifiedFormatSummary";
        internal static string HeadingsWithModifiedFormatTitle => "Messages.HeadingsWithModifiedFormatTitle";
        internal static string HeadingsWithoutStyleDescription => "Messages.HeadingsWithoutStyleDescription";
        internal static string HeadingsWithoutStyleDescriptionMac => "Messages.HeadingsWithoutStyleDescriptionMac";
        internal static string HeadingsWithoutStyleName => "Messages.HeadingsWithoutStyleName";
        internal static string HeadingsWithoutStyleTitle => "Messages.HeadingsWithoutStyleTitle";
        internal static string NumberedListFormattingDescription => "Messages.NumberedListFormattingDescription";
        internal static string NumberedListFormattingDescriptionMac => "Messages.NumberedListFormattingDescriptionMac";
        internal static string NumberedListFormattingInstructions => "Messages.NumberedListFormattingInstructions";
        internal static string NumberedListFormattingTitle => "Messages.NumberedListFormattingTitle";
        internal static string ReplaceTextButtonInstructions => "Messages.ReplaceTextButtonInstructions";
        internal static string ReplaceTextButtonTitle => "Messages.ReplaceTextButtonTitle";
        internal static string TestDirectFormattingFontSearchInstructions => "Messages.TestDirectFormattingFontSearchInstructions";
        /// <summary>
        /// The string keeps this property's exact casing, so anything compared with it must match
        /// Messages.ruId as written.
        /// </summary>
        internal static string ruId => "Messages.ruId";
    }
}
