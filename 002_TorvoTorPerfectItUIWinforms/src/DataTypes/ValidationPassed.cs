/*
 * Represents the registration-result case that carries a value of type A. It provides matching,
 * value-based equality, ordering, hashing, formatting, serialization and lens access. Equality,
 * ordering and hashing all use language-ext's default type-class instances for A, so two instances
 * are equal exactly when their Values are equal under EqDefault<A>. Value is readonly, so With and
 * the lens build new instances instead of changing it. Against other RegistrationResult cases it
 * is ordered by Tag, which places this case (2) after Success (1).
 */
using System;
using LanguageExt;
using System.Text;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public sealed class ValidationPassed<A> : _RegistrationResultBase<A>,
    IEquatable<ValidationPassed<A>>, IComparable<ValidationPassed<A>>, IComparable
    {
        /// <summary>
        /// Readonly, so a different Value can only come from With or the lens, and both return a
        /// new instance.
        /// </summary>
        public readonly A Value;


        public ValidationPassed(A Value) : base()
        {
            this.Value = Value;
        }

        /// <summary>
        /// Reads the entry that GetObjectData stores under the key "Value", so the two keys must
        /// stay identical.
        /// </summary>
        ValidationPassed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            Value = (A)info.GetValue("Value", typeof(A));
        }
        public override int Tag => 2;

        public override RETURN Match<RETURN>(Func<Success<A>, RETURN> Success, Func<ValidationPassed<A>, RETURN> ValidationPassed, Func<Failure<A>, RETURN> Failure, Func<Exception<A>, RETURN> Exception) =>
            ValidationPassed(this);

        public static ValidationPassed<A> New(A Value) => new ValidationPassed<A>(Value);

        public void Deconstruct(out A Value)
        {
            Value = this.Value;
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            info.AddValue("Value", Value);
        }

        public static bool operator == (ValidationPassed<A> x, ValidationPassed<A> y) => ReferenceEquals(x, y) || x?.Equals(y) == true;
        public static bool operator != (ValidationPassed<A> x, ValidationPassed<A> y) => !(x == y);

        public static bool operator > (ValidationPassed<A> x, ValidationPassed<A> y) => !ReferenceEquals(x,y) && x != null && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left side is less than any non-null right side; otherwise the order comes from
        /// CompareTo(ValidationPassed&lt;A&gt;).
        /// </summary>
        public static bool operator < (ValidationPassed<A> x, ValidationPassed<A> y) => !ReferenceEquals(x,y) && ((x == null && y != null) || x.CompareTo(y) < 0);
        public static bool operator >= (ValidationPassed<A> x, ValidationPassed<A> y) => ReferenceEquals(x,y) || (x != null && x.CompareTo(y) >= 0);
        public static bool operator <= (ValidationPassed<A> x, ValidationPassed<A> y) => ReferenceEquals(x,y) || ((x == null && y != null) || x.CompareTo(y) <= 0);

        public bool Equals(ValidationPassed<A> other)
        {
            if (ReferenceEquals(other, null)) return false;

            var eqA = EqDefault<A>.Inst;
            // Uses language-ext's default equality for A, so instances compare by value rather
            // than by reference.
            if (!eqA.Equals(Value, other.Value)) return false;

            return true;
        }

        public override bool Equals(object obj)  => obj is ValidationPassed<A> inst && Equals(inst);
        public override bool Equals(RegistrationResult<A> obj)  => obj is ValidationPassed<A> inst && Equals(inst);

        /// <summary>
        /// Any object that is not a ValidationPassed, null included, makes this instance compare
        /// greater.
        /// </summary>
        public override int CompareTo(object obj)  => obj is ValidationPassed<A> inst ? CompareTo(inst) : 1;
        /// <summary>
        /// Different cases are ordered by Tag, so comparing with a Success gives 2.CompareTo(1) =
        /// 1.
        /// </summary>
        public override int CompareTo(RegistrationResult<A> obj)  => obj is ValidationPassed<A> inst ? CompareTo(inst) : isnull(obj) ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(ValidationPassed<A> other)
        {
            if (ReferenceEquals(other, null)) return 1;

            int cmp = 0;
            var ordA = OrdDefault<A>.Inst;
            // The result is the default ordering of the two Values; for example, Values 3 and 5
            // give a negative number.
            cmp = ordA.Compare(Value, other.Value);
            if (cmp!=0) return cmp;
            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // XORs the Value's hash into a fixed seed and then multiplies by a fixed prime.
                // The unchecked block lets the multiplication wrap instead of throwing on
                // overflow.
                int hash = -2128831035;
                var hashableA = default(HashableDefault<A>);
                hash = (hashableA.GetHashCode(Value) ^ hash) * 16777619;
                return hash;
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder("ValidationPassed(");
            // A null Value prints as [null]; for example, a Value of 5 gives ValidationPassed(5).
            sb.Append(isnull(Value) ? "[null]" : $"{Value}");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current Value, and any other argument replaces it in a new
        /// instance.
        /// </summary>
        public ValidationPassed<A> With(A Value = default(A)) =>
            new ValidationPassed<A>(Value == null ? this.Value : Value);

        /// <summary>
        /// The lens setter goes through With, so setting null leaves the old Value in place.
        /// </summary>
        public  static Lens<ValidationPassed<A>, A> value { get { return LensHolder.ValueLens; } }

        /// <summary>
        /// A static field of a generic type exists once per type argument, so each A gets its own
        /// lens instance.
        /// </summary>
        private static class LensHolder
        {
            public static readonly Lens<ValidationPassed<A>, A> ValueLens = Lens<ValidationPassed<A>, A>.New(o => o.Value, v => o => o.With(Value: v));
        }
    }
}
