/*
 * Holds a single Word trial expiry date as the immutable Tag 1 case of ApplicationTrialExpiry,
 * with equality, ordering and hashing over that one date. Against other cases, comparison falls
 * back to Tag, so a WordOnly sorts before a WordAndPowerPoint (Tag 2). With and the static lens
 * return copies. The serialization constructor reads back the one entry that GetObjectData writes
 * under the field name.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.Licensing.DataTypes
{
    [Serializable]
    public sealed class WordOnly 
      : _ApplicationTrialExpiryBase,
        IEquatable<WordOnly>,
        IComparable<WordOnly>,
        IComparable
    {
        public readonly DateTime WordTrialExpiryDate;

        public WordOnly(
            DateTime WordTrialExpiryDate)
        {
            this.WordTrialExpiryDate = WordTrialExpiryDate;
        }
        
        /// <summary>
        /// Reads the date under the same key GetObjectData writes; renaming the field changes that
        /// key on both sides.
        /// </summary>
        WordOnly(SerializationInfo x, StreamingContext y) 
        {
            WordTrialExpiryDate = (DateTime) x.GetValue(nameof(WordTrialExpiryDate), typeof(DateTime));
        }

        public override int Tag => 1;

        /// <summary>
        /// Calls only the WordOnly handler with this instance; the other handlers are not used.
        /// </summary>
        public override RETURN Match<RETURN>(Func<WordOnly, RETURN> WordOnly, Func<WordAndPowerPoint, RETURN> WordAndPowerPoint, Func<PowerPointOnly, RETURN> PowerPointOnly) =>
            WordOnly(this);

        public static WordOnly New(
            DateTime WordTrialExpiryDate) =>
            new WordOnly(WordTrialExpiryDate);
        
        public void Deconstruct(
            out DateTime WordTrialExpiryDate) 
        {
              WordTrialExpiryDate = this.WordTrialExpiryDate; 
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(WordTrialExpiryDate), WordTrialExpiryDate);
        }        
       
        /// <summary>
        /// Both null is true; a null left side with a non-null right side gives false through the
        /// ?? fallback.
        /// </summary>
        public static bool operator == (WordOnly x, WordOnly y) => 
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        
        public static bool operator != (WordOnly x, WordOnly y) => 
            !(x == y);
        
        public static bool operator > (WordOnly x, WordOnly y) => 
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        
        /// <summary>
        /// Null is less than any non-null value. Both null stops at ReferenceEquals, so CompareTo
        /// never runs on a null x.
        /// </summary>
        public static bool operator < (WordOnly x, WordOnly y) => 
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        
        public static bool operator >= (WordOnly x, WordOnly y) => 
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));
        
        public static bool operator <= (WordOnly x, WordOnly y) => 
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        public bool Equals(WordOnly other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<DateTime>).Equals(WordTrialExpiryDate, other.WordTrialExpiryDate)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is WordOnly y && Equals(y);

        public override bool Equals(ApplicationTrialExpiry obj) =>
            obj is WordOnly y && Equals(y);

        /// <summary>
        /// A non-WordOnly argument, null included, gives 1, placing this instance after it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is WordOnly y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// For a different case this compares Tags: against a WordAndPowerPoint it is
        /// 1.CompareTo(2) = -1, so WordOnly sorts first.
        /// </summary>
        public override int CompareTo(ApplicationTrialExpiry obj) =>
            obj is WordOnly y
                ? CompareTo(y)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Returns 1 for null; otherwise the sign of the Word date comparison, so an earlier date
        /// sorts first.
        /// </summary>
        public int CompareTo(WordOnly other)
        {
            if (isnull(other)) return 1;
            int cmp = 0;
            cmp = default(OrdDefault<DateTime>).Compare(WordTrialExpiryDate, other.WordTrialExpiryDate);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// Uses the same FNV-style fold as the two-date case, but over one field; unchecked lets
        /// the multiply wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = (int)2166136261;
                hash = (default(HashableDefault<DateTime>).GetHashCode(WordTrialExpiryDate) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Produces WordOnly(date), with the date formatted by interpolation in the current
        /// culture.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("WordOnly(");
            sb.Append(isnull(WordTrialExpiryDate) ? "⊥" : $"{WordTrialExpiryDate}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the existing date; any value passed replaces it in a new instance.
        /// </summary>
        public WordOnly With(
            DateTime? WordTrialExpiryDate = null) =>
            new WordOnly(
                WordTrialExpiryDate == null ? this.WordTrialExpiryDate : WordTrialExpiryDate.GetValueOrDefault());
        
        public static LanguageExt.Lens<WordOnly, DateTime> wordTrialExpiryDate =>
            WordOnlyLensHolder.WordDateLens;

        /// <summary>
        /// Builds the lens once; its setter calls With, so it returns a copy rather than changing
        /// the source.
        /// </summary>
        private static class WordOnlyLensHolder
        {
            public static readonly LanguageExt.Lens<WordOnly, DateTime> WordDateLens =
                LanguageExt.Lens<WordOnly, DateTime>.New(x => x.WordTrialExpiryDate, x => y => y.With(WordTrialExpiryDate: x));
        }
    }
}
