/*
 * One entry of RunResults.Sentences: the sentence text and its location in the document, flags for
 * abbreviation and definition, an abbreviation number and two character-check integers. Equality,
 * hashing and ordering come from LanguageExt's RecordType, and the operators add null handling.
 */
using System;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.DataTypes
{
    [Serializable]
    public sealed class SentenceToInvestigate : IEquatable<SentenceToInvestigate>, IComparable<SentenceToInvestigate>
    {
        public bool Abbreviation { get; set; }
        public bool Definition { get; set; }
        public int LocationInDocument { get; set; }
        public string Sentence { get; set; }
        public int AbbrevNumber { get; set; }
        public int CheckNoCharacterBefore { get; set; }
        public int CheckNoCharacterAfter { get; set; }

        /// <summary>
        /// Hash and equality follow the property values, so two separate objects with equal
        /// properties are equal and hash alike, which matters in sets and dictionary keys.
        /// </summary>
        public override int GetHashCode() => RecordType<SentenceToInvestigate>.Hash(this);
        public override bool Equals(object obj) => RecordType<SentenceToInvestigate>.Equality(this, obj);
        public bool Equals(SentenceToInvestigate other) => RecordType<SentenceToInvestigate>.EqualityTyped(this, other);
        public int CompareTo(SentenceToInvestigate other) => RecordType<SentenceToInvestigate>.Compare(this, other);

        public static bool operator ==(SentenceToInvestigate x, SentenceToInvestigate y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(SentenceToInvestigate x, SentenceToInvestigate y) => !(x == y);
        public static bool operator >(SentenceToInvestigate x, SentenceToInvestigate y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        public static bool operator <(SentenceToInvestigate x, SentenceToInvestigate y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        /// <summary>
        /// True for the same instance or two nulls, false when only x is null, and otherwise true
        /// unless x compares below y.
        /// </summary>
        public static bool operator >=(SentenceToInvestigate x, SentenceToInvestigate y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0);
        public static bool operator <=(SentenceToInvestigate x, SentenceToInvestigate y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0);
    }
}
