namespace TorvoTor.PerfectIt.Styles.Serialization.Csv
{
    /// <summary>
    /// Preference text written in the StylePreference column of rows that carry no numbered
    /// preference.
    /// </summary>
    internal sealed class StylePreference
    {
        public static readonly StylePreference ConsiderThis = new StylePreference("Consider this");

        private StylePreference(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }
    }
}
