/*
 * Holds the Word and PowerPoint trial expiry dates as an immutable case of ApplicationTrialExpiry,
 * identified by Tag 2. Equality, ordering and hashing all work over the two dates in field order,
 * Word first, through LanguageExt's default DateTime instances. When the other value is a
 * different case, comparison falls back to Tag values, so a WordAndPowerPoint sorts after a
 * WordOnly. Changes are made by copying: With and the two static lenses return new instances. A
 * serialization constructor and GetObjectData store the dates under their field names.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.Licensing.DataTypes
{
    [Serializable]
    public sealed class WordAndPowerPoint 
      : _ApplicationTrialExpiryBase,
        IEquatable<WordAndPowerPoint>,
        IComparable<WordAndPowerPoint>,
        IComparable
    {
        public readonly DateTime WordTrialExpiryDate;
        public readonly DateTime PowerPointTrialExpiryDate;

        public WordAndPowerPoint(
            DateTime WordTrialExpiryDate,
            DateTime PowerPointTrialExpiryDate)
        {
            this.WordTrialExpiryDate = WordTrialExpiryDate;
            this.PowerPointTrialExpiryDate = PowerPointTrialExpiryDate;
        }
        
        /// <summary>
        /// Rebuilds an instance from serialized data. The names read here must match the keys
        /// GetObjectData writes, since GetValue fails for a missing entry.
        /// </summary>
        WordAndPowerPoint(SerializationInfo x, StreamingContext y) 
        {
            WordTrialExpiryDate = (DateTime) x.GetValue(nameof(WordTrialExpiryDate), typeof(DateTime));
            PowerPointTrialExpiryDate = (DateTime) x.GetValue(nameof(PowerPointTrialExpiryDate), typeof(DateTime));
        }

        public override int Tag => 2;

        /// <summary>
        /// Calls only the WordAndPowerPoint handler with this instance and ignores the other two,
        /// so callers can branch on the case without type tests.
        /// </summary>
        public override RETURN Match<RETURN>(Func<WordOnly, RETURN> WordOnly, Func<WordAndPowerPoint, RETURN> WordAndPowerPoint, Func<PowerPointOnly, RETURN> PowerPointOnly) =>
            WordAndPowerPoint(this);

        public static WordAndPowerPoint New(
            DateTime WordTrialExpiryDate,
            DateTime PowerPointTrialExpiryDate) =>
            new WordAndPowerPoint(WordTrialExpiryDate,
                                  PowerPointTrialExpiryDate);
        
        public void Deconstruct(
            out DateTime WordTrialExpiryDate,
            out DateTime PowerPointTrialExpiryDate) 
        {
              WordTrialExpiryDate = this.WordTrialExpiryDate; 
              PowerPointTrialExpiryDate = this.PowerPointTrialExpiryDate; 
        }

        /// <summary>
        /// Writes each date under its field name, the same keys the serialization constructor reads
        /// back.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(nameof(WordTrialExpiryDate), WordTrialExpiryDate);
            info.AddValue(nameof(PowerPointTrialExpiryDate), PowerPointTrialExpiryDate);
        }        
       
        /// <summary>
        /// Two nulls are equal through ReferenceEquals. A null left side with a non-null right side
        /// falls to the ?? and gives false.
        /// </summary>
        public static bool operator == (WordAndPowerPoint x, WordAndPowerPoint y) => 
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        
        public static bool operator != (WordAndPowerPoint x, WordAndPowerPoint y) => 
            !(x == y);
        
        /// <summary>
        /// A null left operand is never greater, so null sorts below every instance, which matches
        /// CompareTo returning 1 for a null argument.
        /// </summary>
        public static bool operator > (WordAndPowerPoint x, WordAndPowerPoint y) => 
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        
        /// <summary>
        /// Null on the left is less than any non-null right, and that case short-circuits before
        /// x.CompareTo. When both are null, ReferenceEquals returns false first, so CompareTo is
        /// never called on a null x.
        /// </summary>
        public static bool operator < (WordAndPowerPoint x, WordAndPowerPoint y) => 
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        
        public static bool operator >= (WordAndPowerPoint x, WordAndPowerPoint y) => 
            ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));
        
        public static bool operator <= (WordAndPowerPoint x, WordAndPowerPoint y) => 
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        /// <summary>
        /// Returns false for null, then compares the Word date and then the PowerPoint date,
        /// stopping at the first mismatch.
        /// </summary>
        public bool Equals(WordAndPowerPoint other)
        {
            if (isnull(other)) return false;
            if (!default(EqDefault<DateTime>).Equals(WordTrialExpiryDate, other.WordTrialExpiryDate)) return false;
            if (!default(EqDefault<DateTime>).Equals(PowerPointTrialExpiryDate, other.PowerPointTrialExpiryDate)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is WordAndPowerPoint y && Equals(y);

        public override bool Equals(ApplicationTrialExpiry obj) =>
            obj is WordAndPowerPoint y && Equals(y);

        /// <summary>
        /// Any argument that is not a WordAndPowerPoint, null included, gives 1, so this instance
        /// sorts after it.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is WordAndPowerPoint y
                ? CompareTo(y)
                : 1;

        /// <summary>
        /// Other cases are ordered by Tag. Against a WordOnly (Tag 1) this is 2.CompareTo(1) = 1,
        /// so this instance sorts after it. Null also gives 1.
        /// </summary>
        public override int CompareTo(ApplicationTrialExpiry obj) =>
            obj is WordAndPowerPoint y
                ? CompareTo(y)
                : obj is null
                    ? 1
                    : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Orders by the Word date first, and the PowerPoint date decides only when the Word dates
        /// are equal. An earlier Word date gives a negative result whatever the PowerPoint dates
        /// are.
        /// </summary>
        public int CompareTo(WordAndPowerPoint other)
        {
            if (isnull(other)) return 1;
            int cmp = 0;
            cmp = default(OrdDefault<DateTime>).Compare(WordTrialExpiryDate, other.WordTrialExpiryDate);
            if (cmp != 0) return cmp;
            cmp = default(OrdDefault<DateTime>).Compare(PowerPointTrialExpiryDate, other.PowerPointTrialExpiryDate);
            if (cmp != 0) return cmp;
            return 0;
        }

        /// <summary>
        /// Folds each date's hash FNV-style: start at 2166136261, then XOR in a field hash and
        /// multiply by 16777619. Unchecked lets the multiply wrap on overflow. Equal dates give
        /// equal hashes, which keeps this consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = (int)2166136261;
                hash = (default(HashableDefault<DateTime>).GetHashCode(WordTrialExpiryDate) ^ hash) * 16777619;
                hash = (default(HashableDefault<DateTime>).GetHashCode(PowerPointTrialExpiryDate) ^ hash) * 16777619;
                return hash;
            }
        }

        /// <summary>
        /// Produces WordAndPowerPoint(word,powerpoint), with each date formatted by interpolation
        /// in the current culture.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("WordAndPowerPoint(");
            sb.Append(isnull(WordTrialExpiryDate) ? "⊥" : $"{WordTrialExpiryDate}");
            sb.Append(",");
            sb.Append(isnull(PowerPointTrialExpiryDate) ? "⊥" : $"{PowerPointTrialExpiryDate}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Copies this instance and replaces only the dates passed. A null or omitted argument
        /// keeps the current value, so passing only PowerPointTrialExpiryDate keeps the Word date.
        /// </summary>
        public WordAndPowerPoint With(
            DateTime? WordTrialExpiryDate = null, 
            DateTime? PowerPointTrialExpiryDate = null) =>
            new WordAndPowerPoint(
                WordTrialExpiryDate == null ? this.WordTrialExpiryDate : WordTrialExpiryDate.GetValueOrDefault(),
                PowerPointTrialExpiryDate == null ? this.PowerPointTrialExpiryDate : PowerPointTrialExpiryDate.GetValueOrDefault());
        
        /// <summary>
        /// The setter goes through With, so setting through this lens returns a new instance and
        /// leaves the source unchanged.
        /// </summary>
        public static LanguageExt.Lens<WordAndPowerPoint, DateTime> wordTrialExpiryDate =>
            LensHolder.WordDateLens;

        public static LanguageExt.Lens<WordAndPowerPoint, DateTime> powerPointTrialExpiryDate =>
            LensHolder.PowerPointDateLens;

        /// <summary>
        /// Stores each lens in a static readonly field, so it is built once and shared by the lens
        /// properties above.
        /// </summary>
        private static class LensHolder
        {
            public static readonly LanguageExt.Lens<WordAndPowerPoint, DateTime> WordDateLens =
                LanguageExt.Lens<WordAndPowerPoint, DateTime>.New(x => x.WordTrialExpiryDate, x => y => y.With(WordTrialExpiryDate: x));

            public static readonly LanguageExt.Lens<WordAndPowerPoint, DateTime> PowerPointDateLens =
                LanguageExt.Lens<WordAndPowerPoint, DateTime>.New(x => x.PowerPointTrialExpiryDate, x => y => y.With(PowerPointTrialExpiryDate: x));
        }
    }
}
