using System;
using System.Text.RegularExpressions;

namespace TorvoTor.PerfectIt.Core.Styles.Helpers
{
    /// <summary>
    /// Static class holding helper functions for StyleName manipulation.
    /// </summary>
    public static class StyleNameHelper
    {
        /// <summary>
        /// Translates a filename into a more human readable name.
        /// </summary>
        /// <param name="filename">The original filename.</param>
        /// <returns>A more human readable name.</returns>
        public static string BuildStringStyleNameFromFile(string filename)
        {
            // Only backslashes count as separators; with none, LastIndexOf gives -1 and the whole
            // string is kept.
            int firstIndex = filename.LastIndexOf("\\") + 1;
            var returnValue = filename.Substring(firstIndex, filename.Length - firstIndex)
                .Replace("Etc-Etc-Basic-", string.Empty)
                .Replace("-Legacy-Legacy", string.Empty)
                .Replace("-Built-In-Legacy", string.Empty)
                .Replace("-1252-Built-In", string.Empty)
                .Replace("-Built-In", string.Empty)
                .Replace("-Legacy", string.Empty);
            // The dot in the pattern matches any character, so "-10.5" and "-10x5" both match.
            var regexMatches = Regex.Matches(returnValue, @"(-1[0-9].[0-9])");
            if (regexMatches.Count > 0)
                returnValue = returnValue.Replace(regexMatches[regexMatches.Count - 1].Value, regexMatches[regexMatches.Count - 1].Value.Replace('.', '-'));
            return returnValue;
        }

    }
}
