/*
 * Lists twelve editor modes; with no explicit values they number from zero in declaration order,
 * so reordering them changes any stored number.
 */
namespace TorvoTor.PerfectIt.Core.DataTypes
{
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
        styleDetails
    }
}
