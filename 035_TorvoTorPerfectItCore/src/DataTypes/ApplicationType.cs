namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// The type of application being worked with
    /// </summary>
    public enum ApplicationType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Traditional PerfectIt
        /// </summary>
        PerfectIt,

        /// <summary>
        /// Solriza
        /// </summary>
        Solriza,
    }
}
