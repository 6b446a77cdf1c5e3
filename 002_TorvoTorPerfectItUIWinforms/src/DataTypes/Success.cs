/*
 * Represents the registration-result case that carries no data. Match always calls the Success
 * handler with this instance. Any non-null Success equals any other, compares as 0 to it and
 * hashes to 0. Against other RegistrationResult cases it is ordered by Tag, and its Tag of 1 sorts
 * it before ValidationPassed's 2. Serialization writes and reads no fields, so a round trip yields
 * a plain new instance.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public sealed class Success<A> : _RegistrationResultBase<A>,
    IEquatable<Success<A>>, IComparable<Success<A>>, IComparable
    {
        /// <summary>
        /// CompareTo(RegistrationResult&lt;A&gt;) uses Tag to order instances of different cases.
        /// </summary>
        public override int Tag => 1;

        public Success() : base() {}
        Success(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }

        public override RETURN Match<RETURN>(Func<Success<A>, RETURN> Success, Func<ValidationPassed<A>, RETURN> ValidationPassed, Func<Failure<A>, RETURN> Failure, Func<Exception<A>, RETURN> Exception) =>
            Success(this);

        public static Success<A> New() => new Success<A>();

        public void Deconstruct() {}

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }

        /// <summary>
        /// ReferenceEquals returns true when both sides are null. When only the left side is null,
        /// x?.Equals yields null, which is not true, so the result is false.
        /// </summary>
        public static bool operator == (Success<A> x, Success<A> y) => ReferenceEquals(x, y) || x?.Equals(y) == true;
        public static bool operator != (Success<A> x, Success<A> y) => !(x == y);

        public static bool operator > (Success<A> x, Success<A> y) => !ReferenceEquals(x,y) && x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left side is less than any non-null right side, and two nulls are caught by
        /// ReferenceEquals and give false.
        /// </summary>
        public static bool operator < (Success<A> x, Success<A> y) => !ReferenceEquals(x,y) && ((x == null && y != null) || x.CompareTo(y) < 0);
        public static bool operator >= (Success<A> x, Success<A> y) => ReferenceEquals(x,y) || (x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (Success<A> x, Success<A> y) => ReferenceEquals(x,y) || ((x == null && y != null) || x.CompareTo(y) <= 0);

        public bool Equals(Success<A> other)
        {
            // There are no fields to compare, so any non-null Success equals this one, and
            // GetHashCode returning 0 stays consistent with that.
            if (ReferenceEquals(other, null)) return false;


            return true;
        }

        public override bool Equals(object obj)  => obj is Success<A> inst && Equals(inst);
        public override bool Equals(RegistrationResult<A> obj)  => obj is Success<A> inst && Equals(inst);

        /// <summary>
        /// Anything that is not a Success, null included, makes this instance compare greater (1).
        /// </summary>
        public override int CompareTo(object obj)  => obj is Success<A> inst ? CompareTo(inst) : 1;
        /// <summary>
        /// Different cases are ordered by Tag, so comparing a Success with a ValidationPassed gives
        /// 1.CompareTo(2) = -1, and null gives 1.
        /// </summary>
        public override int CompareTo(RegistrationResult<A> obj)  => obj is Success<A> inst ? CompareTo(inst) : isnull(obj) ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Success<A> other)
        {
            if (ReferenceEquals(other, null)) return 1;


            return 0;
        }

        public override int GetHashCode()
        {
            return 0;
        }
        public override string ToString() => "Success";

        /// <summary>
        /// Takes no arguments and returns a fresh instance that is equal to this one.
        /// </summary>
        public Success<A> With() =>
            new Success<A>();
    }
}
