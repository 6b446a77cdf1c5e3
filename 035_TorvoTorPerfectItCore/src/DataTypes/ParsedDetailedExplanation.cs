namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// Parsed detailed explanation.
    /// </summary>
    public class ParsedDetailedExplanation
    {
        /// <summary>
        /// Gets or sets the authority for the check.
        /// </summary>
        /// <value>
        /// The authority.
        /// </value>
        public string Authority { get; set; }

        /// <summary>
        /// Gets or sets the content for the check.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public string Content { get; set; }

        /// <summary>
        /// Gets or sets the "see more" text. This is a string that should be displayed as a link.
        /// </summary>
        /// <value>
        /// The see more text.
        /// </value>
        public string SeeMoreText { get; set; }

        /// <summary>
        /// Gets or sets the external css style.
        /// </summary>
        /// <value>
        /// The cass style.
        /// </value>
        public string CssStyle { get; set; }

        /// <summary>
        /// Determines whether this instance is empty.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is empty; otherwise, <c>false</c>.
        /// </returns>
        public bool IsEmpty() => string.IsNullOrEmpty(Authority) && string.IsNullOrEmpty(Content) &&
            string.IsNullOrEmpty(SeeMoreText);

        /// <summary>
        /// Determines whether this instance is not empty.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance is not empty; otherwise, <c>false</c>.
        /// </returns>
        public bool IsNotEmpty() => !IsEmpty();

        /// <summary>
        /// News the specified authority.
        /// </summary>
        /// <param name="authority">The authority.</param>
        /// <param name="content">The content.</param>
        /// <param name="seeMoreText">The see more text.</param>
        /// <param name="cssStyle">The CSS style.</param>
        /// <returns></returns>
        public static ParsedDetailedExplanation New(string authority, string content, string seeMoreText, string cssStyle)
        {
            // IsEmpty ignores CssStyle, so an explanation that has only a style counts as empty
            // and is not serialised by Issue.
            return new ParsedDetailedExplanation
            {
                Authority = authority,
                Content = content,
                SeeMoreText = seeMoreText,
                CssStyle = cssStyle
            };
        }

        /// <summary>
        /// Gets an empty.
        /// </summary>
        /// <value>
        /// The empty.
        /// </value>
        public static ParsedDetailedExplanation Empty => New(string.Empty, string.Empty, string.Empty, string.Empty);
    }
}
