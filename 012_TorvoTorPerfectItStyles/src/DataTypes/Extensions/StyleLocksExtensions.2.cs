using TorvoTor.Licensing.DataTypes;

namespace TorvoTor.PerfectIt.Styles.DataTypes.Extensions
{
    /// <summary>
    /// Bit value 2 is forced on in both operands, so it never affects the result. Example: value 6
    /// with unlock 4 gives (4|2)=6 and (6|2)=6, so it counts as unlocked.
    /// </summary>
    public static class StyleLocksExtensions
    {
        /// <summary>
        /// Check whether the style locks has been unlocked by PerfectIt
        /// - Unlocked by this lock, or
        /// - Hewing off the secret 'validation' bit from the value and checking the rest is unlocked by the unlockment status passed
        /// </summary>
        public static bool IsUnlockedByPerfectIt(
            this StyleLocks value,
            StyleLocks unlock) =>
            TorvoTor.Licensing.DataTypes.StyleLocksExtensions.IsUnlockedBy(value, unlock) ||
            ((int)(value & unlock) | 2) == ((int)value | 2);
    }
}
