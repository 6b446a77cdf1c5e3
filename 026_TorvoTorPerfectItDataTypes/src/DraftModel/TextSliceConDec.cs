/*
 * Builds a TextSlice, an immutable list of chunks taken from a draft, and rejects any selection
 * that is not one unbroken run of the draft's chunks. The predicate overload does the contiguity
 * check. The candidate overload first requires each candidate to belong to the draft and then
 * reuses the predicate overload. Equality, hashing and ordering go through RecordType over the
 * Chunks field, and the operators add null handling on top.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TorvoTor.DataTypes;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>A view into a draft where a sequence of chunks are biased together into a single chunk.</summary>
    [NoChecksumHash]
    public sealed partial class TextSlice : IEnumerable<TextChunk>, IEquatable<TextSlice>, IComparable<TextSlice>
    {
        public readonly Lst<TextChunk> Chunks;

        private TextSlice(Lst<TextChunk> Chunks)
        {
            this.Chunks = Chunks;
        }
        /// <summary>
        /// Takes every chunk of the draft, so the whole draft is always a slice and needs no check.
        /// </summary>
        public static TextSlice New(Draft draft) =>
            new TextSlice(draft.TextChunks);

        /// <summary>
        /// Pairs each chunk with its draft index and keeps the chunks the predicate matches. It
        /// then subtracts each match's position among the matches from its index, so a run with no
        /// gaps gives one shared offset. For indices 2, 3 and 4 the offsets are 2, 2 and 2, and the
        /// slice succeeds. For indices 2 and 4 the offsets are 2 and 3, and with no match there are
        /// zero offsets, so both fail.
        /// </summary>
        public static Either<Failure, TextSlice> New(Draft draft, Func<TextChunk, bool> predicate) =>
            ((IEnumerable<TextChunk>)draft.TextChunks)
                .Map((index, chunk) => (chunk, index))
                .Filter(entry => predicate(entry.Item1))
                .Map((position, entry) => (entry.Item1, entry.Item2 - position))
                .Freeze()
                .Apply(entries => entries.Distinct(new OffsetComparer()).Length() != 1
                    ? Left<Failure, Lst<TextChunk>>(new Failure(""))
                    : Right<Failure, Lst<TextChunk>>(entries.Map(entry => entry.Item1)))
                .Map(chunks => new TextSlice(chunks));

        public static Either<Failure, TextSlice> New(Draft draft, Seq<TextChunk> candidateSlice)
        {
            // An empty candidate list passes this check and then fails in the predicate overload,
            // because nothing matches.
            if (!candidateSlice.All(chunk => IsChunkOfDraft(draft, chunk)))
                return Failure.New("");
            // Matching uses Contains, so any draft chunk equal in value to a candidate is picked,
            // not only the same instance.
            return New(draft, chunk => candidateSlice.Contains(chunk));
        }

        IEnumerator IEnumerable.GetEnumerator() =>
            Chunks.GetEnumerator();

        public override int GetHashCode() => RecordType<TextSlice>.Hash(this);

        public override bool Equals(object obj) => 
            RecordType<TextSlice>.Equality(this, obj);

        public bool Equals(TextSlice other) => 
            RecordType<TextSlice>.EqualityTyped(this, other);

        public int CompareTo(TextSlice other) =>
            RecordType<TextSlice>.Compare(this, other);

        public static bool operator ==(TextSlice x, TextSlice y) => 
            object.Equals(x, y);

        public static bool operator !=(TextSlice x, TextSlice y) => !object.Equals(x, y);

        public static bool operator >(TextSlice x, TextSlice y) => !ReferenceEquals(x, y) && (!ReferenceEquals(x, null) && x.CompareTo(y) > 0);

        /// <summary>
        /// A null left operand counts as less than any non-null right operand.
        /// </summary>
        public static bool operator <(TextSlice x, TextSlice y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && ReferenceEquals(y, null) == false || x.CompareTo(y) < 0);

        public static bool operator >=(TextSlice x, TextSlice y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(TextSlice x, TextSlice y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && ReferenceEquals(y, null) == false || x.CompareTo(y) <= 0);

        /// <summary>
        /// Treats two entries as equal by their offset alone and ignores the chunk, so Distinct
        /// counts how many different offsets the matches have.
        /// </summary>
        public class OffsetComparer : IEqualityComparer<(TextChunk, int)>
        {
            public bool Equals((TextChunk, int) x, (TextChunk, int) y) =>
                x.Item2 == y.Item2;

            public int GetHashCode((TextChunk, int) obj) =>
                obj.Item2;
        }
    }
}
