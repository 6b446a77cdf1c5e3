/*
 * Splits a text slice into groups of chunks that share the same marker of type T and wraps each
 * group as a constrained slice.
 */
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using LanguageExt;
using static LanguageExt.Prelude;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class ConstrainedSliceHelpers
    {
        /// <summary>
        /// Constrains a slice by a type of marker.
        /// </summary>
        public static Seq<ConstrainedSlice<T>> ConstrainBy<T>(this TextSlice slice, Draft draft) where T : IMarker
        {
            // Chunks with equal T values are grouped even when they are not adjacent; Rights keeps
            // only the groups that ConstrainedSlice.New accepted and drops the rejected ones
            // without reporting them.
            return slice.Chunks
                .GroupBy(a => a.Metadata.Get<T>())
                .Map(a => ConstrainedSlice<T>.New(draft, a.AsEnumerable().ToSeq()))
                .Rights()
                .ToSeq();
        }
    }
}
