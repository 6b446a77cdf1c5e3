using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Configuration
{
    /// <summary>
    /// Defines constants for categories giving some correspondence to styles but
    /// some more specific.
    /// </summary>
    public static class CheckCategories
    {
        #region Logging

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(CheckCategories));

        #endregion Logging

        /// <summary>
        /// None has Id 0 and is kept out of All, so GetById(0) returns it only through the fallback
        /// and it never appears in the UI list.
        /// </summary>
        public static readonly CheckCategory None = new CheckCategory(0, "None", string.Empty);

        public static readonly CheckCategory Hyphenation = new CheckCategory(1, "Hyphenation", "Check form");

        public static readonly CheckCategory Spelling = new CheckCategory(2, "Spelling", "UK or US");

        public static readonly CheckCategory Abbreviations = new CheckCategory(3, "Abbreviations", "Abbreviations");

        public static readonly CheckCategory Formats =
            new CheckCategory(4, "Title case and format", "According to X");

        /// <summary>
        /// The Id fixes where a category is shown, so changing a number reorders the UI and changes
        /// what GetById returns for stored ids.
        /// </summary>
        public static readonly CheckCategory Capitals = new CheckCategory(5, "Style", "Title case");

        public static readonly CheckCategory Lists = new CheckCategory(6, "Lists", "Lists");

        public static readonly CheckCategory Tables = new CheckCategory(7, "Tables", "No vertical bars");

        public static readonly CheckCategory Comments = new CheckCategory(8, "Notes", "No reviewer notes");

        public static readonly CheckCategory Finalize =
            new CheckCategory(9, "Document formatting", "No multiple handles");

        public static readonly CheckCategory HeadingFormatting =
            new CheckCategory(10, "Heading formatting", "Heading formatting");

        public static readonly CheckCategory ListFormatting =
            new CheckCategory(11, "List formatting", "List formatting");

        /// <summary>
        /// Gets all categories.
        /// </summary>
        /// <value>All.</value>
        public static List<CheckCategory> All
        {
            // The list is sorted by Id rather than by the order written here, so the display order
            // follows the numbers; a new category placed anywhere still shows at its Id position.
            get
            {
                // To ensure the order on the UI (as from Styles with its loosely specified
                // ID numbers) we ignore any other ID definition and return them by their ID
                return new List<CheckCategory>
                {
                    Hyphenation,
                    Spelling,
                    Abbreviations,
                    Formats,
                    Capitals,
                    Lists,
                    Tables,
                    Comments,
                    Finalize,
                    HeadingFormatting,
                    ListFormatting
                }.OrderBy(i => i.Id).ToList();
            }
        }

        /// <summary>
        /// Retrieve a CheckCategory given its ID.  Return None if not found
        /// </summary>
        /// <returns>The category.</returns>
        /// <param name="id">Identifier.</param>
        public static CheckCategory GetById(int id)
        {
            // All builds a new list on every call, so a lookup allocates and sorts eleven entries;
            // the result is None for any id outside 1 to 11, including 0.
            return All.Find(i => i.Id == id) ?? None;
        }
    }
}
