using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using JetBrains.Annotations;

namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    [PublicAPI]
    public class StyleFindReplace
    {
        /// <summary>
        /// Converts a legacy item. Only the Except and BlanksAllowed tests keep the search and
        /// replace text untrimmed, so their leading and trailing spaces survive. Every other test
        /// trims them.
        /// </summary>
        public static implicit operator StyleFindReplace(StyleItem value)
        {
            // Exceptions are the only test that you can have blanks
            bool handleBlanks = !(value.TestNumber == (int)TestType.Except || value.TestNumber == (int)TestType.BlanksAllowed);

            // A null search or replace value stays null rather than becoming empty. Description
            // and Comment are always trimmed, whatever the test type.
            return new StyleFindReplace
            {
                SearchFor = handleBlanks ? value.SearchFor?.Trim() : value.SearchFor,
                ReplaceWith = handleBlanks? value.ReplaceWith?.Trim() : value.ReplaceWith,
                CaseSensitive = value.CaseSensitive,
                Description = value.ReportDescription?.Trim(),
                Comment = value.WordComment?.Trim()
            };
        }

        /// <summary>
        /// The text to find.
        /// </summary>
        public string SearchFor { get; set; }
        /// <summary>
        /// The text to replace. This may be an empty string to replace with nothing.
        /// </summary>
        public string ReplaceWith { get; set; }
        /// <summary>
        /// Search is case sensitive.
        /// </summary>
        public bool CaseSensitive { get; set; }
        /// <summary>
        /// The description shown to the user when the search matches.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// A comment added to the document when the replacement is made.
        /// </summary>
        public string Comment { get; set; }
    }
}
