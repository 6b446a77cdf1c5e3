namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Sources of a bespoke abbreviation. Their texts are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class BespokeAcronymSourceTypes
    {
        public const string FirstOccurrence = "BespokeAcronymSourceTypes.FirstOccurrence";
        public const string HasDefinition = "BespokeAcronymSourceTypes.HasDefinition";
    }
}
