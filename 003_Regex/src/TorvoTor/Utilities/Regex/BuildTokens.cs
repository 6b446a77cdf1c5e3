namespace TorvoTor.Utilities.Regex
{
    /// <summary>
    /// The regex syntax RegexGenerator writes around and between the optimised patterns.
    /// </summary>
    internal static class BuildTokens
    {
        internal const string OrSymbol = "|";
        internal const string OpenBracket = "(";
        internal const string CloseBracket = ")";
        internal const string OpenCharacterGroup = "[";
        internal const string CloseCharacterGroup = "]";
    }
}
