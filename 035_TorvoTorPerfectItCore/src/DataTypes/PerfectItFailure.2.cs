/*
 * Shared failure values with fixed messages. Each is created once, when the class is first used,
 * so callers reuse the same instances instead of building new ones.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
    using TorvoTor.DataTypes;

    public static class PerfectItFailure
    {
        public static readonly Failure FailedToProcessCommand = Failure.New("Failed to process the command");

        public static readonly Failure FailedToRunCheck = Failure.New("Failed to run the check");

        public static readonly Failure InvalidUseOfSearchTerm = Failure.New("Invalid Use of Search Term");

        public static readonly Failure InvalidUseOfReplaceTerm = Failure.New("Invalid Use of Replace Term");

        public static readonly Failure MissingSearchTerm = Failure.New("Missing Search Term");

        public static readonly Failure MissingReplaceTerm = Failure.New("Missing Replace Term");

        public static readonly Failure IdenticalTerms = Failure.New("Identical Terms");

        public static readonly Failure MismatchAbbreviationTerms = Failure.New("Mismatch Abbreviation Terms");
    }
}
