using System.Resources;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    /// <summary>
    /// Message text
    /// </summary>
    public static class StylesUIMessageTextResource
    {

        /// <summary>
        /// Messages must be preceded by a leading space
        /// </summary>
        public static string CustomStyleCreatedText(string styleName) => $" '{styleName}' has been added.";

        /// <summary>
        /// Keeps the leading space required of messages above.
        /// </summary>
        public static string ChecksToIncludeHasChangedWarning => " You must run a check to apply this change to the selected style.";
    }
}
