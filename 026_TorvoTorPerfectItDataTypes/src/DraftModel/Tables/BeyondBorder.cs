/*
 * Represents the table cell case with Tag 1 as a member of the TableCellType union that holds no
 * fields. Any two non-null instances are equal and hash to 0. Ordering against other cases goes
 * through the TableCellType overload of CompareTo, which compares Tag values. Match dispatches to
 * the first delegate, the one for this case.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class BeyondBorder : _TableCellTypeBase, IEquatable<BeyondBorder>, IComparable<BeyondBorder>, IComparable
    {
        public BeyondBorder()
        {
        }

        private BeyondBorder(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Tag 1 is the lowest of the seven cases, so comparing through the TableCellType overload
        /// puts this case first: against a Blank it gives 1.CompareTo(2) = -1.
        /// </summary>
        public override Int32 Tag => 1;

        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            BeyondBorder(this);

        public static BeyondBorder New() => new BeyondBorder();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Two nulls are equal by reference. A null left side gives false, because x?.Equals yields
        /// null and ?? turns that into false.
        /// </summary>
        public static Boolean operator ==(BeyondBorder x, BeyondBorder y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(BeyondBorder x, BeyondBorder y) => !(x == y);

        public static Boolean operator >(BeyondBorder x, BeyondBorder y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        /// <summary>
        /// A null x is below any non-null y. For a non-null x this reduces to CompareTo, which is 0
        /// between any two instances, so two distinct instances are never less than each other.
        /// </summary>
        public static Boolean operator <(BeyondBorder x, BeyondBorder y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(BeyondBorder x, BeyondBorder y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(BeyondBorder x, BeyondBorder y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(BeyondBorder other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is BeyondBorder item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is BeyondBorder item && Equals(item);

        public override Int32 CompareTo(Object obj)
        {
            var other = obj as BeyondBorder;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as BeyondBorder;
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(BeyondBorder other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        public override Int32 GetHashCode() => 0;

        public override String ToString() => "BeyondBorder";

        public BeyondBorder With() => new BeyondBorder();
    }
}
