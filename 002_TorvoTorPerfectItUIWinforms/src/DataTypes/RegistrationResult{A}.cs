/*
 * The abstract base class for the result cases. It declares a Tag used to order different cases, a
 * Match that takes one handler per case, and abstract equality and comparison members. The
 * operators call the virtual Equals and CompareTo, so comparing through the base type dispatches
 * on the runtime case. The Failure and Exception cases override GetHashCode, Match and the
 * comparison members.
 */
using System;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public abstract class RegistrationResult<A> :
        IEquatable<RegistrationResult<A>>,
        IComparable<RegistrationResult<A>>,
        IComparable
    {
        /// <summary>
        /// Abstract members, each returning a RegistrationResult&lt;A&gt;. Derived classes must
        /// supply them.
        /// </summary>
        public abstract RegistrationResult<A> Success();

        public abstract RegistrationResult<A> ValidationPassed(A value);

        public abstract RegistrationResult<A> Failure();

        public abstract RegistrationResult<A> Exception(System.Exception value);

        // Accessors

        public abstract int Tag { get; }

        // Comparisions

        public abstract int CompareTo(object obj);

        public abstract int CompareTo(RegistrationResult<A> other);

        public abstract bool Equals(RegistrationResult<A> other);

        public override bool Equals(object obj) =>
            obj is RegistrationResult<A> tobj && Equals(tobj);

        /// <summary>
        /// The caller supplies one function per case. Failure and Exception each call only their
        /// own function.
        /// </summary>
        public abstract RETURN Match<RETURN>(
            Func<Success<A>, RETURN> Success, 
            Func<ValidationPassed<A>, RETURN> ValidationPassed, 
            Func<Failure<A>, RETURN> Failure, 
            Func<Exception<A>, RETURN> Exception);

        /// <summary>
        /// Derived cases override this. Calling the base version throws NotSupportedException.
        /// </summary>
        public override int GetHashCode() =>
            throw new NotSupportedException();

        /// <summary>
        /// Null == null is true. A null left side against a non-null right side is false. Otherwise
        /// the runtime case's Equals decides.
        /// </summary>
        public static bool operator ==(RegistrationResult<A> x, RegistrationResult<A> y) =>
            ReferenceEquals(x, y) || !(x is null) && x.Equals(y);

        public static bool operator !=(RegistrationResult<A> x, RegistrationResult<A> y) =>
            !(x == y);

        public static bool operator >(RegistrationResult<A> x, RegistrationResult<A> y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// A null left side sorts before a non-null right side, and identical references are never
        /// less than each other.
        /// </summary>
        public static bool operator <(RegistrationResult<A> x, RegistrationResult<A> y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(RegistrationResult<A> x, RegistrationResult<A> y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(RegistrationResult<A> x, RegistrationResult<A> y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;
    }
}
