/*
 * Holds a list of a draft's text chunks and can only be built from the whole draft or from a run
 * of chunks that are adjacent in the draft's order. The predicate overload pairs each chunk with
 * its draft index and keeps the matching pairs. It then checks that draft index minus position in
 * the result is the same for every kept chunk; any other outcome becomes a Failure in the Left of
 * an Either. The candidate overload checks membership first and then reuses the predicate
 * overload. Enumeration yields Chunks, and equality, hashing and ordering come from RecordType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using static LanguageExt.List;
using static LanguageExt.Seq;
using static LanguageExt.Set;
using static LanguageExt.Prelude;
using static LanguageExt.HashMap;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// A TextSlice is a window over the TextChunks of a Draft.  Conceptually, it is a list of TextChunks but it avoids concatenating those lists repeatedly in complex Documents.
    /// </summary>
    [NoChecksumHash]
    public sealed class TextSlice : IEnumerable<TextChunk>, IEquatable<TextSlice>, IComparable<TextSlice>
    {
        public readonly Lst<TextChunk> Chunks;

        private TextSlice(Lst<TextChunk> chunks)
        {
            Chunks = chunks;
        }

        /// <summary>
        /// Covers every chunk of the draft, with no checks.
        /// </summary>
        public static TextSlice New(Draft draft) => new TextSlice(draft.TextChunks);

        /// <summary>
        /// Example: kept draft indices 3, 4 and 5 land at positions 0, 1 and 2, giving offsets 3, 3
        /// and 3. That is one distinct value, so the slice succeeds. Indices 1 and 3 give offsets 1
        /// and 2 and fail. If no chunk matches there are zero distinct offsets, which also fails.
        /// </summary>
        public static Either<Failure, TextSlice> New(Draft draft, Func<TextChunk, bool> predicate) =>
            draft.TextChunks.Map((a, b) => (b, a)).Filter(a =>
                predicate(a.Item1)
            ).Map((a, b) => {
                (TextChunk, int) c = (b.Item1, b.Item2 - a);

                return c;
            })
            .Freeze()
            .Apply(a =>
                {
                    // Distinct uses OffsetComparer, so only the offset counts and the chunk itself
                    // is ignored.
                    if (a.Distinct(new OffsetComparer()).Length() != 1) return Left<Failure>(new Failure("TextSlice must select a contiguous set of TextChunks."));

                    return Right<Failure, Lst<TextChunk>>(a.Map(b => b.Item1));
                }
            ).Map(
                a => new TextSlice(a)
            );

        /// <summary>
        /// Membership is by TextChunk value equality, so every draft chunk equal to a candidate is
        /// selected. The contiguity check then runs on that whole selection.
        /// </summary>
        public static Either<Failure, TextSlice> New(Draft draft, Seq<TextChunk> candidateSlice) =>
            candidateSlice.All(a => draft.TextChunks.Contains(a)) ?
                New(draft, a => candidateSlice.Contains(a)) :
                Failure.New("Slice was not from this draft.");

        public IEnumerator<TextChunk> GetEnumerator() => Chunks.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => Chunks.GetEnumerator();

        public override int GetHashCode() => RecordType<TextSlice>.Hash(this);
        public override bool Equals(object obj) => RecordType<TextSlice>.Equality(this, obj);

        public bool Equals(TextSlice other) => RecordType<TextSlice>.EqualityTyped(this, other);

        public int CompareTo(TextSlice other) => RecordType<TextSlice>.Compare(this, other);

        public static bool operator ==(TextSlice x, TextSlice y) => Object.Equals(x, y);
        public static bool operator !=(TextSlice x, TextSlice y) => !Object.Equals(x, y);
        public static bool operator >(TextSlice x, TextSlice y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        public static bool operator <(TextSlice x, TextSlice y) => !ReferenceEquals(x, y) && (x is null || y != null && x.CompareTo(y) < 0);
        public static bool operator >=(TextSlice x, TextSlice y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        public static bool operator <=(TextSlice x, TextSlice y) => ReferenceEquals(x, y) || (x is null || y != null && x.CompareTo(y) <= 0);

        /// <summary>
        /// Treats two pairs as equal when their offsets match and hashes by the offset alone, which
        /// keeps hash and equality consistent for Distinct.
        /// </summary>
        public class OffsetComparer : IEqualityComparer<(TextChunk, int)>
        {
            public bool Equals((TextChunk, int) x, (TextChunk, int) y)
            {
                return x.Item2 == y.Item2;
            }

            public int GetHashCode((TextChunk, int) obj)
            {
                return obj.Item2;
            }
        }
    }

}
