namespace TorvoTor.PerfectIt.Core.DataTypes.Styles
{
    /// <summary>
    /// Words of the section labels that style rule types are shown under.
    /// </summary>
    internal static class Constants
    {
        public const string FINE_TUNING_PLURAL = "Fine-tunings";
        public const string GLOBAL_SETTINGS = "Global settings";
        public const string CHECK_TYPE_CUSTOM_LOCATION_PLURAL = "Custom checks";
        public const string NAME_LOWERCASE = "style";
    }
}
