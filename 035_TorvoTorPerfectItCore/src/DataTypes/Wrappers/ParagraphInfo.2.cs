/*
 * Holds metadata for one paragraph (id, type, first word, word count and character range), with
 * equality, hashing and ordering handed to LanguageExt's RecordType, which works structurally over
 * the object's members. Extension methods map a character position to the innermost paragraph
 * whose range covers it.
 */
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorvoTor.PerfectIt.Core.DataTypes.Wrappers
{
    [Serializable]
    public sealed class ParagraphInfo : IEquatable<ParagraphInfo>, IComparable<ParagraphInfo>
    {
        public ParagraphInfo() { }

        public int Id { get; set; }

        public ParagraphTypes.ExpectedType ParagraphType { get; set; }

        /// <summary>
        /// Derived from ParagraphType on every read, so it is never stored separately.
        /// </summary>
        public bool Heading => ParagraphTypes.IsHeader(ParagraphType);

        public string FirstWord { get; set; }

        public int WordCount { get; set; }

        public int StartIndex { get; set; }

        /// <summary>
        /// Treated as exclusive: GetParagraphByIndex matches only positions strictly below it.
        /// </summary>
        public int EndIndex { get; set; }

        public override int GetHashCode() => RecordType<ParagraphInfo>.Hash(this);

        public override bool Equals(object obj) => RecordType<ParagraphInfo>.Equality(this, obj);

        public bool Equals(ParagraphInfo other) => RecordType<ParagraphInfo>.EqualityTyped(this, other);

        public int CompareTo(ParagraphInfo other) => RecordType<ParagraphInfo>.Compare(this, other);

        public static bool operator ==(ParagraphInfo x, ParagraphInfo y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(ParagraphInfo x, ParagraphInfo y) => !(x == y);

        public static bool operator >(ParagraphInfo x, ParagraphInfo y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any non-null value; two nulls are equal, so neither is less.
        /// </summary>
        public static bool operator <(ParagraphInfo x, ParagraphInfo y) =>
            !ReferenceEquals(x, y) && ((ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || x.CompareTo(y) < 0);

        public static bool operator >=(ParagraphInfo x, ParagraphInfo y) =>
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));

        public static bool operator <=(ParagraphInfo x, ParagraphInfo y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null)) || !(x.CompareTo(y) > 0);
    }

    public static class ParagraphInfoListExtensions
    {
        /// <summary>
        /// Keeps ranges with StartIndex &lt;= index &lt; EndIndex and picks the one ending first.
        /// For example, given [0,100) and [10,50), index 20 yields the second. It yields null when
        /// nothing covers the index.
        /// </summary>
        public static ParagraphInfo GetParagraphByIndex(this List<ParagraphInfo> paragraphs, int index) =>
            paragraphs.Where(a => a.StartIndex <= index && a.EndIndex > index).OrderBy(a => a.EndIndex).FirstOrDefault();

        /// <summary>
        /// -1 means no paragraph covers the index.
        /// </summary>
        public static int GetParagraphIdByIndex(this List<ParagraphInfo> paragraphs, int index) =>
            paragraphs.GetParagraphByIndex(index)?.Id ?? -1;
    }
}
