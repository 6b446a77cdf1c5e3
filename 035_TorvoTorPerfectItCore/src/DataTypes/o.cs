namespace TorvoTor.PerfectIt.Core.DataTypes
{
    /// <summary>
    /// The hidden-string table that LocationTypes and TaskTypes read their display texts from.
    /// Its table is not in the tree: each text is a placeholder made from its key.
    /// </summary>
    internal static class o
    {
        public static string gy(int key) => "o:" + key;
    }
}
