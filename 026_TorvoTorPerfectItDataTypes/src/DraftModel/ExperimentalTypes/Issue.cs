/*
 * Records a finding as a description text plus a sequence of constrained slices over text-block
 * markers that locate it, held as an immutable value with equality, ordering, hashing and
 * copy-with-change. Equals and CompareTo both look at Description first and only then at
 * Locations, and GetHashCode mixes them in that same order. With and the two lenses return new
 * instances, and passing null to any of them keeps the current field. The serialization
 * constructor reads the same "Description" and "Locations" keys that GetObjectData writes.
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

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.ExperimentalTypes
{
    /// <summary>
    /// Created for PerfectIt, but moved here for visibility by generic code
    /// </summary>
    [Serializable]
    [NoChecksumHash]
    public sealed class Issue : IEquatable<Issue>, IComparable<Issue>, IComparable
    {
        /// <summary>
        /// May be null; ToString then prints "Description: null".
        /// </summary>
        public readonly string Description;
        public readonly Seq<ConstrainedSlice<TextBlockMarker>> Locations;

        /// <summary>
        /// Stores both arguments as given with no checks, so a null description or an empty
        /// location sequence is accepted.
        /// </summary>
        public Issue(string Description, Seq<ConstrainedSlice<TextBlockMarker>> Locations)
        {
            this.Description = Description;
            this.Locations = Locations;
        }

        /// <summary>
        /// Restores both fields from the entries GetObjectData adds, casting each back to its
        /// declared type.
        /// </summary>
        Issue(SerializationInfo info, StreamingContext context)
        {
            Description = (string)info.GetValue("Description", typeof(string));
            Locations = (Seq<ConstrainedSlice<TextBlockMarker>>)info.GetValue("Locations", typeof(Seq<ConstrainedSlice<TextBlockMarker>>));
        }


        /// <summary>
        /// Constructor function; With also builds its copies through it.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static Issue New(string Description, Seq<ConstrainedSlice<TextBlockMarker>> Locations) =>
            new Issue(Description, Locations);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deconstruct(out string Description, out Seq<ConstrainedSlice<TextBlockMarker>> Locations)
        {
            Description = this.Description;
            Locations = this.Locations;
        }

        /// <summary>
        /// The key names here must stay identical to those read by the serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Description", Description);
            info.AddValue("Locations", Locations);
        }

        /// <summary>
        /// Two nulls are equal; a null left side with a non-null right side is unequal because
        /// x?.Equals(y) is null.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(Issue x, Issue y) => ReferenceEquals(x, y) || x?.Equals(y) == true;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(Issue x, Issue y) => !(x == y);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >(Issue x, Issue y) => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is less than any non-null y; a non-null x is never less than null, since
        /// CompareTo returns 1 for null.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <(Issue x, Issue y) => !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >=(Issue x, Issue y) => ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <=(Issue x, Issue y) => ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Equals(Issue other)
        {
            if (isnull(other))
                return false;

            // Descriptions are compared first with the default string equality; locations are only
            // checked when the descriptions match.
            if (!default(EqDefault<string>).Equals(Description, other.Description))
                return false;

            if (!default(EqDefault<Seq<ConstrainedSlice<TextBlockMarker>>>).Equals(Locations, other.Locations))
                return false;

            return true;
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj) =>
            obj is Issue x && Equals(x);

        /// <summary>
        /// Any object that is not an Issue, null included, makes this issue compare as greater.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(object obj) =>
            obj is Issue x ? CompareTo(x) : 1;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(Issue other)
        {
            if (isnull(other))
                return 1;

            // The description alone decides the order when it differs: for example "a" against "b"
            // returns a negative value without looking at Locations. Only equal descriptions fall
            // through to comparing the location sequences.
            var x = default(OrdDefault<string>).Compare(Description, other.Description);
            if (x != 0) return x;

            var y = default(OrdDefault<Seq<ConstrainedSlice<TextBlockMarker>>>).Compare(Locations, other.Locations);
            if (y != 0) return y;

            return 0;

        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the description and then the locations, each XORed into the running value
                // and multiplied by a fixed prime; unchecked lets the multiply wrap.
                int hash = -2128831035;
                hash = (default(HashableDefault<string>).GetHashCode(Description) ^ hash) * 16777619;
                hash = (default(HashableDefault<Seq<ConstrainedSlice<TextBlockMarker>>>).GetHashCode(Locations) ^ hash) * 16777619;
                return hash;
            }
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            // For example, an issue with description "x" prints as "Issue(Description: x,
            // Locations: …)", using the sequence's own ToString.
            var sb = new StringBuilder("Issue");
            sb.Append(isnull(Description)
                    ? "(Description: null"
                    : $"(Description: {Description}");
            sb.Append(", ");
            sb.Append(isnull(Locations)
                    ? "Locations: null"
                    : $"Locations: {Locations}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Null means "keep", so With cannot clear Description to null; the nullable Locations
        /// parameter exists only to give that default.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Issue With(string Description = null, Seq<ConstrainedSlice<TextBlockMarker>>? Locations = null) =>
            New(Description ?? this.Description, Locations ?? this.Locations);

        public static Lens<Issue, string> description => Lenses.DescriptionLens;
        public static Lens<Issue, Seq<ConstrainedSlice<TextBlockMarker>>> locations => Lenses.LocationsLens;

        private static class Lenses
        {
            /// <summary>
            /// Passes null for locations, so they stay unchanged; setting a null description
            /// through this lens leaves the old one.
            /// </summary>
            public static readonly Lens<Issue, string> DescriptionLens = Lens<Issue, string>.New(
                issue => issue.Description,
                description => issue => issue.With(description, null));

            /// <summary>
            /// Passes null for the description, so it stays unchanged; only the locations are
            /// replaced.
            /// </summary>
            public static readonly Lens<Issue, Seq<ConstrainedSlice<TextBlockMarker>>> LocationsLens = Lens<Issue, Seq<ConstrainedSlice<TextBlockMarker>>>.New(
                issue => issue.Locations,
                locations => issue => issue.With(null, locations));
        }
    }
}
