/*
 * An immutable value holding one flag, with value equality, ordering, hashing, serialization hooks
 * and a LanguageExt lens for functional updates. Every change goes through With, which builds a
 * new instance; the lens setter also calls With, so no instance is ever mutated. Equality,
 * comparison and the hash code all derive from IsAbstract alone, so two instances with the same
 * flag behave as the same key in sets and dictionaries. Serialization writes and reads a single
 * "IsAbstract" entry, so the key used in GetObjectData and in the serialization constructor must
 * stay identical.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using LanguageExt;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using System.Text;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.Core.DataTypes.Gather
{
    [Serializable]
    public sealed class AbstractMetadata :
        IEquatable<AbstractMetadata>,
        IComparable<AbstractMetadata>,
        IComparable
    {
        /// <summary>
        /// Readonly and assigned only in the constructors, which is what lets instances be shared
        /// and used as hash keys.
        /// </summary>
        public readonly bool IsAbstract;
        
        public AbstractMetadata(bool IsAbstract)
        {
            this.IsAbstract = IsAbstract;
        }

        private static class Lenses
        {
            /// <summary>
            /// The getter reads the flag; the setter takes the new value and returns a function
            /// that produces an updated copy through With, leaving the source instance unchanged.
            /// </summary>
            public static readonly Lens<AbstractMetadata, bool>
                isAbstract = Lens<AbstractMetadata, bool>.New(m => m.IsAbstract, a => m => m.With(IsAbstract: a));
        }

        public static Lens<AbstractMetadata, bool> isAbstract => Lenses.isAbstract;
        
        /// <summary>
        /// For serialisation/deserialisation
        /// </summary>
        AbstractMetadata(SerializationInfo info, StreamingContext context)
        {
            // Reads the entry written under the same key by GetObjectData; if the entry is
            // missing, SerializationInfo.GetValue throws rather than defaulting to false.
            IsAbstract = (bool)info.GetValue("IsAbstract", typeof(bool));
        }

        /// <summary>
        /// Empty instance
        /// </summary>
        [Pure]
        public static AbstractMetadata Empty =>
            New(false);

        /// <summary>
        /// Constructor function
        /// </summary>
        /// <param name="IsAbstract"></param>
        [Pure]
        public static AbstractMetadata New(bool IsAbstract) =>
            new AbstractMetadata(IsAbstract);

        /// <summary>
        /// Deconstruct the value into its parts
        /// </summary>
        public void Deconstruct(out bool IsAbstract)
        {
            IsAbstract = this.IsAbstract;
        }

        /// <summary>
        /// Writes the object data to the serialization info object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("IsAbstract", IsAbstract);
        }

        /// <summary>
        /// Equality operator
        /// </summary>
        [Pure]
        public static bool operator ==(AbstractMetadata x, AbstractMetadata y) =>
            x?.Equals(y) ?? ReferenceEquals(y, null);

        /// <summary>
        /// Not equals operator
        /// </summary>
        [Pure]
        public static bool operator !=(AbstractMetadata x, AbstractMetadata y) =>
            !(x == y);

        /// <summary>
        /// Greater than operator
        /// </summary>
        [Pure]
        public static bool operator >(AbstractMetadata x, AbstractMetadata y) =>
            !ReferenceEquals(x, y) && (!ReferenceEquals(x, null) && x.CompareTo(y) > 0);

        /// <summary>
        /// Less than operator
        /// </summary>
        [Pure]
        public static bool operator <(AbstractMetadata x, AbstractMetadata y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Greater than or equal to operator
        /// </summary>
        [Pure]
        public static bool operator >=(AbstractMetadata x, AbstractMetadata y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        /// <summary>
        /// Less than or equal to operator
        /// </summary>
        [Pure]
        public static bool operator <=(AbstractMetadata x, AbstractMetadata y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);

        /// <summary>
        /// Equality comparison
        /// </summary>
        [Pure]
        public bool Equals(AbstractMetadata other)
        {
            // A null argument is never equal, so x.Equals(null) is false; the == operator handles
            // a null left side separately, returning true only when both sides are null.
            if (isnull(other)) return false;
            return
                default(EqDefault<bool>).Equals(IsAbstract, other.IsAbstract) &&
                true;
        }

        /// <summary>
        /// Equality comparison
        /// </summary>
        [Pure]
        public override bool Equals(object obj) =>
            obj is AbstractMetadata a && Equals(a);

        /// <summary>
        /// Comparison
        /// </summary>
        [Pure]
        public int CompareTo(object obj) =>
            obj is AbstractMetadata a
                ? CompareTo(a)
                : 1;

        /// <summary>
        /// Comparison
        /// </summary>
        [Pure]
        public int CompareTo(AbstractMetadata other)
        {
            // A null argument sorts below any instance, and CompareTo(object) also returns 1 for
            // objects of another type.
            if (isnull(other)) return 1;
            var x = 0;
            // Uses the default bool ordering, in which false sorts before true, so
            // New(false).CompareTo(New(true)) is negative.
            x = default(OrdDefault<bool>).Compare(IsAbstract, other.IsAbstract);
            if (x != 0) return x;
            return 0;
        }

        [Pure]
        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-1a style mixing: starts from the offset basis, XORs in the field hash and
                // multiplies by the prime; unchecked lets the multiplication wrap instead of
                // throwing on overflow.
                int h = (int)2166136261;
                h = (h ^ default(HashableDefault<bool>).GetHashCode(IsAbstract)) * 16777619;
                return h;
            }
        }

        [Pure]
        public override string ToString()
        {
            var sb = new StringBuilder("(");
            sb.Append( isnull(IsAbstract) ? "null" : $"{IsAbstract}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current value, so x.With() yields an equal copy and
        /// x.With(true) yields a new instance with the flag set.
        /// </summary>
        [Pure]
        public AbstractMetadata With(bool? IsAbstract = default) =>
            new AbstractMetadata(IsAbstract ?? this.IsAbstract);
    }
}
