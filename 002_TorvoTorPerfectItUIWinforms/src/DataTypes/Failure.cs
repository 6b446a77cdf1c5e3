/*
 * The RegistrationResult<A> case with no payload, using Tag 3. Since it has no fields, every
 * Failure<A> instance equals every other, compares as 0 and hashes to 0. Serialization writes
 * nothing, and the private constructor simply runs the default one. Match passes this instance to
 * the Failure handler only.
 */
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using LanguageExt;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public sealed class Failure<A> :
        _RegistrationResultBase<A>,
        IEquatable<Failure<A>>,
        IComparable<Failure<A>>,
        IComparable
    {
        public Failure() :
            base()
        {}

        /// <summary>
        /// This is the deserialization constructor. There is no stored state to read.
        /// </summary>
        Failure(SerializationInfo info, StreamingContext context) : 
            this()
        {}

        /// <summary>
        /// The tag sits below Exception's 4, so a Failure sorts before an Exception when different
        /// cases are compared.
        /// </summary>
        public override int Tag =>
            3;

        public override RETURN Match<RETURN>(
            Func<Success<A>, RETURN> Success, 
            Func<ValidationPassed<A>, RETURN> ValidationPassed, 
            Func<Failure<A>, RETURN> Failure, 
            Func<Exception<A>, RETURN> Exception) =>
            Failure(this);

        public static Failure<A> New() =>
            new Failure<A>();

        /// <summary>
        /// Deconstructs into nothing, since this case carries no data.
        /// </summary>
        public void Deconstruct() { }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static bool operator ==(Failure<A> x, Failure<A> y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Failure<A> x, Failure<A> y) =>
            !(x == y);

        public static bool operator >(Failure<A> x, Failure<A> y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(Failure<A> x, Failure<A> y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(Failure<A> x, Failure<A> y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Failure<A> x, Failure<A> y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        /// <summary>
        /// Any non-null Failure&lt;A&gt; equals any other Failure&lt;A&gt;.
        /// </summary>
        public bool Equals(Failure<A> other)
        {
            if (isnull(other)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is Failure<A> tobj && Equals(tobj);

        public override bool Equals(RegistrationResult<A> obj) =>
            obj is Failure<A> tobj && Equals(tobj);

        public override int CompareTo(object obj) =>
            obj is Failure<A> tobj
                ? CompareTo(tobj)
                : 1;

        /// <summary>
        /// Against another case, the tags decide. Compared with an Exception&lt;A&gt;, this gives
        /// 3.CompareTo(4) = -1.
        /// </summary>
        public override int CompareTo(RegistrationResult<A> obj) =>
            obj is Failure<A> tobj
                ? CompareTo(tobj)
                : Tag.CompareTo(obj?.Tag ?? 0);

        public int CompareTo(Failure<A> other)
        {
            if (isnull(other)) return 1;
            return 0;
        }

        public override int GetHashCode()
        {
            // A constant hash stays consistent with Equals, which treats all instances as equal.
            return 0;
        }

        public override string ToString() =>
            "Failure";

        /// <summary>
        /// Takes no arguments because there is nothing to change, and returns a new empty instance.
        /// </summary>
        public Failure<A> With() =>
            new Failure<A>();
    }
}
