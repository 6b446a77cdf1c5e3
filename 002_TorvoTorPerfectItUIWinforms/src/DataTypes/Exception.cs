/*
 * The RegistrationResult<A> case that carries a System.Exception in place of a value, with Tag 4.
 * Match hands this instance to the Exception handler only. Equality, ordering and hashing inside
 * the case all work on the wrapped exception through LanguageExt's default Eq, Ord and Hashable
 * instances. Comparisons with other cases fall back to comparing Tag numbers. For binary
 * serialization, GetObjectData stores the exception under the key "Value", and the private
 * constructor reads it back. With and the value lens produce modified copies and never mutate an
 * instance.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using LanguageExt;
using LanguageExt.ClassInstances;

namespace TorvoTor.PerfectIt.UI.Winforms.DataTypes
{
    [Serializable]
    public sealed class Exception<A> :
        _RegistrationResultBase<A>,
        IEquatable<Exception<A>>,
        IComparable<Exception<A>>,
        IComparable
    {
        /// <summary>
        /// This is set only by the constructor, and the field is readonly.
        /// </summary>
        public readonly System.Exception Value;

        public Exception(System.Exception Value) =>
            this.Value = Value;

        /// <summary>
        /// This is the deserialization constructor. The "Value" key must match the one written in
        /// GetObjectData.
        /// </summary>
        Exception(SerializationInfo info, StreamingContext context) : 
            this((System.Exception)info.GetValue("Value", typeof(System.Exception)))
        {}

        /// <summary>
        /// Tag orders the cases when different cases are compared, so an Exception sorts after a
        /// Failure (tag 3).
        /// </summary>
        public override int Tag =>
            4;

        public override RETURN Match<RETURN>(
            Func<Success<A>, RETURN> Success, 
            Func<ValidationPassed<A>, RETURN> ValidationPassed, 
            Func<Failure<A>, RETURN> Failure, 
            Func<Exception<A>, RETURN> Exception) =>
            Exception(this);

        public static Exception<A> New(System.Exception Value) =>
            new Exception<A>(Value);

        public void Deconstruct(out System.Exception Value) =>
            Value = this.Value;

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Value", Value);
        }

        /// <summary>
        /// Reference identity is checked first, so null == null is true. A null left side against a
        /// non-null right side is false.
        /// </summary>
        public static bool operator ==(Exception<A> x, Exception<A> y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Exception<A> x, Exception<A> y) =>
            !(x == y);

        public static bool operator >(Exception<A> x, Exception<A> y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(Exception<A> x, Exception<A> y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(Exception<A> x, Exception<A> y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Exception<A> x, Exception<A> y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(Exception<A> other)
        {
            if (isnull(other)) return false;
            // Two instances are equal only when LanguageExt's default equality instance reports
            // their wrapped exceptions as equal.
            if (!EqDefault<System.Exception>.Inst.Equals(Value, other.Value)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is Exception<A> tobj && Equals(tobj);

        public override bool Equals(RegistrationResult<A> obj) =>
            obj is Exception<A> tobj && Equals(tobj);

        /// <summary>
        /// Any object that is not an Exception&lt;A&gt; sorts before this instance.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is Exception<A> tobj
                ? CompareTo(tobj)
                : 1;

        /// <summary>
        /// For a different case, the tags are compared. Against a Failure&lt;A&gt;, this gives
        /// 4.CompareTo(3) = 1. A null argument is treated as tag 0, which also gives 1.
        /// </summary>
        public override int CompareTo(RegistrationResult<A> obj) =>
            obj is Exception<A> tobj
                ? CompareTo(tobj)
                : Tag.CompareTo(obj?.Tag ?? 0);

        public int CompareTo(Exception<A> other)
        {
            // A null other sorts before this instance.
            if (isnull(other)) return 1;
            var cmp = 0;
            cmp = OrdDefault<System.Exception>.Inst.Compare(Value, other.Value);
            if (cmp != 0) return cmp;
            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // This is an FNV-style mix: start from the offset basis, XOR in the exception's
                // hash, then multiply by the FNV prime. Unchecked lets the multiplication wrap
                // rather than throw.
                var hash = (int)2166136261;
                hash = (hash ^ default(HashableDefault<System.Exception>).GetHashCode(Value)) * 16777619;
                return hash;
            }
        }

        public override string ToString()
        {
            // The text starts with the case name, followed by the exception's own text in
            // parentheses, or "()" when Value is null.
            var sb = new StringBuilder("Exception");
            sb.Append(isnull(Value) ? "()" : $"({Value})");
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// A null argument keeps the current exception, so With() makes a plain copy. It cannot be
        /// used to set Value to null.
        /// </summary>
        public Exception<A> With(System.Exception Value = null) =>
            new Exception<A>(Value ?? this.Value);

        /// <summary>
        /// Reading through the lens returns Value. Setting through it builds a new instance with
        /// With, so the source instance is left unchanged.
        /// </summary>
        public static Lens<Exception<A>, System.Exception> value =>
            LensHolder.ValueLens;

        /// <summary>
        /// Holds one lens per closed type A, which every read of the value property shares.
        /// </summary>
        static class LensHolder
        {
            public static readonly Lens<Exception<A>, System.Exception> ValueLens =
                Lens<Exception<A>, System.Exception>.New(
                e => e.Value,
                val => e => e.With(val));
        }
    }
}
