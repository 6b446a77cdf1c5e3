namespace TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy
{
    /// <summary>
    /// The style sheet editor's mode. Each style* value is the index of its tab in the editor, in
    /// the order of <see cref="TorvoTor.PerfectIt.Core.DataTypes.EditorMode"/>; the other names are
    /// the modes callers open the editor in, each naming the tab it opens on.
    /// </summary>
    public enum EditorMode
    {
        styleFindReplace,
        styleExcludeWords,
        styleListsNumbersCompounds,
        stylePrefixes,
        styleItalics,
        styleSuperscripts,
        styleWildcards,
        styleFineTuning,
        styleSettings,
        styleChecksToInclude,
        styleLocationsToSkip,
        styleDetails,

        Existing = styleFindReplace,
        Editing = styleFindReplace,
        Edit = styleDetails,
        EditCleanUpOptions = styleSettings,
        AlwaysPrefer = styleFindReplace,
        NeverFind = styleExcludeWords,
        AlwaysPreferBinary = 12
    }
}
