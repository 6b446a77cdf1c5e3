/*
 * Models a trial expiry that covers Word only, PowerPoint only, or both, as a closed set of cases
 * behind one abstract base. Callers build values through ApplicationTrialExpiryCon and branch on
 * them with Match, which takes one handler per case. Equality and ordering come from the abstract
 * typed Equals and CompareTo, and the operators wrap these with null handling so that null sorts
 * below any instance and equals only null.
 */
using System;

namespace TorvoTor.Licensing.DataTypes
{
    [Serializable()]
    public abstract class ApplicationTrialExpiry : IEquatable<ApplicationTrialExpiry>, IComparable<ApplicationTrialExpiry>, IComparable
    {
        public abstract ApplicationTrialExpiry WordOnly(DateTime wordTrialExpiryDate);
        public abstract ApplicationTrialExpiry WordAndPowerPoint(DateTime wordTrialExpiryDate, DateTime powerPointTrialExpiryDate);
        public abstract ApplicationTrialExpiry PowerPointOnly(DateTime powerPointTrialExpiryDate);

        public abstract int Tag { get; }

        public abstract int CompareTo(object obj);

        public abstract int CompareTo(ApplicationTrialExpiry other);

        public abstract bool Equals(ApplicationTrialExpiry other);

        /// <summary>
        /// Callers pass one handler for each case; which handler runs is decided by the concrete
        /// case class.
        /// </summary>
        public abstract RETURN Match<RETURN>(Func<WordOnly, RETURN> WordOnly, Func<WordAndPowerPoint, RETURN> WordAndPowerPoint, Func<PowerPointOnly, RETURN> PowerPointOnly);

        public override bool Equals(object obj)
        {
            // A null argument, or one of another type, yields false without reaching the typed
            // Equals.
            return obj is ApplicationTrialExpiry expiry && Equals(expiry);
        }

        public override int GetHashCode() => throw new NotSupportedException();

        public static bool operator ==(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            // Reference equality settles both-null and same-instance first; otherwise a null left
            // side gives false, so Equals is only called on a non-null x.
            return ReferenceEquals(x, y) || !(x is null) && x.Equals(y);
        }

        public static bool operator !=(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            return !(x == y);
        }

        public static bool operator >(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            return !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            // A null x with a non-null y counts as less, and the null check runs before CompareTo
            // so x is never null when it is called; with a non-null x and a null y, the answer
            // comes from CompareTo(null).
            return !ReferenceEquals(x, y) && ((x is null && !(y is null)) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            return ReferenceEquals(x, y) || (!(x is null) && !(x.CompareTo(y) < 0));
        }

        public static bool operator <=(ApplicationTrialExpiry x, ApplicationTrialExpiry y)
        {
            return ReferenceEquals(x, y) || ((x is null && !(y is null)) || !(x.CompareTo(y) > 0));
        }
    }

    public static class ApplicationTrialExpiryCon
    {
        /// <summary>
        /// Each factory wraps a case constructor so callers receive the base type.
        /// </summary>
        public static ApplicationTrialExpiry WordOnly(DateTime wordTrialExpiryDate)
            => new WordOnly(wordTrialExpiryDate);

        public static ApplicationTrialExpiry WordAndPowerPoint(DateTime wordTrialExpiryDate, DateTime powerPointTrialExpiryDate)
            => new WordAndPowerPoint(wordTrialExpiryDate, powerPointTrialExpiryDate);

        public static ApplicationTrialExpiry PowerPointOnly(DateTime powerPointTrialExpiryDate)
            => new PowerPointOnly(powerPointTrialExpiryDate);

    }
}
