using TorvoTor.PerfectIt.DataTypes.Styles;
using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.StyleSheetEditor.Helpers
{
    /// <summary>
    /// Helper class for creating ConsoleActionTaskbar text for the Xml_StyleSheetEditorForm
    /// </summary>
    public static class StyleSheetEditorTaskbarTextHelper
    {
        // Matches the style name appended to the end of the title string
        private static readonly Regex StyleNameCondensor = new Regex(@"\s\(.*\)$");

        // Appends the name of the StyleId to the title string,
        // replacing any style name already appended to the title.
        public static string GetTaskbarTitleText(
            string title,
            StyleId styleId,
            string appendTextToEnd = null)
        {
            var matches = StyleNameCondensor.Matches(title);

            if (matches.Count == 0)
            {
                // Nothing is appended yet, so "Edit" with style Main becomes "Edit (Main)".
                title = $"{title} ({styleId.Name})";
            }
            else if (matches.Count == 1)
            {
                // The match runs from the first whitespace-and-parenthesis to the end, so "Edit
                // (A) copy (B)" with style New becomes "Edit (New)", dropping the earlier
                // parenthesised text too.
                title = StyleNameCondensor.Replace(title, $" ({styleId.Name})");
            }
            else
            {
                // Strip the suffix and trim trailing space before appending, so only one style
                // name remains.
                title = StyleNameCondensor.Replace(title, string.Empty).Trim();
                title = $"{title} ({styleId.Name})";
            }

            return title.AppendTaskbarInfoMessage(appendTextToEnd);
        }

        private static string AppendTaskbarInfoMessage(this string title, string appendMessage)
        {
            // Nothing to do.
            if (string.IsNullOrWhiteSpace(appendMessage)
                || title.Contains($" {appendMessage}"))
            {
                return title;
            }

            return $"{title} {appendMessage}";
        }
    }
}
