namespace TorvoTor.PerfectIt.Core.Styles.DataTypes
{
    /// <summary>
    /// Column of a row returned by Bespoke.GetLegacySettings.
    /// </summary>
    public enum LegacySettingsProperties
    {
        Description = 0,
        Id = 1,
        Pass = 2,
        Name = 3
    }

    /// <summary>
    /// Column of a row returned by Bespoke.GetLegacyFindReplace.
    /// </summary>
    public enum LegacyFindReplaceProperties
    {
        SearchFor = 0,
        ReplaceWith = 1,
        Comment = 2,
        CaseSensitive = 3,
        Description = 4
    }
}
