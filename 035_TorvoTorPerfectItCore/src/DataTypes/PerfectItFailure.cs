using TorvoTor.DataTypes;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// PerfectIt engine failure cases.
    /// </summary>
    public static class PerfectItFailure
    {
        /// <summary>
        /// When a command failed to process successfully.
        /// </summary>
        public static readonly Failure FailedToProcessCommand = Failure.New("Cannot process command");

        /// <summary>
        /// When a check failed to run.
        /// </summary>
        public static readonly Failure FailedToRunCheck = Failure.New("Cannot run check");

        /// <summary>
        /// When a search pattern contains an invalid search phrase.
        /// </summary>
        public static readonly Failure InvalidUseOfSearchTerm = Failure.New("Invalid use of search term");

        /// <summary>
        /// When a undo pattern contains an invalid search phrase.
        /// </summary>
        public static readonly Failure InvalidUseOfReplaceTerm = Failure.New("Invalid use of replace term");

        /// <summary>
        /// When the search term is missing.
        /// </summary>
        public static readonly Failure MissingSearchTerm = Failure.New("Missing search term");

        /// <summary>
        /// When the replace term is missing.
        /// </summary>
        public static readonly Failure MissingReplaceTerm = Failure.New("Missing replace Term");

        /// <summary>
        /// Haves the same search and replace term.
        /// </summary>
        public static readonly Failure IdenticalTerms = Failure.New("Identical terms");

        /// <summary>
        /// Mismatch abbreviation terms
        /// </summary>
        public static readonly Failure MismatchAbbreviationTerms = Failure.New("Abbreviation test has unequal numbers in both");
    }
}
