namespace TorvoTor.PerfectIt.Core.Checks.Abbreviations
{

    /// <summary>
    /// Carries no members of its own; all analysis comes from the legacy base.
    /// </summary>
    public class AbbreviationsWithoutDefinitionsAnalyzer : LegacyCheckAnalyzer
    {
    }
}
