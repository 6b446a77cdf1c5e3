/*
 * Extracts parts of a check's detailed-explanation HTML and finds which results cell holds a
 * check's explanation. BuildDetailedExplanation runs Parse, which uses regular expressions to
 * collect anchor elements, span elements and the authority text that follows the 'Resolution
 * paths' heading. It then wraps these in a ParsedDetailedExplanation.
 * GetDetailedExplanationFromResults reads one cell of the results table, taking its column from
 * GetDetailedExplanationIndex and its row from GetResultsStringIndex. GetCssStyling reads the
 * explanation CSS from a style's global settings.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.Utilities;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Checks.Helpers
{
    public static class DetailedExplanationHelpers
    {
        public static Option<ParsedDetailedExplanation> BuildDetailedExplanation(string detailedExplanation)
        {
            // Blank or whitespace input gives None without any parsing. Otherwise the parsed tuple
            // is mapped directly into the result.
            return !string.IsNullOrWhiteSpace(detailedExplanation)
                ? (Option<ParsedDetailedExplanation>)Parse(detailedExplanation).Apply(i => new ParsedDetailedExplanation
                {
                    Authority = GetAuthorityUrl(i.Authority),
                    Content = i.content,
                    SeeMoreText = GetSeeMoreText(i.SeeMoreSpanContents, i.SeeMoreLinkContents)
                })
                : None;
        }

        public static string GetCssStyling(this StyleDefinition style)
        {
            // When the style has no DetailedExplanationCSS setting, the result is an empty string
            // rather than None.
            return style.GlobalSettings.Find(i => i.Key == GlobalSettingsKeys.DetailedExplanationCSS)
                .Match(Some: i => i.Value.Value, None: () => string.Empty);
        }

        static string GetSeeMoreText(string seeMoreSpanContents, string seeMoreLinkContents)
        {            
            // Span contents take priority over link contents. When both are empty, the result is a
            // single space.
            return !string.IsNullOrWhiteSpace(seeMoreSpanContents)                
                ? $" {seeMoreSpanContents}"
                : $" {seeMoreLinkContents}";
        }

        static string GetAuthorityUrl(string authority)
        {
            // Turns a null or whitespace authority into an empty string, so callers never receive
            // null.
            return !string.IsNullOrWhiteSpace(authority) ? authority : string.Empty;        
        }

        public static (string SeeMoreSpanContents, string SeeMoreLinkContents, string content, string Authority) Parse(string detailedExplanation)
        {
            var authority = GetAuthority(detailedExplanation);
            var seeMoreLinkContents = GetRegexMatches(detailedExplanation, "(<a.*?/a>)");
            var seeMoreSpanContents = GetRegexMatches(detailedExplanation, "(<span.*?/span>)");

            // The full input is passed through unchanged as the content. Only the other three
            // fields are extracted.
            return (seeMoreSpanContents, seeMoreLinkContents, detailedExplanation, authority);
        }

        static string GetRegexMatches(string source,string pattern)
        {
            // The lazy patterns match each element separately. Because '.' does not match a
            // newline here, an element that spans lines is not matched.
            MatchCollection matches = Regex.Matches(source, pattern, RegexOptions.IgnoreCase);

            if(matches.Count <= 0)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();

            // All whole matches are joined with commas. For example, two anchors give
            // "<a…>x</a>,<a…>y</a>".
            for (int i = 0; i < matches.Count; i++)
            {
                string match = matches[i].Groups[0].Value;
                stringBuilder.Append(match);

                if( i + 1 != matches.Count)
                {
                    stringBuilder.Append(",");
                }
            }          

            return stringBuilder.ToString();
        }        

        static string GetAuthority(string stateNoteInList)
        {
            // The heading text must match exactly, with case and the curly apostrophe. Group 1
            // captures the text after "based upon" up to the next <h1>.
            MatchCollection matches = Regex.Matches(stateNoteInList, "<h1>Resolution paths</h1><p>This style’s recommended options are based upon.*?(.*?)<h1>");

            if(matches.Count <= 0)
            {
                return string.Empty;
            }

            // Strips all tags and &nbsp; so only plain text remains.
            string match = Regex.Replace(GetMatchCollectionString(matches), "(<.*?>)", string.Empty).Replace("&nbsp;", string.Empty);

            return match;
        }

        static string GetMatchCollectionString(MatchCollection matches)
        {
            if (matches.Count > 0)
            {
                var stringBuilder = new StringBuilder();

                for (int i = 0; i < matches.Count; i++)
                {
                    // Group 1 is used instead of the whole match, so the fixed heading text and
                    // the trailing <h1> are left out.
                    string match = matches[i].Groups[1].Value;
                    stringBuilder.Append(match);

                    if (i + 1 != matches.Count)
                    {
                        stringBuilder.Append(",");
                    }
                }

                return stringBuilder.ToString();
            }

            return string.Empty;
        }

        public static string GetDetailedExplanationFromResults(CheckId checkId, string[,] resultsStrings, int[,] resultsCounts, int pointInFunctionOnScreen)
        {
            // A check with no explanation column gives an empty string. A null cell gives an empty
            // string as well.
            return GetDetailedExplanationIndex(checkId).Match(i =>
            {
                var resultStringRow = GetResultsStringIndex(checkId, resultsCounts, pointInFunctionOnScreen);
                return resultsStrings.ElementAtOrDefault(resultStringRow, i) ?? string.Empty;
            }, () => string.Empty);             
        }

        /// <summary>
        /// Gives the column of the results table that holds each check's explanation, keyed by the
        /// check's numeric id. Ids that are not listed give None.
        /// </summary>
        public static Option<int> GetDetailedExplanationIndex(CheckId checkId)
        {
            var id = (int) checkId;

            switch (id)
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
            }

            // Ellipses is compared by its CheckType id rather than by a literal, so it gets column
            // 6 only when it matches none of the numbered cases above.
            if (checkId == Ellipses.CheckType.Id)
            {
                return 6;
            }

            switch (id)
            {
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
                    return None;
            }
        }

        public static int GetResultsStringIndex(CheckId checkId,int[,] resultsCounts,int pointInFunctionOnScreen)
        {
            var id = (int)checkId;

            switch (id)
            {
                case 44:
                case 45:
                case 46:
                case 47:
                    // For checks 44 to 47, the row comes from column 5 of resultsCounts at the
                    // on-screen position. A table with fewer than five columns falls back to the
                    // on-screen position itself.
                    if (resultsCounts.GetLength(1) < 5)
                    {
                        return pointInFunctionOnScreen;
                    }

                    return resultsCounts.ElementAtOrDefault(pointInFunctionOnScreen, 5);
                default:
                    // All other checks use the on-screen position directly as the row.
                    return pointInFunctionOnScreen;
            }
        }
    }
}
