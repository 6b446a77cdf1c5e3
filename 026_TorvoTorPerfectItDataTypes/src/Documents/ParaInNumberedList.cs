/*
 * Represents a paragraph in a numbered list as a paragraph-type value with no fields, so every
 * instance equals every other, compares as 0 to it and hashes to 0. Ordering against other
 * paragraph types goes through CompareTo(ParagraphType), which compares Tag values. The operators
 * route through Equals and CompareTo, with null sorting before any instance. Serialization writes
 * and reads nothing, since there is no state to keep.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    [Serializable]
    public sealed class ParaInNumberedList : _ParagraphTypeBase, System.IEquatable<ParaInNumberedList>, System.IComparable<ParaInNumberedList>, System.IComparable
    {
        public ParaInNumberedList() : base() { }
        /// <summary>
        /// Serialization constructor; with no fields to restore, it reads nothing from info.
        /// </summary>
        ParaInNumberedList(SerializationInfo info, StreamingContext context) { }
        /// <summary>
        /// Cross-variant ordering uses this tag, so changing 14 moves ParaInNumberedList relative to
        /// the other paragraph types.
        /// </summary>
        public override int Tag => 14;
        public static ParaInNumberedList New() => new ParaInNumberedList();
        public void Deconstruct() { }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        public static bool operator ==(ParaInNumberedList x, ParaInNumberedList y) => (ReferenceEquals(x, y) || (!(x is null) && x.Equals(y)));
        public static bool operator !=(ParaInNumberedList x, ParaInNumberedList y) => !(x == y);
        public static bool operator >(ParaInNumberedList x, ParaInNumberedList y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// Null sorts first: null &lt; instance is true, and null &lt; null is false through the
        /// ReferenceEquals check. An instance is never less than another, since CompareTo gives 0,
        /// nor less than null, since that gives 1.
        /// </summary>
        public static bool operator <(ParaInNumberedList x, ParaInNumberedList y) => !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);
        public static bool operator >=(ParaInNumberedList x, ParaInNumberedList y) => ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        public static bool operator <=(ParaInNumberedList x, ParaInNumberedList y) => ReferenceEquals(x, y) || (x is null && !(y is null) || !(x.CompareTo(y) > 0));
        public bool Equals(ParaInNumberedList other)
        {
            if (isnull(other)) return false;
            return true;
        }
        public override bool Equals(object obj) => obj is ParaInNumberedList x && Equals(x);
        public override bool Equals(ParagraphType obj) => obj is ParaInNumberedList x && Equals(x);
        /// <summary>
        /// Anything that is not a paragraph type, null included, gives 1, so this instance sorts
        /// after it.
        /// </summary>
        public override int CompareTo(object obj) => obj is ParagraphType x ? CompareTo(x) : 1;
        /// <summary>
        /// Against another variant the tags are compared; against null it sorts after; against
        /// another ParaInNumberedList the result is always 0.
        /// </summary>
        public override int CompareTo(ParagraphType obj) => obj is ParaInNumberedList x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);
        public int CompareTo(ParaInNumberedList other)
        {
            if (isnull(other)) return 1;
            return 0;
        }
        /// <summary>
        /// Every instance hashes to 0, in step with Equals treating all instances as equal.
        /// </summary>
        public override int GetHashCode()
        {
            var hash = 0;
            return hash;
        }
        public override string ToString() => "ParaInNumberedList";
        public ParaInNumberedList With()
        {
            return new ParaInNumberedList();
        }
    }
}
