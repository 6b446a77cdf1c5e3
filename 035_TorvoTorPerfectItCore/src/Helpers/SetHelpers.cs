/*
 * Unwraps a set of options into a set of the values inside them, dropping every None.
 */
using LanguageExt;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class SetHelpers
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Set<T> Somes<T>(this Set<Option<T>> items)
        {
            return LanguageExt.Prelude.toSet(OptionExtensions.Somes(items.AsEnumerable()));
        }
    }
}
