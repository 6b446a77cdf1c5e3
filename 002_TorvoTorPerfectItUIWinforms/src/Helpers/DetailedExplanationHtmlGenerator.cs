/*
 * Builds the HTML for a detailed explanation. GenerateHtml puts a CSS block chosen by GetCssStyle
 * inside an html/body prefix and appends a heading that holds the authority and the content.
 * GetCssStyle keeps a custom style sheet only when the authority title mentions British or United
 * States usage. In that case CheckCssStyles tries to cut out the part of the sheet that matches
 * the same variant, and otherwise returns the whole sheet. Matching is case-insensitive because
 * ToLower is applied to both sides.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TorvoTor.PerfectIt.Core.Helpers;
using LanguageExt;

namespace TorvoTor.PerfectIt.UI.Winforms.Helpers
{
    public static class DetailedExplanationHtmlGenerator
    {
        
        /// <summary>
        /// Generates the HTML markup for the provided detailed explanation content.
        /// </summary>
        /// <param name="hostApp">Defines the host app</param>
        /// <returns>The HTML markup for display</returns>
        public static string GenerateHtml(string content, string authority, string cssStyle,string hostApp)
        {

            string htmlStartWord = "<html>" + GetCssStyle(cssStyle, authority) + "<body>";
            string htmlMain = string.Empty;
            string authorityTitle = "<h4 id=\"styleSource\" class=\"authority\">";

            // Only the two known host apps get the html/body/CSS prefix. Any other hostApp leaves
            // htmlMain empty, so the result is just the heading markup.
            if(hostApp == MsoWinLanguageHelper.DefaultHostApp)
            {
                htmlMain = @"<div class=""word"">" + htmlStartWord + "</div>";
            }
            if (hostApp == MsoWinLanguageHelper.OutlookHostApp)
            {
                htmlMain = @"<div class=""word"">" + htmlStartWord + "</div>";
                // For Outlook, a bold element is also opened inside the heading.
                authorityTitle += "<b>";
            }

            authorityTitle = authorityTitle + ResourceStrings.GetString(-1288929744) + authority
                             + ResourceStrings.GetString(-1288929686) + content
                             + ResourceStrings.GetString(-1288929706);
            return htmlMain + authorityTitle;
        }


        public static string GetCssStyle(string cssStyle, string styleTitle)
        {
            // A null, empty or whitespace style falls back to the common style.
            cssStyle = string.IsNullOrWhiteSpace(cssStyle) ? CommonStyles.CommonStyle : cssStyle;

            // A title that names neither variant, such as "House style", forces the common style.
            // A null title, or one that names British or United States, goes on to CheckCssStyles.
            cssStyle = styleTitle != null && !styleTitle.ToLower().Contains("british")
                    && !styleTitle.ToLower().Contains("united states") ? CommonStyles.CommonStyle : CheckCssStyles(cssStyle, styleTitle);

            // The newline separates the CSS from the <body> tag that GenerateHtml appends next.
            return cssStyle + "\n";
        }

        private static string CheckCssStyles(string cssStyle, string styleTitle)
        {
            if(cssStyle.Contains("}"))
            {
                // The first segment is the text before the first "{".
                string firstCssStyle = cssStyle.Substring(0, cssStyle.IndexOf("{"));
                int lastKeyBracket = cssStyle.LastIndexOf("{");
                int lastCurlyBracket = Math.Max(0, cssStyle.LastIndexOf("}", lastKeyBracket));
                // Takes the text from the "}" before the last "{" up to that "{" (or from the
                // start when no "}" precedes it).
                string secondCssStyle = cssStyle.Substring(lastCurlyBracket, lastKeyBracket - lastCurlyBracket );

                // A segment counts as a match when it and the title both contain "british" or both
                // contain "united states". When both segments match, the first one wins.
                bool firstMatch = UpdateCss(firstCssStyle, styleTitle, "british", "united states");
                bool secondMatch = UpdateCss(secondCssStyle, styleTitle, "british", "united states");

                if (firstMatch)
                {
                    return firstCssStyle.UpdateCssWhenApplyMatches();
                }
                else if (secondMatch)
                {
                    return secondCssStyle.UpdateCssWhenApplyMatches();
                }

            }
            // If the sheet contains no "}" or no segment matches, the sheet is returned unchanged.
            return cssStyle;
        }

        private static bool UpdateCss(string cssStyle, string styleTitle, string ukConstString, string usConstString)
        {
            // With a null title this is always false, so CheckCssStyles then returns the sheet
            // unchanged.
            return styleTitle != null && (styleTitle.ToLower().Contains(ukConstString) && cssStyle.ToLower().Contains(ukConstString)
                   || (styleTitle.ToLower().Contains(usConstString) && cssStyle.ToLower().Contains(usConstString)));
        }


        private static string UpdateCssWhenApplyMatches(this string cssStyle)
        {
            // A segment without "}" is returned as it is.
            if (cssStyle.Contains("}"))
            {
                cssStyle = cssStyle.Replace("}", string.Empty);
                // Keeps the text after the first comma. With no comma, IndexOf gives -1 and the
                // start becomes 0, so the whole text stays. For example, "} A, B " becomes " B ".
                int beginingBracket = (cssStyle.IndexOf(",") + 1);
                return cssStyle.Substring(beginingBracket);
            }
            return cssStyle;
        }
    }
}
