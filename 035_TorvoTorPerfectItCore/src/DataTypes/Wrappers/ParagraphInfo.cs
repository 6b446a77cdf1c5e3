/*
 * Describes a paragraph by id, type, first word, word count and a character span from StartIndex
 * up to EndIndex, with value equality, hashing and ordering built from its members by
 * LanguageExt's RecordType. The list extensions look up which paragraph covers a given character
 * index, returning the paragraph itself or just its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes.Wrappers
{

    [Serializable]
    public sealed class ParagraphInfo : IEquatable<ParagraphInfo>, IComparable<ParagraphInfo>
    {
        public int Id { get; set; }

        public ParagraphTypes.ExpectedType ParagraphType { get; set; }

        public string FirstWord { get; set; }

        public int WordCount { get; set; }

        public int StartIndex { get; set; }

        public int EndIndex { get; set; }

        /// <summary>
        /// Computed from ParagraphType on every read, so it always follows the current type.
        /// </summary>
        public bool Heading => ParagraphTypes.IsHeader(ParagraphType);

        public override int GetHashCode() => RecordType<ParagraphInfo>.Hash(this);

        public override bool Equals(object obj) => RecordType<ParagraphInfo>.Equality(this, obj);

        public bool Equals(ParagraphInfo other) => RecordType<ParagraphInfo>.EqualityTyped(this, other);

        public int CompareTo(ParagraphInfo other) => RecordType<ParagraphInfo>.Compare(this, other);

        public static bool operator ==(ParagraphInfo x, ParagraphInfo y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            // Both-null is already handled above, so a null x with a non-null y gives false here.
            return x?.Equals(y) ?? false;
        }

        public static bool operator !=(ParagraphInfo x, ParagraphInfo y) => !(x == y);

        public static bool operator >(ParagraphInfo x, ParagraphInfo y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before any non-null value, and null &lt; null is false because of the
        /// reference check.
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
        public static ParagraphInfo GetParagraphByIndex(this List<ParagraphInfo> paragraphs, int index)
        {
            var idx = index;

            // The span is half-open: StartIndex 10 and EndIndex 20 cover indexes 10 to 19, not 20.
            // If spans overlap, the one ending first wins, and no match gives null.
            return paragraphs
                .Where(a => a.StartIndex <= idx && a.EndIndex > idx)
                .OrderBy(a => a.EndIndex)
                .FirstOrDefault();
        }


        public static int GetParagraphIdByIndex(this List<ParagraphInfo> paragraphs, int index)
        {
            var paragraph = paragraphs.GetParagraphByIndex(index);

            // Gives -1 when no paragraph covers the index.
            return paragraph?.Id ?? -1;
        }
    }
}
