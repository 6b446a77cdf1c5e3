/*
 * Counts a lock set as unlocked when IsUnlockedBy allows it, or when unlock covers every flag of
 * value except PerfectIt.
 */
using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    public static class StyleLocksExtensions
    {
        public static bool IsUnlockedByPerfectIt(this StyleLocks value, StyleLocks unlock) =>
            value.IsUnlockedBy(unlock) ||
            (((value & unlock) | StyleLocks.PerfectIt) == (value | StyleLocks.PerfectIt));
    }
}
