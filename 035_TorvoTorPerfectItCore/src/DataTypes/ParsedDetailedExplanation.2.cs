/*
 * Holds the parts of a detailed explanation and reports whether it carries any text.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    public class ParsedDetailedExplanation
    {
        public ParsedDetailedExplanation()
        {
        }

        public string Authority { get; set; }
        public string Content { get; set; }
        public string SeeMoreText { get; set; }
        public string CssStyle { get; set; }

        /// <summary>
        /// CssStyle is not checked, so an instance that has only a style still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.Authority) && string.IsNullOrEmpty(this.Content) &&
                   string.IsNullOrEmpty(this.SeeMoreText);
        }

        public bool IsNotEmpty()
        {
            return !IsEmpty();
        }

        public static ParsedDetailedExplanation New(string authority, string content, string seeMoreText, string cssStyle)
        {
            return new ParsedDetailedExplanation { Authority = authority, Content = content, SeeMoreText = seeMoreText, CssStyle = cssStyle };
        }

        /// <summary>
        /// Each read builds a new instance with four empty strings, so changing one does not affect
        /// the next.
        /// </summary>
        public static ParsedDetailedExplanation Empty
        {
            get
            {
                return New(string.Empty, string.Empty, string.Empty, string.Empty);
            }
        }
    }
}
