/*
 * Defines the Tag 5 Paragraph case of the table cell union. It has no fields, so the serialization
 * constructor and GetObjectData do nothing and Deconstruct yields no values. Every non-null
 * Paragraph equals any other, compares equal to it and hashes the same.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Paragraph : _TableCellTypeBase, IEquatable<Paragraph>, IComparable<Paragraph>, IComparable
    {
        public Paragraph()
        {
        }

        private Paragraph(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Compared as TableCellType, a Paragraph against a Bullet (Tag 6) gives 5.CompareTo(6) =
        /// -1, and against Data (Tag 3) gives 1.
        /// </summary>
        public override Int32 Tag => 5;

        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Paragraph(this);

        public static Paragraph New() => new Paragraph();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Both operands must be statically Paragraph for this operator to apply. Mixed
        /// TableCellType operands use the base class operators, which reach the same Equals through
        /// virtual dispatch.
        /// </summary>
        public static Boolean operator ==(Paragraph x, Paragraph y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Paragraph x, Paragraph y) => !(x == y);

        public static Boolean operator >(Paragraph x, Paragraph y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(Paragraph x, Paragraph y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Paragraph x, Paragraph y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        /// <summary>
        /// True when both are null, when only x is null, or when x does not compare greater. A
        /// non-null x against a null y gives false, since CompareTo returns 1.
        /// </summary>
        public static Boolean operator <=(Paragraph x, Paragraph y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(Paragraph other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Paragraph item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Paragraph item && Equals(item);

        /// <summary>
        /// Any object that is not a Paragraph, including other cell cases, yields 1 here.
        /// </summary>
        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Paragraph;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Paragraph;
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Paragraph other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        public override Int32 GetHashCode() => 0;

        public override String ToString() => "Paragraph";

        public Paragraph With() => new Paragraph();
    }
}
