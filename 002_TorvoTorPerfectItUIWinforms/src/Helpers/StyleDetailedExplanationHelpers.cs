/*
 * Pulls the heading and visible body out of an HTML detailed explanation, reads a style's
 * explanation CSS, and chooses which explanation string to show for a check. For non-bespoke
 * styles the style's default explanation is used. For bespoke styles, GetDetailedExplanationIndex
 * supplies a column and GetResultsStringIndex supplies a row into the results string table, and
 * the style default is the fallback when the check type has no column. Two Uri extensions compare
 * a link against fixed token addresses.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.Utilities;
using LanguageExt;

namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    public static class StyleDetailedExplanationHelpers
    {
        /// <summary>
        /// Parses the given detailed explanation to get the heading and the body
        /// </summary>
        public static (string heading, string body, string fullText) Parse(string detailedExplanation)
        {
            // Heading and body are extracted independently from the same input, and the input is
            // returned unchanged as fullText so callers keep the original markup.
            var body = GetBody(detailedExplanation);
            var heading = GetHeading(detailedExplanation);
            return (heading, body, detailedExplanation);
        }
        /// <summary>
        /// Get the details about the heading
        /// </summary>
        private static string GetHeading(string detailedExplanation)
        {
            // Without RegexOptions.Singleline the dot does not cross newlines, so each match
            // starts at an h1 tag and runs greedily to the last closing h1 on that same line; the
            // tags stay in the returned text.
            var matchCollection = Regex.Matches(detailedExplanation, @"<h1\b.*</h1>", RegexOptions.IgnoreCase);
            if (matchCollection.Count > 0)
            {
                var headingText = new System.Text.StringBuilder();
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    var value = matchCollection[i].Groups[0].Value;
                    headingText.Append(value);
                    // A newline goes between matches but not after the last one, so three headings
                    // "a", "b", "c" become "a\nb\nc".
                    if (i + 1 != matchCollection.Count)
                    {
                        headingText.Append("\n");
                    }
                }
                return headingText.ToString();
            }

            // An input with no h1 element yields an empty heading.
            return string.Empty;
        }
        /// <summary>
        /// Get the explanation text from the description
        /// </summary>
        private static string GetBody(string detailedExplanation)
        {
            // The lazy pattern is case-sensitive and, lacking Singleline, needs the opening tag
            // and its closing div on one line; each match ends at the first closing div after the
            // opening tag.
            var matchCollection = Regex.Matches(detailedExplanation, @"<div class=""pi-explanation-visible"">.*?<\/div>");
            if (matchCollection.Count > 0)
            {
                // The matches are joined first, and then every opening marker tag is stripped from
                // the combined text.
                var body = Regex.Replace(GetBody(matchCollection), @"<div class=""pi-explanation-visible"">", string.Empty);
                // Every closing div is then removed, including any inside the explanation, which
                // leaves only the inner content.
                return body.Replace("</div>", string.Empty);
            }
            return string.Empty;
        }
        /// <summary>
        /// Get the html from the match group 
        /// </summary>
        private static string GetBody(MatchCollection matchCollection)
        {
            if (matchCollection.Count > 0)
            {
                // Joins the matches the same way as GetHeading, with newlines only between them.
                var body = new System.Text.StringBuilder();
                for (int i = 0; i < matchCollection.Count; i++)
                {
                    var value = matchCollection[i].Groups[0].Value;
                    body.Append(value);
                    if (i + 1 != matchCollection.Count)
                    {
                        body.Append("\n");
                    }
                }
                return body.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Returns the value of the first global setting keyed DetailedExplanationCSS, or an empty
        /// string when the style has none.
        /// </summary>
        public static string GetCssStyling(StyleDefinition style) => style.GlobalSettings
            .Find(item => item.Key == GlobalSettingsKeys.DetailedExplanationCSS)
            .Match(item => item.Value.Value, () => string.Empty);
        /// <summary>
        /// Work out the detailed explanation to use.
        /// If the style is not bespoke this uses the style's default detailed explanation.
        /// If the style is bespoke this finds the correct index for the matching check type.
        /// </summary>
        public static string GetDetailedExplanation(
            StyleDefinition currentStyle,
            CheckType checkType,
            string[,] resultsStrings,
            int[,] resultsNumbers,
            int pointInFunctionOnScreen,
            bool isBespoke)
        {
            // The non-bespoke path never reads the result arrays or the on-screen position.
            if (isBespoke == false)
            {
                // If this is not a bespoke style we may have a detailed explanation.
                return currentStyle.GetDefaultDetailedExplanation(checkType.Id)
                    .Match(e => e.DecodedValue, () => string.Empty);
            }

            return GetDetailedExplanationFromResults(
                    currentStyle,
                    checkType,
                    resultsStrings,
                    resultsNumbers,
                    pointInFunctionOnScreen);
        }

        public static string GetDetailedExplanationFromResults(StyleDefinition currentStyle, CheckType checkType, string[,] resultsStrings, int[,] resultsNumbers, int pointInFunctionOnScreen)
        {
            // A check type with a known column reads from the results table; any other check type
            // falls back to the style default, the same value the non-bespoke path returns.
            return GetDetailedExplanationIndex(checkType).Match(
                            Some: index =>
                            {
                                var resultsStringIndex = GetResultsStringIndex(checkType, resultsNumbers, pointInFunctionOnScreen);
                                // The row comes from GetResultsStringIndex and the column from the
                                // mapped index, and a null result becomes an empty string.
                                return resultsStrings.ElementAtOrDefault(resultsStringIndex, index) ?? string.Empty;
                            },
                            None: () =>
                            {
                                return currentStyle.GetDefaultDetailedExplanation(checkType.Id)
                                    .Match(e => e.DecodedValue, () => string.Empty);
                            });
        }

        /// <summary>
        /// For bespoke styles.
        /// Get the index in the results array that has the html.
        /// </summary>
        public static Option<int> GetDetailedExplanationIndex(CheckType checkType)
        {
            // Maps a check type id to the column that holds its HTML; an id not listed here
            // returns None.
            switch ((int)checkType.Id)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 6:
                case 12:
                case 14:
                case 20:
                case 21:
                case 23:
                case 25:
                case 27:
                case 29:
                case 31:
                case 33:
                case 42:
                    return 5;
                case 8:
                case 16:
                case 17:
                case 18:
                case 35:
                case 36:
                    return 6;
                case 9:
                case 44:
                case 45:
                case 46:
                case 47:
                    return 7;
                case 7:
                case 13:
                    return 8;
                case 19:
                    return 10;
                default:
                    return Option<int>.None;
            }
        }

        public static int GetResultsStringIndex(CheckType checkType, int[,] resultsNumbers, int pointInFunctionOnScreen)
        {
            var id = (int)checkType.Id;

            // For ids 44 to 47 the row is read from column 5 of resultsNumbers; for example,
            // position 2 with resultsNumbers[2,5] equal to 9 gives row 9.
            if (id >= 44 && id <= 47)
            {
                return resultsNumbers[pointInFunctionOnScreen, 5];
            }

            // For every other id, the on-screen position is used directly as the row.
            return pointInFunctionOnScreen;
        }

        public static bool IsBlankUriToken(this Uri value)
        {
            // An exact string comparison against the absolute URI, so any difference in path or
            // query makes the result false.
            return value.AbsoluteUri == "https://torvotor.com/about/blank";
        }

        public static bool IsExitUriToken(this Uri value)
        {
            return value.AbsoluteUri == "https://torvotor.com/about/exit";
        }
    }
}
