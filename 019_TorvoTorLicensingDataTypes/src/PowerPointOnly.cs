/*
 * Holds the PowerPoint-only case of a three-way trial-expiry union as an immutable value with a
 * single date. Match picks the third handler, and Tag orders this case against the others. Within
 * the case, equality, ordering and hashing all rest on the date. New copies come from New, With or
 * the lens, and binary serialization stores the date under one key.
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
	public sealed class PowerPointOnly :
		_ApplicationTrialExpiryBase,
		IEquatable<PowerPointOnly>, IComparable<PowerPointOnly>, IComparable
	{
		public readonly DateTime PowerPointTrialExpiryDate;
		public PowerPointOnly(DateTime PowerPointTrialExpiryDate) => this.PowerPointTrialExpiryDate = PowerPointTrialExpiryDate;
		
        /// <summary>
        /// Reads back the value GetObjectData wrote under the same key name, so renaming one key
        /// alone breaks round-tripping.
        /// </summary>
        private PowerPointOnly(System.Runtime.Serialization.SerializationInfo x, System.Runtime.Serialization.StreamingContext y)
        {
            PowerPointTrialExpiryDate = (DateTime)x.GetValue("PowerPointTrialExpiryDate", typeof(DateTime));
        }
		
		public override int Tag => 3;

		/// <summary>
		/// Calls only the PowerPointOnly handler with this instance, but callers must still pass
		/// all three.
		/// </summary>
		public override RETURN Match<RETURN>(Func<WordOnly,RETURN> WordOnly, Func<WordAndPowerPoint,RETURN> WordAndPowerPoint, Func<PowerPointOnly,RETURN> PowerPointOnly) =>
			PowerPointOnly(this);

		public static PowerPointOnly New(DateTime PowerPointTrialExpiryDate) =>
			new PowerPointOnly(PowerPointTrialExpiryDate);

		public void Deconstruct(out DateTime PowerPointTrialExpiryDate)
		{
			PowerPointTrialExpiryDate = this.PowerPointTrialExpiryDate;
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("PowerPointTrialExpiryDate", PowerPointTrialExpiryDate);
		}

        /// <summary>
        /// Two nulls or the same reference are equal, a single null is unequal, and otherwise the
        /// date decides.
        /// </summary>
        public static bool operator ==(PowerPointOnly x, PowerPointOnly y) => !ReferenceEquals(x, y) ? (x?.Equals(y) ?? false) : true;
        public static bool operator !=(PowerPointOnly x, PowerPointOnly y) => !(x == y);
        /// <summary>
        /// Null sorts lowest: it is never greater, it is less than any non-null, and identical
        /// references satisfy only &gt;= and &lt;=.
        /// </summary>
        public static bool operator >(PowerPointOnly x, PowerPointOnly y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && (x.CompareTo(y) > 0);
        public static bool operator <(PowerPointOnly x, PowerPointOnly y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || (x.CompareTo(y) < 0));
        public static bool operator >=(PowerPointOnly x, PowerPointOnly y) => ReferenceEquals(x, y) || (!ReferenceEquals(x, null) && !(x.CompareTo(y) < 0));
        public static bool operator <=(PowerPointOnly x, PowerPointOnly y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0));

        public bool Equals(PowerPointOnly other)
        {
            if (isnull(other))
            {
                return false;
            }

            var cmpPowerPointTrialExpiryDate = default(EqDefault<DateTime>);
            if (!cmpPowerPointTrialExpiryDate.Equals(PowerPointTrialExpiryDate, other.PowerPointTrialExpiryDate))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj) => obj is PowerPointOnly x && Equals(x);

		public override bool Equals(ApplicationTrialExpiry obj) => obj is PowerPointOnly x && Equals(x);

        /// <summary>
        /// Any object that is not a PowerPointOnly, null included, makes this compare greater (1).
        /// </summary>
        public override int CompareTo(object obj) => obj is PowerPointOnly x ? CompareTo(x) : 1;

		/// <summary>
		/// The same case compares dates, and null gives 1. Another case is ordered by Tag, so
		/// against Tag 1 this returns 3.CompareTo(1) = 1 whatever the dates.
		/// </summary>
		public override int CompareTo(ApplicationTrialExpiry obj) =>
			obj is PowerPointOnly x
				? CompareTo(x)
				: obj == null
					? 1
					: Tag.CompareTo(obj.Tag);

		public int CompareTo(PowerPointOnly other)
        {
            if (isnull(other))
            {
                return 1;
            }

            var c = 0;

            var cmpPowerPointTrialExpiryDate = default(OrdDefault<DateTime>);
            c = cmpPowerPointTrialExpiryDate.Compare(PowerPointTrialExpiryDate, other.PowerPointTrialExpiryDate);
            if (c != 0)
            {
                return c;
            }

            return 0;
        }

        /// <summary>
        /// FNV-style mixing with offset basis 2166136261 and prime 16777619. Unchecked lets the
        /// multiply wrap, and equal dates give equal hashes, as Equals needs.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hash = (int)2166136261;
                var hashPowerPointTrialExpiryDate = default(HashableDefault<DateTime>);
                hash = (hashPowerPointTrialExpiryDate.GetHashCode(PowerPointTrialExpiryDate) ^ hash) * 16777619;

                return hash;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("PowerPointOnly(");
            sb.Append(isnull(PowerPointTrialExpiryDate) ? "Null" : $"{PowerPointTrialExpiryDate}");
            sb.Append(")");
            return sb.ToString();
        }

        public PowerPointOnly With(
            DateTime? PowerPointTrialExpiryDate = default(DateTime?)
            ) =>
            new PowerPointOnly(
                PowerPointTrialExpiryDate ?? this.PowerPointTrialExpiryDate);

        /// <summary>
        /// The getter reads the date, and the setter returns a new instance via With (null there
        /// keeps the date). One shared lens instance is returned.
        /// </summary>
        public static Lens<PowerPointOnly, DateTime> powerPointTrialExpiryDate => PowerPointLensHolder.PowerPointDateLensInstance;

        private static class PowerPointLensHolder
        {
            public static readonly Lens<PowerPointOnly, DateTime> PowerPointDateLensInstance = Lens<PowerPointOnly, DateTime>.New(
                x => x.PowerPointTrialExpiryDate,
                x => y => y.With(PowerPointTrialExpiryDate: x));
        }
    }
}
