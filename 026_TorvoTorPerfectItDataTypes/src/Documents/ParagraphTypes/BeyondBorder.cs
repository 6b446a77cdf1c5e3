/*
 * Defines the BeyondBorder table-cell case, a stateless class whose instances all stand for the
 * same value. Equality treats any two non-null instances as equal and hashes them all to 0, while
 * ordering against other cases falls back to comparing Tag numbers, so this case, with Tag 1,
 * sorts below every case with a larger Tag.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class BeyondBorder : _TableCellTypeBase, IEquatable<BeyondBorder>, IComparable<BeyondBorder>, global::System.IComparable
    {
        public BeyondBorder() { }
        private BeyondBorder(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Tag 1 is what CompareTo(TableCellType) compares when the other cell is a different case:
        /// against Number (Tag 4) it returns 1.CompareTo(4), which is -1.
        /// </summary>
        public override int Tag => 1;

        static public BeyondBorder New() => new BeyondBorder();

        public void Deconstruct() { return; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        static public bool operator ==(BeyondBorder x, BeyondBorder y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(BeyondBorder x, BeyondBorder y) { return !(x == y); }
        static public bool operator >(BeyondBorder x, BeyondBorder y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        /// <summary>
        /// A null left side counts as smaller than any instance; two nulls are caught by
        /// ReferenceEquals first and give false.
        /// </summary>
        static public bool operator <(BeyondBorder x, BeyondBorder y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(BeyondBorder x, BeyondBorder y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        static public bool operator <=(BeyondBorder x, BeyondBorder y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        public bool Equals(BeyondBorder other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is BeyondBorder y && Equals(y);
        public override bool Equals(TableCellType obj) =>
            obj is BeyondBorder y && Equals(y);

        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        public override int CompareTo(TableCellType obj) => 
            obj is BeyondBorder y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(BeyondBorder other) 
        {
            if (isnull(other)) return 1;
            return 0;
        }

        /// <summary>
        /// A constant 0 keeps hashing in line with Equals, since all non-null instances are equal.
        /// </summary>
        public override int GetHashCode() => 0;


        public override string ToString() => "BeyondBorder";
        public BeyondBorder With() => new BeyondBorder();

    }
}
