using TorvoTor.PerfectIt.DataTypes.Checks;

namespace TorvoTor.PerfectIt.Core.DataTypes.Checks
{
    /// <summary>
    /// The ways a check can be run: not at all, on one document, or across several documents with
    /// or without the details of each.
    /// </summary>
    public static class CheckRunTypes
    {
        public static readonly CheckRunType None = new CheckRunType(0, "None");

        public static readonly CheckRunType SingleFile = new CheckRunType(1, "Single File");

        public static readonly CheckRunType MultipleFile = new CheckRunType(2, "Multiple File");

        public static readonly CheckRunType MultipleFileWithDetails = new CheckRunType(3, "Multiple File With Details");
    }
}
