using System.Resources;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Resources
{
    /// <summary>
    /// Titles for bookmarks, dialogs, and messages
    /// </summary>
    public static class StylesUITitleTextResource
    {
        /// <summary>
        /// Plain title text, with no leading space.
        /// </summary>
        public static string NewCustomStyle => "Create new custom style";
    }
}
