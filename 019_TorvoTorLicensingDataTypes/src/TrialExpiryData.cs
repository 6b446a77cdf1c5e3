/*
 * Holds an immutable pair of trial expiry dates: a required Word date and an optional PowerPoint
 * date held as Option. Equality, ordering and hashing use both fields, Word first. New copies are
 * built via New, With or the two lenses, and GetObjectData and the private constructor round-trip
 * both fields under matching keys.
 */
using System;
using System.Linq;
using System.Text;

using LanguageExt;
using LanguageExt.ClassInstances;

using static LanguageExt.Prelude;


namespace TorvoTor.Licensing.DataTypes
{
	[Serializable]
	public sealed class TrialExpiryData :
		IEquatable<TrialExpiryData>, IComparable<TrialExpiryData>, IComparable
	{
		public TrialExpiryData(DateTime WordTrialExpiry, Option<DateTime> PowerPointTrialExpiry)
		{
			this.WordTrialExpiry = WordTrialExpiry;
			this.PowerPointTrialExpiry = PowerPointTrialExpiry;
		}

        private TrialExpiryData(System.Runtime.Serialization.SerializationInfo x, System.Runtime.Serialization.StreamingContext y)
        {
            WordTrialExpiry = (DateTime)x.GetValue("WordTrialExpiry", typeof(DateTime));
            // These keys must match those written in GetObjectData.
            PowerPointTrialExpiry = (Option<DateTime>)x.GetValue("PowerPointTrialExpiry", typeof(Option<DateTime>));
        }

		public DateTime WordTrialExpiry { get; }
        public Option<DateTime> PowerPointTrialExpiry { get; }

		/// <summary>
		/// Uses DateTime.MinValue and None, so it equals any other instance built from those two
		/// values.
		/// </summary>
		public static TrialExpiryData Empty => New(DateTime.MinValue, None);

		public static TrialExpiryData New(DateTime WordTrialExpiry, Option<DateTime> PowerPointTrialExpiry) =>
			new TrialExpiryData(WordTrialExpiry, PowerPointTrialExpiry);

		public void Deconstruct(out DateTime WordTrialExpiry, out Option<DateTime> PowerPointTrialExpiry)
		{
			WordTrialExpiry = this.WordTrialExpiry;
			PowerPointTrialExpiry = this.PowerPointTrialExpiry;
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("WordTrialExpiry", WordTrialExpiry);
			info.AddValue("PowerPointTrialExpiry", PowerPointTrialExpiry);
		}

        /// <summary>
        /// Two nulls or the same reference are equal, a single null is unequal, and otherwise
        /// field-by-field Equals decides.
        /// </summary>
        public static bool operator ==(TrialExpiryData x, TrialExpiryData y) => !ReferenceEquals(x, y) ? (x?.Equals(y) ?? false) : true;
        public static bool operator !=(TrialExpiryData x, TrialExpiryData y) => !(x == y);
        /// <summary>
        /// Null sorts lowest: it is never greater, it is less than any non-null, and identical
        /// references satisfy only &gt;= and &lt;=.
        /// </summary>
        public static bool operator >(TrialExpiryData x, TrialExpiryData y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);
        public static bool operator <(TrialExpiryData x, TrialExpiryData y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));
        public static bool operator >=(TrialExpiryData x, TrialExpiryData y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));
        public static bool operator <=(TrialExpiryData x, TrialExpiryData y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        public bool Equals(TrialExpiryData other)
        {
            if (isnull(other))
            {
                return false;
            }

            var cmpWordTrialExpiry = default(EqDefault<DateTime>);
            if (!cmpWordTrialExpiry.Equals(WordTrialExpiry, other.WordTrialExpiry))
            {
                return false;
            }

            // Some and None differ, so equal Word dates with one PowerPoint date missing are
            // unequal.
            var cmpPowerPointTrialExpiry = default(EqDefault<Option<DateTime>>);
            if (!cmpPowerPointTrialExpiry.Equals(PowerPointTrialExpiry, other.PowerPointTrialExpiry))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj) => obj is TrialExpiryData x && Equals(x);

        /// <summary>
        /// Null or any other type makes this instance compare greater.
        /// </summary>
        public int CompareTo(object obj) => obj is TrialExpiryData x ? CompareTo(x) : 1;

        public int CompareTo(TrialExpiryData other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var c = 0;

            // The Word date decides first, and only on a tie does the PowerPoint Option decide,
            // using Option's own ordering.
            var cmpWordTrialExpiry = default(OrdDefault<DateTime>);
            c = cmpWordTrialExpiry.Compare(WordTrialExpiry, other.WordTrialExpiry);
            if (c != 0)
            {
                return c;
            }

            var cmpPowerPointTrialExpiry = default(OrdDefault<Option<DateTime>>);
            c = cmpPowerPointTrialExpiry.Compare(PowerPointTrialExpiry, other.PowerPointTrialExpiry);
            if (c != 0)
            {
                return c;
            }

            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style hash: start from 2166136261, then for each field XOR in its hash and
                // multiply by 16777619, wrapping inside unchecked. Reordering the two steps
                // changes the results.
                var hash = (int)2166136261;
                var hashWordTrialExpiry = default(HashableDefault<DateTime>);
                hash = (hashWordTrialExpiry.GetHashCode(WordTrialExpiry) ^ hash) * 16777619;

                var hashPowerPointTrialExpiry = default(HashableDefault<Option<DateTime>>);
                hash = (hashPowerPointTrialExpiry.GetHashCode(PowerPointTrialExpiry) ^ hash) * 16777619;

                return hash;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("TrialExpiryData(");
            sb.Append(isnull(WordTrialExpiry) ? "Null" : $"{WordTrialExpiry}");
            sb.Append(",");
            sb.Append(isnull(PowerPointTrialExpiry) ? "None" : $"{PowerPointTrialExpiry}");
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Null keeps the current field, so clearing the PowerPoint date needs an explicit None,
        /// not null.
        /// </summary>
        public TrialExpiryData With(
            DateTime? WordTrialExpiry = default(DateTime?),
            Option<DateTime>? PowerPointTrialExpiry = default(Option<DateTime>?)
            ) =>
            new TrialExpiryData(
                WordTrialExpiry ?? this.WordTrialExpiry,
                PowerPointTrialExpiry ?? this.PowerPointTrialExpiry);

        /// <summary>
        /// Each lens reads one field and sets it by returning a new instance through With, leaving
        /// the original unchanged.
        /// </summary>
        public static Lens<TrialExpiryData, DateTime> wordTrialExpiry => TrialExpiryLensHolder.WordExpiryLens;

        public static Lens<TrialExpiryData, Option<DateTime>> powerPointTrialExpiry => TrialExpiryLensHolder.PowerPointExpiryLens;

        private static class TrialExpiryLensHolder
        {
            public static readonly Lens<TrialExpiryData, DateTime> WordExpiryLens = Lens<TrialExpiryData, DateTime>.New(
                x => x.WordTrialExpiry,
                x => y => y.With(WordTrialExpiry: x));

            public static readonly Lens<TrialExpiryData, Option<DateTime>> PowerPointExpiryLens = Lens<TrialExpiryData, Option<DateTime>>.New(
                x => x.PowerPointTrialExpiry,
                x => y => y.With(PowerPointTrialExpiry: x));
        }
    }
}
