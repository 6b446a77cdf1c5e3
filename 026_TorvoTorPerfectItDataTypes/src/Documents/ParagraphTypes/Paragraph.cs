/*
 * Defines Paragraph as a stateless table-cell case: every non-null Paragraph equals every other,
 * hashes to 0 and compares as 0 to it. Different cases are ordered by Tag, and null, whether
 * passed as a Paragraph or as a plain object, is ranked below an instance.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Paragraph : _TableCellTypeBase, IEquatable<Paragraph>, IComparable<Paragraph>, global::System.IComparable
    {
        public Paragraph() { }
        private Paragraph(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Tag 5 puts Paragraph between Number (4) and Bullet (6); against Bullet the result is
        /// 5.CompareTo(6), which is -1.
        /// </summary>
        public override int Tag => 5;

        static public Paragraph New() => new Paragraph();

        public void Deconstruct() { return; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        /// <summary>
        /// The null-conditional call yields null for a null left side, and comparing that with true
        /// gives false.
        /// </summary>
        static public bool operator ==(Paragraph x, Paragraph y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(Paragraph x, Paragraph y) { return !(x == y); }
        static public bool operator >(Paragraph x, Paragraph y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        static public bool operator <(Paragraph x, Paragraph y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(Paragraph x, Paragraph y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        static public bool operator <=(Paragraph x, Paragraph y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        public bool Equals(Paragraph other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is Paragraph y && Equals(y);
        /// <summary>
        /// Only another Paragraph can be equal; a different case or null returns false.
        /// </summary>
        public override bool Equals(TableCellType obj) =>
            obj is Paragraph y && Equals(y);

        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        public override int CompareTo(TableCellType obj) => 
            obj is Paragraph y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Paragraph other) 
        {
            if (isnull(other)) return 1;
            return 0;
        }

        public override int GetHashCode() => 0;


        public override string ToString() => "Paragraph";
        /// <summary>
        /// Returns a new instance; with no fields there is nothing to vary.
        /// </summary>
        public Paragraph With() => new Paragraph();

    }
}
