/*
 * Provides the Tag 4 table cell case, a stateless subclass of _TableCellTypeBase. Null checks
 * decide equality and ordering within the case, and Tag decides ordering across cases.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Number : _TableCellTypeBase, IEquatable<Number>, IComparable<Number>, IComparable
    {
        public Number()
        {
        }

        private Number(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Tag 4 sits between Data (3) and Paragraph (5), so a Number compared as TableCellType is
        /// greater than a Data and less than a Paragraph.
        /// </summary>
        public override Int32 Tag => 4;

        /// <summary>
        /// Match works as an exhaustive switch: the caller supplies one delegate per case, and this
        /// type picks the Number one.
        /// </summary>
        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Number(this);

        public static Number New() => new Number();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static Boolean operator ==(Number x, Number y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Number x, Number y) => !(x == y);

        public static Boolean operator >(Number x, Number y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        /// <summary>
        /// With both operands non-null, x.CompareTo(y) is 0, so &lt; is false. With x null and y
        /// non-null, it is true.
        /// </summary>
        public static Boolean operator <(Number x, Number y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Number x, Number y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(Number x, Number y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        public Boolean Equals(Number other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Number item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Number item && Equals(item);

        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Number;
            if (other is null) return 1;

            return CompareTo(other);
        }

        /// <summary>
        /// This overload is chosen when the argument's static type is TableCellType, and it is what
        /// makes ordering across cases work.
        /// </summary>
        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Number;
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Number other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        public override Int32 GetHashCode() => 0;

        public override String ToString() => "Number";

        public Number With() => new Number();
    }
}
