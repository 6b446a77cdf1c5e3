namespace TorvoTor.PerfectIt.Core.DataTypes.GlobalVars
{
    public static partial class SmartCase
    {
        /// <summary>
        /// The value of an exception-list setting that holds no list, for which the default list
        /// is used instead.
        /// </summary>
        public static readonly string smartEmptyListCheck = string.Empty;
    }
}
