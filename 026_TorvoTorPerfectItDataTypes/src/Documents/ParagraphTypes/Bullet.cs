/*
 * Defines Bullet, the table-cell case with the highest Tag among those whose Tag is given here, as
 * a stateless class. Two Bullet instances are always equal and compare as 0, null sorts below
 * them, and against other cases the result is decided only by Tag, which puts Bullet after
 * Paragraph.
 */
using System;
using System.Runtime.Serialization;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents.ParagraphTypes
{
    [Serializable]
    public sealed class Bullet : _TableCellTypeBase, IEquatable<Bullet>, IComparable<Bullet>, global::System.IComparable
    {
        public Bullet() { }
        private Bullet(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// With Tag 6, comparing a Bullet to a Data cell computes 6.CompareTo(3), which is 1, so
        /// Bullet is greater.
        /// </summary>
        public override int Tag => 6;

        static public Bullet New() => new Bullet();

        public void Deconstruct() { return; }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { return; }
        /// <summary>
        /// ReferenceEquals handles two nulls; otherwise a null left side gives false through the
        /// null-conditional call.
        /// </summary>
        static public bool operator ==(Bullet x, Bullet y) { return ReferenceEquals(x, y) || x?.Equals(y) == true; }
        static public bool operator !=(Bullet x, Bullet y) { return !(x == y); }
        static public bool operator >(Bullet x, Bullet y) { return !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0; }
        static public bool operator <(Bullet x, Bullet y) { return !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0); }
        static public bool operator >=(Bullet x, Bullet y) { return ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0; }
        static public bool operator <=(Bullet x, Bullet y) { return ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0; }

        public bool Equals(Bullet other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override  bool Equals(object obj) =>
            obj is Bullet y && Equals(y);
        public override bool Equals(TableCellType obj) =>
            obj is Bullet y && Equals(y);

        public override int CompareTo(object obj) =>
            obj is TableCellType y ? CompareTo(y) : 1;

        /// <summary>
        /// A same-type argument goes to CompareTo(Bullet) and yields 0; a null one yields 1.
        /// </summary>
        public override int CompareTo(TableCellType obj) => 
            obj is Bullet y ? CompareTo(y) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Bullet other) 
        {
            if (isnull(other)) return 1;
            return 0;
        }

        /// <summary>
        /// Every instance hashes to 0, matching Equals.
        /// </summary>
        public override int GetHashCode() => 0;


        public override string ToString() => "Bullet";
        public Bullet With() => new Bullet();

    }
}
