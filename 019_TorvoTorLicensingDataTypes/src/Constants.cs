namespace TorvoTor.Licensing.DataTypes
{
    internal static class Constants
    {
        /// <summary>
        /// Text put before the six yyMMdd characters when an expiry is read back. Expiries are
        /// written with ToString("yyMMdd") alone, so nothing goes before them.
        /// </summary>
        internal const string TenYearsFromNow = "";
    }
}
