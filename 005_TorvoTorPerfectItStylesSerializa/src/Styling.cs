namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    /// <summary>
    /// Preference text written in the StylePreference column of custom check rows.
    /// </summary>
    internal static class Styling
    {
        public static class Custom
        {
            public static class General
            {
                public const string FormatAsWarning = "Format as warning";
            }
        }
    }
}
