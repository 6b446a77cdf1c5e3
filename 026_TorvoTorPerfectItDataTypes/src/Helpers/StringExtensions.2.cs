/*
 * String helpers that capitalise the first character and find the earliest position of any of
 * several terms.
 */
using System;
using TorvoTor.PerfectIt.DataTypes.Sections;
using System.Linq;
using LanguageExt;
// ReSharper disable UnusedMethodReturnValue.Global

namespace TorvoTor.PerfectIt.DataTypes.Helpers
{
	public static class StringExtensions
	{
		/// <summary>
		/// Null stays null and empty stays empty. The upper-casing uses the current culture.
		/// </summary>
		public static string FirstCharToUpper(
            string input) => input == null ? null : input.Length == 0 ? "" : input.First().ToString().ToUpper() + input.Substring(1);

        /// <summary>
        /// Searches ordinally for each term and returns the smallest index found, or -1 if none
        /// match; a null string counts as empty. For "abcabc" with "c" and "b", the indexes are 2
        /// and 1, giving 1.
        /// </summary>
        public static int IndexOfFirst(
            this string value,
            params string[] terms) =>
            terms.Map(
                    a => (value ?? string.Empty).IndexOf(
                        a,
                        StringComparison.Ordinal))
                .Filter(a => a >= 0)
                .Match(
                    () => -1,
                    a => SeqExtensions.Min(a));
	}
}
