namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// The 32-bit FNV offset basis and prime the records' GetHashCode mixes its fields with.
    /// </summary>
    internal static class FnvConstants
    {
        public const int OffsetBasis = unchecked((int)2166136261);
        public const int Prime = 16777619;
    }
}
