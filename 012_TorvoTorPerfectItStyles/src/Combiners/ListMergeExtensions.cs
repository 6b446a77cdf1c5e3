using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// List merges used by the simple combiners.
    /// </summary>
    public static class ListMergeExtensions
    {
        /// <summary>
        /// The root rules that except leaves (those with no match in the additional list), then
        /// every additional rule.
        /// </summary>
        public static Lst<T> Except<T>(Lst<T> root, Lst<T> additional, CheckType checkType, Func<CheckType, Lst<T>, Lst<T>, Lst<T>> except) =>
            except(checkType, root, additional).AddRange(additional);
    }
}
