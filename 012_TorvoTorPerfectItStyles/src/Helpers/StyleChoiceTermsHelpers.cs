using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Helpers
{
    /// <summary>
    /// Provides helper methods for managing search and replace terms.
    /// </summary>
    public static class StyleChoiceTermsHelpers
    {
        /// <summary>
        /// Not used by the members below.
        /// </summary>
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(StyleChoiceTermsHelpers));
        
        /// <summary>
        /// Flattens a list of <see cref="SearchTerm"/> items into a comma-separated string.
        /// </summary>
        /// <param name="searchTerms">The list of <see cref="SearchTerm"/> items.</param>
        /// <returns>A comma-separated string representation of the search terms.</returns>
        public static string Flatten(this Lst<SearchTerm> searchTerms)
        {
            return searchTerms.JoinAsString();
        }

        /// <summary>
        /// Flattens a list of <see cref="ReplaceTerm"/> items into a comma-separated string.
        /// </summary>
        /// <param name="replaceTerms">The list of <see cref="ReplaceTerm"/> items.</param>
        /// <returns>A comma-separated string representation of the replace terms.</returns>
        public static string Flatten(this Lst<ReplaceTerm> replaceTerms)
        {
            return replaceTerms.JoinAsString();
        }
        /// <summary>
        /// string.Join calls ToString on each item, so the output depends on how SearchTerm and
        /// ReplaceTerm render themselves. Commas inside a term are not escaped, so the result
        /// cannot be split back reliably. An empty list gives an empty string.
        /// </summary>
        private static string JoinAsString<T>(this Lst<T> x) =>
            string.Join(",", x);
    }
}
