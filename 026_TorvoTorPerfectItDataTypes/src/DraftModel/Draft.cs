/*
 * Holds a draft as an immutable pair of a text-chunk list and metadata, with value equality,
 * ordering, hashing and copy-with-change built from those two fields. Equals, CompareTo and
 * GetHashCode all visit the fields in the same order, TextChunks then Metadata, so drafts that are
 * equal also compare as zero and hash alike. Changes go through With or the two static lenses,
 * which return a new Draft and leave the original as it was. The serialization constructor reads
 * the same two keys that GetObjectData writes, so renaming a key on one side alone breaks a round
 * trip.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using RT.Comb;
using System.Text;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    [NoChecksumHash]
    public sealed class Draft : IEquatable<Draft>, IComparable<Draft>, IComparable
    {
        public readonly Lst<TextChunk> TextChunks;
        public readonly Metadata Metadata;

        public Draft(Lst<TextChunk> TextChunks, Metadata Metadata)
        {
            this.TextChunks = TextChunks;
            this.Metadata = Metadata;
        }

        /// <summary>
        /// Rebuilds a draft from the "TextChunks" and "Metadata" entries that GetObjectData stores;
        /// each value is cast back to its field type.
        /// </summary>
        Draft(SerializationInfo info, StreamingContext context)
        {
            TextChunks = (Lst<TextChunk>)info.GetValue("TextChunks", typeof(Lst<TextChunk>));
            Metadata = (Metadata)info.GetValue("Metadata", typeof(Metadata));
        }

        /// <summary>
        /// Shared starting point with no chunks and Metadata.Empty; because the fields are
        /// readonly, one instance can be reused everywhere.
        /// </summary>
        public static readonly Draft Empty = Draft.New(Lst<TextChunk>.Empty, Metadata.Empty);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Draft New(Lst<TextChunk> TextChunks, Metadata Metadata) =>
            new Draft(TextChunks, Metadata);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deconstruct(out Lst<TextChunk> TextChunks, out Metadata Metadata)
        {
            TextChunks = this.TextChunks;
            Metadata = this.Metadata;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TextChunks", TextChunks);
            info.AddValue("Metadata", Metadata);
        }

        /// <summary>
        /// Two nulls are equal through ReferenceEquals; a null left side with a non-null right side
        /// yields false because x?.Equals(y) is null, not true.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(Draft x, Draft y) => ReferenceEquals(x, y) || x?.Equals(y) == true;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(Draft x, Draft y) => !(x == y);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >(Draft x, Draft y) => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// True when x is null and y is not, false when both are the same reference (both null
        /// included), and otherwise decided by CompareTo. A null y makes CompareTo return 1, so a
        /// non-null draft is never less than null.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <(Draft x, Draft y) => !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >=(Draft x, Draft y) => ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        /// <summary>
        /// A null x is less than or equal to anything, since either both are null or y is non-null;
        /// CompareTo is only reached when x is non-null.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <=(Draft x, Draft y) => ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Equals(Draft other)
        {
            if (isnull(other))
                return false;

            // Chunks are checked first, so metadata is only compared when the chunk lists are
            // equal; the first mismatch returns false.
            if (!default(EqDefault<Lst<TextChunk>>).Equals(TextChunks, other.TextChunks))
                return false;

            if (!default(EqDefault<Metadata>).Equals(Metadata, other.Metadata))
                return false;

            return true;
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj) =>
            obj is Draft x && Equals(x);

        /// <summary>
        /// Any object that is not a Draft, null included, makes this draft compare as greater.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(object obj) =>
            obj is Draft x ? CompareTo(x) : 1;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(Draft other)
        {
            if (isnull(other))
                return 1;

            // Lexicographic order: if the chunk lists differ, their result is returned as is and
            // metadata is never consulted; only equal lists fall through to the metadata
            // comparison.
            var x = default(OrdDefault<Lst<TextChunk>>).Compare(TextChunks, other.TextChunks);
            if (x != 0) return x;

            var y = default(OrdDefault<Metadata>).Compare(Metadata, other.Metadata);
            if (y != 0) return y;

            return 0;

        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int GetHashCode()
        {
            unchecked
            {
                // Starts from a fixed seed, then for each field XORs in the field hash and
                // multiplies by a fixed prime, wrapping on overflow inside unchecked. The result
                // depends on field order, so swapping the two steps changes every hash.
                int hash = -2128831035;
                hash = (default(HashableDefault<Lst<TextChunk>>).GetHashCode(TextChunks) ^ hash) * 16777619;
                hash = (default(HashableDefault<Metadata>).GetHashCode(Metadata) ^ hash) * 16777619;
                return hash;
            }
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // Produces "Draft(TextChunks: …, Metadata: …)" using each field's own ToString, with
            // "null" shown for a null field.
            var sb = new StringBuilder("Draft");
            sb.Append(isnull(TextChunks)
                    ? "(TextChunks: null"
                    : $"(TextChunks: {TextChunks}");
            sb.Append(", ");
            sb.Append(isnull(Metadata)
                    ? "Metadata: null"
                    : $"Metadata: {Metadata}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument means "keep the current value", so With can never set either field to
        /// null; the nullable chunk-list parameter exists only to allow that default.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Draft With(Lst<TextChunk>? TextChunks = null, Metadata Metadata = null) =>
            new Draft(TextChunks ?? this.TextChunks, Metadata ?? this.Metadata);

        public static Lens<Draft, Lst<TextChunk>> textChunks => Lenses.TextChunksLens;
        public static Lens<Draft, Metadata> metadata => Lenses.MetadataLens;

        private static class Lenses
        {
            /// <summary>
            /// Both lens setters go through With, so setting a null value through a lens leaves the
            /// old field in place.
            /// </summary>
            public static readonly Lens<Draft, Lst<TextChunk>> TextChunksLens = Lens<Draft, Lst<TextChunk>>.New(
                draft => draft.TextChunks,
                textChunks => draft => draft.With(textChunks));

            public static readonly Lens<Draft, Metadata> MetadataLens = Lens<Draft, Metadata>.New(
                draft => draft.Metadata,
                metadata => draft => draft.With(Metadata: metadata));
        }
    }
}
