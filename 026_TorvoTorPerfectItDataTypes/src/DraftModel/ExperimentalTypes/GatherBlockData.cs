/*
 * Pairs any value of type T, held as Parent, with a Metadata bag, giving it immutable value
 * semantics and a place to attach extra data. Create starts a wrapper with Metadata.Empty, and
 * GatherBlockDataOptics composes the metadata lens with Metadata.item to reach one typed item
 * inside that bag. Equality, ordering and hashing combine Parent and then Metadata through the
 * default type-class instances for T, so T's own equality and ordering decide the outcome. Updates
 * go through the two With overloads or the two lenses and always return a new wrapper.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using TorvoTor.Optics;
using LanguageExt;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using RT.Comb;
using System.Text;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes
{
    /// <summary>
    /// Optics for GatherBlockData
    /// </summary>
    public static class GatherBlockDataOptics
    {
        /// <summary>
        /// Item in metadata of the data object
        /// </summary>
        public static Optional<GatherBlockData<T>, TMetadata> metadataItem<T, TMetadata>() =>
                GatherBlockData<T>.metadata.ToLens().Compose(Metadata.item<TMetadata>());
    }

    /// <summary>
    /// Parent data type, just a container to hang metadata, plus an operation to add to
    /// it
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class GatherBlockData<T> : IEquatable<GatherBlockData<T>>, IComparable<GatherBlockData<T>>, IComparable
    {
        /// <summary>
        /// Can be null when T is a reference type; ToString then prints "Parent: null".
        /// </summary>
        public readonly T Parent;
        public readonly Metadata Metadata;

        public GatherBlockData(T Parent, Metadata Metadata)
        {
            this.Parent = Parent;
            this.Metadata = Metadata;
        }

        /// <summary>
        /// Reads back the "Parent" and "Metadata" entries that GetObjectData writes, casting the
        /// stored parent to T.
        /// </summary>
        GatherBlockData(SerializationInfo info, StreamingContext context)
        {
            Parent = (T)info.GetValue("Parent", typeof(T));
            Metadata = (Metadata)info.GetValue("Metadata", typeof(Metadata));
        }

        /// <summary>
        /// Wraps a parent with Metadata.Empty, so any items have to be added afterwards through
        /// With or the metadata optics.
        /// </summary>
        public static GatherBlockData<T> Create(T parentItem) =>
            GatherBlockData<T>.New(parentItem, Metadata.Empty);
        
        /// <summary>
        /// Replaces only the metadata and keeps the parent; a null argument keeps the current
        /// metadata as well.
        /// </summary>
        public GatherBlockData<T> With(Metadata Metadata = null) =>
            new GatherBlockData<T>(Parent, Metadata ?? this.Metadata);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GatherBlockData<T> New(T Parent, Metadata Metadata) =>
            new GatherBlockData<T>(Parent, Metadata);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deconstruct(out T Parent, out Metadata Metadata)
        {
            Parent = this.Parent;
            Metadata = this.Metadata;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Parent", Parent);
            info.AddValue("Metadata", Metadata);
        }

        /// <summary>
        /// Two nulls are equal; a null left side with a non-null right side is unequal because
        /// x?.Equals(y) is null.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(GatherBlockData<T> x, GatherBlockData<T> y) => ReferenceEquals(x, y) || x?.Equals(y) == true;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(GatherBlockData<T> x, GatherBlockData<T> y) => !(x == y);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >(GatherBlockData<T> x, GatherBlockData<T> y) => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than any non-null y; a non-null x is never less than null, because
        /// CompareTo returns 1 for a null argument.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <(GatherBlockData<T> x, GatherBlockData<T> y) => !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >=(GatherBlockData<T> x, GatherBlockData<T> y) => ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <=(GatherBlockData<T> x, GatherBlockData<T> y) => ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Equals(GatherBlockData<T> other)
        {
            if (isnull(other))
                return false;

            // The parent is checked first through EqDefault<T>, and metadata only when the parents
            // match; the first mismatch returns false.
            if (!default(EqDefault<T>).Equals(Parent, other.Parent))
                return false;

            if (!default(EqDefault<Metadata>).Equals(Metadata, other.Metadata))
                return false;

            return true;
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj) =>
            obj is GatherBlockData<T> x && Equals(x);

        /// <summary>
        /// Any object that is not a GatherBlockData&lt;T&gt; of the same T, null included, makes
        /// this one compare as greater.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(object obj) =>
            obj is GatherBlockData<T> x ? CompareTo(x) : 1;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(GatherBlockData<T> other)
        {
            if (isnull(other))
                return 1;

            // Lexicographic: if the parents compare as, say, -1, then -1 is returned without
            // looking at metadata; only equal parents fall through to the metadata comparison.
            var x = default(OrdDefault<T>).Compare(Parent, other.Parent);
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
                // Mixes in the parent hash and then the metadata hash, each by XOR followed by a
                // multiply with a fixed prime; unchecked lets the multiply wrap on overflow.
                int hash = -2128831035;
                hash = (default(HashableDefault<T>).GetHashCode(Parent) ^ hash) * 16777619;
                hash = (default(HashableDefault<Metadata>).GetHashCode(Metadata) ^ hash) * 16777619;
                return hash;
            }
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // Produces "GatherBlockData(Parent: …, Metadata: …)" with "null" shown for a null
            // field.
            var sb = new StringBuilder("GatherBlockData");
            sb.Append(isnull(Parent)
                    ? "(Parent: null"
                    : $"(Parent: {Parent}");
            sb.Append(", ");
            sb.Append(isnull(Metadata)
                    ? "Metadata: null"
                    : $"Metadata: {Metadata}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// The parent is replaced only when the argument is not null. For a reference-type T, a
        /// null parent keeps the current one; for a non-nullable value-type T the test is always
        /// true, so even default (0 for int) replaces the parent. A null Metadata keeps the current
        /// metadata.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public GatherBlockData<T> With(T Parent = default, Metadata Metadata = null) =>
            new GatherBlockData<T>(Parent != null ? Parent : this.Parent, Metadata ?? this.Metadata);

        public static LanguageExt.Lens<GatherBlockData<T>, T> parent => Lenses.ParentLens;
        public static LanguageExt.Lens<GatherBlockData<T>, Metadata> metadata => Lenses.MetadataLens;

        private static class Lenses
        {
            /// <summary>
            /// The setter passes null for metadata, so the metadata stays; for a reference-type T,
            /// setting a null parent leaves the old one.
            /// </summary>
            public static readonly LanguageExt.Lens<GatherBlockData<T>, T> ParentLens = LanguageExt.Lens<GatherBlockData<T>, T>.New(
                data => data.Parent,
                parent => data => data.With(parent, null));

            /// <summary>
            /// The setter changes only the metadata, and a null value keeps the old metadata.
            /// </summary>
            public static readonly LanguageExt.Lens<GatherBlockData<T>, Metadata> MetadataLens = LanguageExt.Lens<GatherBlockData<T>, Metadata>.New(
                data => data.Metadata,
                metadata => data => data.With(metadata));
        }
    }
}
