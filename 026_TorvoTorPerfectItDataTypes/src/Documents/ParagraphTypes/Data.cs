/*
 * Defines the Data table-cell case with no state, so all non-null Data instances are
 * interchangeable: they are equal, hash alike and compare as 0. Ordering against another case uses
 * Tag alone, and the SerializationInfo constructor and GetObjectData carry no data.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Data : _TableCellTypeBase, IEquatable<Data>, IComparable<Data>, global::System.IComparable
    {
        public Data() { }
        private Data(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Tag 3 sits between Blank (2) and Number (4); comparing Data to Blank gives
        /// 3.CompareTo(2), which is 1.
        /// </summary>
        public override int Tag => 3;

        static public Data New() => new Data();

        public void Deconstruct() { return; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        static public bool operator ==(Data x, Data y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(Data x, Data y) { return !(x == y); }
        static public bool operator >(Data x, Data y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        static public bool operator <(Data x, Data y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(Data x, Data y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        /// <summary>
        /// Precedence groups this as ReferenceEquals, or null left with non-null right, or
        /// CompareTo; a non-null left with a null right reaches CompareTo(Data), which returns 1,
        /// so the result is false.
        /// </summary>
        static public bool operator <=(Data x, Data y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        public bool Equals(Data other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is Data y && Equals(y);
        public override bool Equals(TableCellType obj) =>
            obj is Data y && Equals(y);

        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        public override int CompareTo(TableCellType obj) => 
            obj is Data y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Data other) 
        {
            if (isnull(other)) return 1;
            return 0;
        }

        public override int GetHashCode() => 0;


        public override string ToString() => "Data";
        /// <summary>
        /// Takes no arguments because there is no field to replace; it only returns a new instance.
        /// </summary>
        public Data With() => new Data();

    }
}
