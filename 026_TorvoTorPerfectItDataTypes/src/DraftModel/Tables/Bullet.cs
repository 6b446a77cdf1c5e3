/*
 * Defines the Bullet cell case of TableCellType, Tag 6, which holds no fields. New, With and the
 * public constructor each create a new instance, yet every non-null instance equals every other
 * and hashes to 0. The operators here apply only when both operands are statically Bullet;
 * otherwise the TableCellType operators run.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Bullet : _TableCellTypeBase, IEquatable<Bullet>, IComparable<Bullet>, IComparable
    {
        public Bullet()
        {
        }

        private Bullet(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// With Tag 6, a Bullet compared as TableCellType sorts after BeyondBorder, Blank, Data,
        /// Number and Paragraph, and before Title.
        /// </summary>
        public override Int32 Tag => 6;

        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Bullet(this);

        public static Bullet New() => new Bullet();

        public void Deconstruct()
        {
        }

        /// <summary>
        /// There are no fields, so nothing is written to the SerializationInfo; the private
        /// constructor likewise reads nothing.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static Boolean operator ==(Bullet x, Bullet y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Bullet x, Bullet y) => !(x == y);

        /// <summary>
        /// Null is never greater. A non-null x against a null y is greater, because CompareTo
        /// returns 1 for null.
        /// </summary>
        public static Boolean operator >(Bullet x, Bullet y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(Bullet x, Bullet y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Bullet x, Bullet y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(Bullet x, Bullet y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(Bullet other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Bullet item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Bullet item && Equals(item);

        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Bullet;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Bullet;
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Bullet other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        /// <summary>
        /// A constant hash keeps GetHashCode consistent with Equals, which treats all instances as
        /// equal.
        /// </summary>
        public override Int32 GetHashCode() => 0;

        public override String ToString() => "Bullet";

        public Bullet With() => new Bullet();
    }
}
