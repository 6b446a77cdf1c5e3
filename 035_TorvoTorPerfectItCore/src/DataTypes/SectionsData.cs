/*
 * Groups five bool arrays named for header, reference, table-of-contents and quote sections and
 * for paragraphs to drop for references, with value equality, hashing and ordering taken from
 * LanguageExt's RecordType over those arrays.
 */
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [Serializable]
    public sealed class SectionsData : IEquatable<SectionsData>, IComparable<SectionsData>
    {
        /// <summary>
        /// No array has a default, so each is null until assigned, and their lengths are not
        /// checked against each other.
        /// </summary>
        public bool[] HeaderRanges { get; set; }
        public bool[] ReferenceRanges { get; set; }
        public bool[] TocRanges { get; set; }
        public bool[] QuoteParagraphs { get; set; }
        public bool[] ParasToRemoveForRefs { get; set; }

        public override int GetHashCode() => RecordType<SectionsData>.Hash(this);
        public override bool Equals(object obj) => RecordType<SectionsData>.Equality(this, obj);
        public bool Equals(SectionsData other) => RecordType<SectionsData>.EqualityTyped(this, other);
        public int CompareTo(SectionsData other) => RecordType<SectionsData>.Compare(this, other);

        /// <summary>
        /// True for the same instance or two nulls; a null left side with a non-null right gives
        /// false through the ?? fallback.
        /// </summary>
        public static bool operator ==(SectionsData x, SectionsData y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(SectionsData x, SectionsData y) => !(x == y);
        /// <summary>
        /// False whenever x is null, so null never ranks above anything.
        /// </summary>
        public static bool operator >(SectionsData x, SectionsData y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        public static bool operator <(SectionsData x, SectionsData y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        public static bool operator >=(SectionsData x, SectionsData y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
        public static bool operator <=(SectionsData x, SectionsData y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);
    }
}
