namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Sources of an abbreviation. The first commit does not hold this class; its values are the ones its callers
    /// use: the table of abbreviations converts the document's acronyms as "Document" and drops the style's
    /// (converted as FirstOccurrence) by the source "Style" (TableOfAcronymsGenerator).
    /// </summary>
    public static class BespokeAcronymSourceTypes
    {
        public const string FirstOccurrence = "Style";
        public const string HasDefinition = "Document";
    }
}
