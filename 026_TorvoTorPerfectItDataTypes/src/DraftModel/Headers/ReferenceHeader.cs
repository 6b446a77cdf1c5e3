/*
 * Models the reference-header case of the HeaderType union, which carries no data. As a result,
 * any two non-null instances are equal, compare as 0 and share hash 0. Match always calls its
 * second callback. Tag 2 orders it after NormalHeader's Tag 1 when CompareTo(HeaderType) meets the
 * other case. Serialization writes nothing and reads nothing.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Headers
{
    [Serializable]
    public sealed class ReferenceHeader : _HeaderTypeBase, IEquatable<ReferenceHeader>, IComparable<ReferenceHeader>, IComparable
    {
        public ReferenceHeader() { }
        ReferenceHeader(SerializationInfo info, StreamingContext context)
        {
        }
        public override Int32 Tag => 2;
        public override RETURN Match<RETURN>(Func<NormalHeader, RETURN> NormalHeader, Func<ReferenceHeader, RETURN> ReferenceHeader) =>
            ReferenceHeader(this);
        public static ReferenceHeader New() =>
            new ReferenceHeader();

        public void Deconstruct()
        {
        }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        public static bool operator ==(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(ReferenceHeader x, ReferenceHeader y) =>
            !(x == y);
        /// <summary>
        /// Between two non-null instances this is always false, because CompareTo returns 0; only a
        /// non-null x against a null y gives true.
        /// </summary>
        public static bool operator >(ReferenceHeader x, ReferenceHeader y) =>
            !ReferenceEquals(x, y) &&
            !ReferenceEquals(x, null) &&
            x.CompareTo(y) > 0;
        public static bool operator <(ReferenceHeader x, ReferenceHeader y) =>
            !ReferenceEquals(x, y) &&
            (ReferenceEquals(x, null) || x.CompareTo(y) < 0);
        public static bool operator >=(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) ||
            (!ReferenceEquals(x, null) && x.CompareTo(y) >= 0);
        public static bool operator <=(ReferenceHeader x, ReferenceHeader y) =>
            ReferenceEquals(x, y) ||
            ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) <= 0);

        public Boolean Equals(ReferenceHeader other)
        {
            // With no fields to compare, every non-null ReferenceHeader equals every other one;
            // only null is unequal.
            if (isnull(other)) return false;
            return true;
        }
        public override Boolean Equals(Object obj) => 
           obj is ReferenceHeader value &&  Equals(value);
        public override Boolean Equals(HeaderType obj) => 
           obj is ReferenceHeader value &&  Equals(value);
        public override Int32 CompareTo(Object obj) => 
           obj is ReferenceHeader value ? CompareTo(value) : 1;
        /// <summary>
        /// Against a NormalHeader this gives 2.CompareTo(1) = 1, so reference headers sort after
        /// normal headers.
        /// </summary>
        public override Int32 CompareTo(HeaderType obj) => 
           obj is ReferenceHeader value ? CompareTo(value) : obj == null ? 1 : Tag.CompareTo(obj.Tag);
        public Int32 CompareTo(ReferenceHeader other)
        {
            if (isnull(other)) return 1;
            return 0;
        }
        public override Int32 GetHashCode()
        {
            // A constant hash matches Equals, which treats every instance as equal to every other,
            // so they all land in one hash bucket.
            return 0;
        }
        public override String ToString()
        {
            return $"ReferenceHeader()";
        }

        /// <summary>
        /// Returns a fresh instance; with no fields there is nothing to copy or change.
        /// </summary>
        public ReferenceHeader With() =>
            new ReferenceHeader();
    }
}
