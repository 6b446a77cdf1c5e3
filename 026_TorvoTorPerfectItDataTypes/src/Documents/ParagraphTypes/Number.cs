/*
 * Defines the Number table-cell case as a field-free class whose instances all mean the same
 * value. Equality, hashing and same-type comparison ignore identity beyond null, and comparison
 * with other cases reduces to their Tag numbers.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Number : _TableCellTypeBase, IEquatable<Number>, IComparable<Number>, global::System.IComparable
    {
        public Number() { }
        private Number(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Tag 4: comparing Number to Paragraph gives 4.CompareTo(5), which is -1, so Number sorts
        /// before it.
        /// </summary>
        public override int Tag => 4;

        static public Number New() => new Number();

        public void Deconstruct() { return; }
        /// <summary>
        /// No fields exist, so nothing is written; the private SerializationInfo constructor
        /// likewise reads nothing.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        static public bool operator ==(Number x, Number y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(Number x, Number y) { return !(x == y); }
        /// <summary>
        /// Returns false when x is null, whatever y is, and false for two references to the same
        /// instance.
        /// </summary>
        static public bool operator >(Number x, Number y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        static public bool operator <(Number x, Number y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(Number x, Number y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        static public bool operator <=(Number x, Number y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        public bool Equals(Number other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is Number y && Equals(y);
        public override bool Equals(TableCellType obj) =>
            obj is Number y && Equals(y);

        /// <summary>
        /// Non-TableCellType arguments, including null, are ranked below Number by returning 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        public override int CompareTo(TableCellType obj) => 
            obj is Number y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Number other) 
        {
            // Null is ranked below any instance.
            if (isnull(other)) return 1;
            return 0;
        }

        public override int GetHashCode() => 0;


        public override string ToString() => "Number";
        public Number With() => new Number();

    }
}
