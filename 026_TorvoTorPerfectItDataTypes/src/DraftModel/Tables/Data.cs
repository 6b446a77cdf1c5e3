/*
 * Carries the Tag 3 case of the table cell union, an empty type. Equality, comparison and hashing
 * are arranged so that all non-null Data values behave as one value: Equals is true, CompareTo is
 * 0 and the hash is 0.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel.Tables
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;

    [Serializable]
    public sealed class Data : _TableCellTypeBase, IEquatable<Data>, IComparable<Data>, IComparable
    {
        public Data()
        {
        }

        private Data(SerializationInfo info, StreamingContext context)
        {
        }

        public override Int32 Tag => 3;

        /// <summary>
        /// The parameter named Data shadows the type here, so Data(this) calls the delegate passed
        /// in, not a constructor.
        /// </summary>
        public override RETURN Match<RETURN>(Func<BeyondBorder, RETURN> BeyondBorder, Func<Blank, RETURN> Blank, Func<Data, RETURN> Data, Func<Number, RETURN> Number, Func<Paragraph, RETURN> Paragraph, Func<Bullet, RETURN> Bullet, Func<Title, RETURN> Title) =>
            Data(this);

        public static Data New() => new Data();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static Boolean operator ==(Data x, Data y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static Boolean operator !=(Data x, Data y) => !(x == y);

        public static Boolean operator >(Data x, Data y) => !ReferenceEquals(x, y) && x is { } && x.CompareTo(y) > 0;

        public static Boolean operator <(Data x, Data y) => !ReferenceEquals(x, y) && (!(x is { }) && y is { } || x.CompareTo(y) < 0);

        public static Boolean operator >=(Data x, Data y) => ReferenceEquals(x, y) || (x is { }) && !(x.CompareTo(y) < 0);

        public static Boolean operator <=(Data x, Data y) => ReferenceEquals(x, y) || (!(x is { }) && y is { } || !(x.CompareTo(y) > 0));

        /// <summary>
        /// isnull comes from LanguageExt's Prelude. Once other is non-null, there is nothing else
        /// to compare.
        /// </summary>
        public Boolean Equals(Data other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override Boolean Equals(Object obj) => obj is Data item && Equals(item);

        public override Boolean Equals(TableCellType obj) => obj is Data item && Equals(item);

        public override Int32 CompareTo(Object obj)
        {
            var other = obj as Data;
            if (other is null) return 1;

            return CompareTo(other);
        }

        public override Int32 CompareTo(TableCellType obj)
        {
            var other = obj as Data;
            // Against a Number (Tag 4) this returns 3.CompareTo(4) = -1; against a BeyondBorder
            // (Tag 1) it returns 1.
            if (other is null) return obj is { } ? Tag.CompareTo(obj.Tag) : 1;

            return CompareTo(other);
        }

        public Int32 CompareTo(Data other)
        {
            // Null counts as smaller, so a non-null Data compares greater than null.
            if (isnull(other)) return 1;

            return 0;
        }

        public override Int32 GetHashCode() => 0;

        public override String ToString() => "Data";

        /// <summary>
        /// The empty argument list matches the absence of fields; the result is a new, equal
        /// instance.
        /// </summary>
        public Data With() => new Data();
    }
}
