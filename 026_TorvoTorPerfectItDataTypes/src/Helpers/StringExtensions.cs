/*
 * Provides string helpers that change the case of the first character and find where the earliest
 * of several search terms occurs.
 */
namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
    using LanguageExt;
    using System;
    using System.Linq;

    public static class StringExtensions
    {
        /// <summary>
        /// Uppercases only the first character, using the current culture, and passes null through
        /// as null.
        /// </summary>
        public static string FirstCharToUpper(this string input) =>
            input switch
            {
                null => null,
                "" => string.Empty,
                _ => input.First().ToString().ToUpper() + input.Substring(1)
            };

        /// <summary>
        /// The first character in lower case, the rest unchanged: CreatedStyle gives createdStyle.
        /// </summary>
        public static string ToLowerCamelCaseString(this string input) =>
            string.IsNullOrEmpty(input) ? input : char.ToLowerInvariant(input[0]) + input.Substring(1);

        /// <summary>
        /// Returns the lowest ordinal hit: for "a-b_c" with terms "_" and "-", the hits are 3 and
        /// 1, giving 1. A null value is searched as empty, and no hit gives -1.
        /// </summary>
        public static int IndexOfFirst(this string value, params string[] terms) =>
            terms.Map(a => (value ?? string.Empty).IndexOf(a, StringComparison.Ordinal))
                .Filter(a => a >= 0)
                .Match(
                    () => -1,
                    a => SeqExtensions.Min(a));
    }
}
