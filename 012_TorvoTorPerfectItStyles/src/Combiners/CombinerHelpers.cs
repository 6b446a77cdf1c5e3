using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;

namespace TorvoTor.PerfectIt.Styles.Combiners
{
    /// <summary>
    /// Shared step of the rule combiners.
    /// </summary>
    public static class CombinerHelpers
    {
        /// <summary>
        /// Combines two rule lists of one check: first the rules found in both, as combineByRule
        /// chooses them, then the root rules it finds no match for, then the additional rules it
        /// finds no match for.
        /// </summary>
        public static Lst<T> CombineRules<T>(Lst<T> root, Lst<T> additional, CheckType checkType, Func<CheckType, Lst<T>, Lst<T>, Lst<T>> combineByRule) =>
            combineByRule(checkType, root, additional)
                .AddRange(root.Filter(x => combineByRule(checkType, Prelude.List(x), additional).IsEmpty))
                .AddRange(additional.Filter(x => combineByRule(checkType, Prelude.List(x), root).IsEmpty));
    }
}
