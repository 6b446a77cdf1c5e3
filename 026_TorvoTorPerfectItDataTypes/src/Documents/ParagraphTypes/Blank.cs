/*
 * Defines the Blank table-cell case as a class with no fields, so instances differ only by
 * reference and every comparison between two of them reports equal. Serialization writes and reads
 * nothing, Deconstruct yields no values, and With just makes a new instance.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Blank : _TableCellTypeBase, IEquatable<Blank>, IComparable<Blank>, global::System.IComparable
    {
        public Blank() { }
        private Blank(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Tag 2 orders Blank after BeyondBorder (Tag 1) and before Data (Tag 3) when comparing
        /// different cases: against BeyondBorder the result is 2.CompareTo(1), which is 1.
        /// </summary>
        public override int Tag => 2;

        static public Blank New() => new Blank();

        public void Deconstruct() { return; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        static public bool operator ==(Blank x, Blank y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(Blank x, Blank y) { return !(x == y); }
        static public bool operator >(Blank x, Blank y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        static public bool operator <(Blank x, Blank y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(Blank x, Blank y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        static public bool operator <=(Blank x, Blank y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        /// <summary>
        /// Any non-null Blank is equal, whatever its reference.
        /// </summary>
        public bool Equals(Blank other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is Blank y && Equals(y);
        public override bool Equals(TableCellType obj) =>
            obj is Blank y && Equals(y);

        /// <summary>
        /// Anything that is not a TableCellType, null included, compares as 1, so Blank sorts above
        /// it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        public override int CompareTo(TableCellType obj) => 
            obj is Blank y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Blank other) 
        {
            // A null Blank sorts below an instance; two instances compare as 0.
            if (isnull(other)) return 1;
            return 0;
        }

        public override int GetHashCode() => 0;


        public override string ToString() => "Blank";
        public Blank With() => new Blank();

    }
}
