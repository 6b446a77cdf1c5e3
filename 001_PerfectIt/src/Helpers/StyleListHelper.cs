using TorvoTor.PerfectIt.DataTypes.Styles;

namespace PerfectIt.Helpers
{
    /// <summary>
    /// Helper methods for dealing with StyleLists (Checks)
    /// </summary>
    public static class StyleListHelper
    {
        /// <summary>
        /// Indicates the name of the user style that is used by the Add-In to store configuration
        /// </summary>
        public static string MyStyleName => "Check Consistency 6.0";

        /// <summary>
        /// The style the add-in starts with, from its settings
        /// </summary>
        public static StyleId DefaultStyle => StyleId.New(Properties.Settings.Default.DefaultStyle);
    }
}
