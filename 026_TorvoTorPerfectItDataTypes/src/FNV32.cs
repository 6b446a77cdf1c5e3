namespace TorvoTor.PerfectIt.DataTypes
{
    /// <summary>
    /// The 32-bit FNV hash constants the hand-written GetHashCode methods combine fields with.
    /// </summary>
    internal static class FNV32
    {
        public const int OffsetBasis = -2128831035;
        public const int Prime = 16777619;
    }
}
