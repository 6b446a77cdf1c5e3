namespace TorvoTor.PerfectIt.Styles
{
    /// <summary>
    /// Words and patterns used when new style names are made.
    /// </summary>
    public static class Constants
    {
        /// <summary>The name of the user's own style.</summary>
        public const string My = "My";

        /// <summary>Put before the name of a built-in style the user copies.</summary>
        public const string LocalStyleName = "My ";

        /// <summary>The word added to a name until it is unique.</summary>
        public const string New = "New";

        /// <summary>A counter in brackets; its first group is the number.</summary>
        public const string IncrementRegex = @"\((\d+)\)";

        /// <summary>The counter added to a name that has none yet.</summary>
        public const string IncrementInitial = " (1)";
    }
}
