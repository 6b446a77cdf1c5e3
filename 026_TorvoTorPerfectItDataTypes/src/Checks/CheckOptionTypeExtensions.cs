/*
 * Finds one option in a sequence, either by its text ignoring case or by its key. Both use Single,
 * so they throw InvalidOperationException when no option matches or more than one does.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.DataTypes.Checks
{
    /// <summary>
    /// Extensions to the <see cref="CheckOptionType"/> data types.
    /// </summary>
    public static class CheckOptionTypeExtensions
    {
        /// <summary>
        /// Ordinal ignore-case comparison: "upper" finds the option with Value "Upper".
        /// </summary>
        public static CheckOptionType FromValue(this IEnumerable<CheckOptionType> options, string value) =>
            options.Single(a => string.Equals(a.Value, value, StringComparison.OrdinalIgnoreCase));

        public static CheckOptionType FromKey(this IEnumerable<CheckOptionType> options, CheckOptionTypeKey key) =>
            options.Single(a => a.Key == key);
    }
}
