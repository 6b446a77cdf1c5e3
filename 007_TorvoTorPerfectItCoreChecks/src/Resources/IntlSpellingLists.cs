namespace TorvoTor.PerfectIt.Core.Checks
{
    /// <summary>
    /// Word lists of the international spelling check. The lists' words are not in the first commit.
    /// </summary>
    public static class IntlSpellingLists
    {
        /// <summary>
        /// Prerequisite words, one ";"-delimited group a row in column 0. No group is in the first commit.
        /// </summary>
        public static readonly string[,] splitPreReq = new string[0, 1];
    }
}
