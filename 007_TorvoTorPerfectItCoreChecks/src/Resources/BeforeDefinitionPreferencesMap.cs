namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Setting values of the abbreviation term order preference. Their texts are not in the first commit: each holds a placeholder made from its key.
    /// </summary>
    public static class BeforeDefinitionPreferencesMap
    {
        public const string AbbreviationLabel = "BeforeDefinitionPreferencesMap.AbbreviationLabel";
        public const string AbbreviationLabelAfter = "BeforeDefinitionPreferencesMap.AbbreviationLabelAfter";
        public const string Before = "BeforeDefinitionPreferencesMap.Before";
    }
}
