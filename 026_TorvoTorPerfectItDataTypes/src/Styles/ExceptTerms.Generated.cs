/*
 * Holds three immutable lists of exception terms (for, before and after) as one value with value
 * semantics. Equality, ordering and hashing all walk the fields in the same fixed order, ExceptFor
 * first, so the first differing list decides. Instances are rebuilt rather than mutated: With, and
 * the lenses built on it, each return a new object. Binary serialization writes and reads the
 * fields under three string keys. A separate checksum hash combines the same fields through
 * ChecksumHashHelper.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.Styles
{
    /// <summary>
    /// Exception strings (terms)
    /// </summary>
    [Serializable()]
    [TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities.ChecksumHash]
    public sealed partial class
        ExceptTerms : IEquatable<ExceptTerms>, IComparable<ExceptTerms>, IComparable
    {
        public readonly Lst<ExceptTerm> ExceptFor;
        public readonly Lst<ExceptTerm> ExceptBefore;
        public readonly Lst<ExceptTerm> ExceptAfter;

        /// <summary>
        /// Exception strings (terms)
        /// </summary>
        public ExceptTerms(Lst<ExceptTerm> ExceptFor, Lst<ExceptTerm> ExceptBefore, Lst<ExceptTerm> ExceptAfter)
        {
            // Arguments are stored exactly as passed, with no copying or validation.
            this.ExceptFor = ExceptFor;
            this.ExceptBefore = ExceptBefore;
            this.ExceptAfter = ExceptAfter;
        }

        /// <summary>
        /// Exception strings (terms)
        /// </summary>
        ExceptTerms(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the names written in GetObjectData, or deserialization will
            // not find the values.
            ExceptFor = (Lst<ExceptTerm>)info.GetValue("ExceptFor", typeof(Lst<ExceptTerm>));
            ExceptBefore = (Lst<ExceptTerm>)info.GetValue("ExceptBefore", typeof(Lst<ExceptTerm>));
            ExceptAfter = (Lst<ExceptTerm>)info.GetValue("ExceptAfter", typeof(Lst<ExceptTerm>));
        }

        /// <summary>
        /// Exception strings (terms)
        /// </summary>
        public static readonly ExceptTerms Empty =
            New(Lst<ExceptTerm>.Empty, Lst<ExceptTerm>.Empty, Lst<ExceptTerm>.Empty);

        /// <summary>
        /// Factory method
        /// </summary>
        [Pure]
        public static ExceptTerms New(Lst<ExceptTerm> ExceptFor, Lst<ExceptTerm> ExceptBefore, Lst<ExceptTerm> ExceptAfter) =>
            new ExceptTerms(ExceptFor, ExceptBefore, ExceptAfter);
        
        /// <summary>
        /// Deconstruct
        /// </summary>
        [Pure]
        public void Deconstruct(out Lst<ExceptTerm> ExceptFor, out Lst<ExceptTerm> ExceptBefore, out Lst<ExceptTerm> ExceptAfter)
        {
            ExceptFor = this.ExceptFor;
            ExceptBefore = this.ExceptBefore;
            ExceptAfter = this.ExceptAfter;
        }

        /// <summary>
        /// Serialisation
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Renaming any key here also requires the same change in the serialization constructor
            // above.
            info.AddValue("ExceptFor", ExceptFor);
            info.AddValue("ExceptBefore", ExceptBefore);
            info.AddValue("ExceptAfter", ExceptAfter);
        }

        public static bool operator == (ExceptTerms x, ExceptTerms y)
        {
            // If both sides are null, the ReferenceEquals check returns true; if only x is null,
            // the result is false; otherwise Equals handles a null y by returning false.
            if (ReferenceEquals(x, y)) return true;
            return isnull(x) ? false : x.Equals(y);
        }

        public static bool operator != (ExceptTerms x, ExceptTerms y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. Otherwise CompareTo decides, and it returns 1 for a null y,
        /// so any instance is greater than null.
        /// </summary>
        public static bool operator > (ExceptTerms x, ExceptTerms y) =>
           !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts first: a null x is less than any non-null y. When both are null, the
        /// ReferenceEquals check has already returned false.
        /// </summary>
        public static bool operator < (ExceptTerms x, ExceptTerms y) =>
           !ReferenceEquals(x, y) && ((x == null && y != null) || x.CompareTo(y) < 0);

        /// <summary>
        /// When both operands are the same reference, including both null, the result is true
        /// without calling CompareTo.
        /// </summary>
        public static bool operator >= (ExceptTerms x, ExceptTerms y) =>
            ReferenceEquals(x, y) || (x != null && x.CompareTo(y) >= 0);

        /// <summary>
        /// This mirrors the &lt; operator, but returns true when both operands are the same
        /// reference.
        /// </summary>
        public static bool operator <= (ExceptTerms x, ExceptTerms y) =>
            ReferenceEquals(x, y) || ((x == null && y != null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Fields are compared in declaration order, and the method returns false at the first list
        /// that differs under the default list equality.
        /// </summary>
        public bool Equals(ExceptTerms other)
        {
            if (isnull(other)) return false;
            if(!default(EqDefault<Lst<ExceptTerm>>).Equals(ExceptFor, other.ExceptFor)) return false;
            if(!default(EqDefault<Lst<ExceptTerm>>).Equals(ExceptBefore, other.ExceptBefore)) return false;
            if(!default(EqDefault<Lst<ExceptTerm>>).Equals(ExceptAfter, other.ExceptAfter)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is ExceptTerms x
                ? Equals(x)
                : false;

        /// <summary>
        /// Any object that is not an ExceptTerms, including null, makes this instance compare
        /// greater.
        /// </summary>
        public int CompareTo(object obj) =>
            obj is ExceptTerms x
                ? CompareTo(x)
                : 1;

        /// <summary>
        /// Comparison is lexicographic. ExceptFor decides unless the two are equal, then
        /// ExceptBefore, then ExceptAfter. For example, if ExceptFor differs, the other two lists
        /// are never compared.
        /// </summary>
        public int CompareTo(ExceptTerms other)
        {
            if (isnull(other)) return 1;
            var x = 0;
            x = default(OrdDefault<Lst<ExceptTerm>>).Compare(ExceptFor, other.ExceptFor);
            if (x != 0) return x;
            x = default(OrdDefault<Lst<ExceptTerm>>).Compare(ExceptBefore, other.ExceptBefore);
            if (x != 0) return x;
            x = default(OrdDefault<Lst<ExceptTerm>>).Compare(ExceptAfter, other.ExceptAfter);
            if (x != 0) return x;
            return 0;                        
        }

        public override int GetHashCode()
        {
            // This follows FNV-1a with the well-known offset basis and prime. Each field hash is
            // XORed in and then multiplied, and overflow wraps. Because the order matters,
            // swapping two lists' contents changes the hash.
            int hash = -2128831035;
            hash = (default(HashableDefault<Lst<ExceptTerm>>).GetHashCode(ExceptFor) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<ExceptTerm>>).GetHashCode(ExceptBefore) ^ hash) * 16777619;
            hash = (default(HashableDefault<Lst<ExceptTerm>>).GetHashCode(ExceptAfter) ^ hash) * 16777619;
            return hash;
        }

        public override string ToString()
        {
            // The result has the form (Arr(a), Arr(b), Arr(c)), where each list is rendered by its
            // own ToString.
            var sb = new StringBuilder("(");
            sb.Append(isnull(ExceptFor) ? "null" : String.Format("Arr({0})", ExceptFor));
            sb.Append(", ");
            sb.Append(isnull(ExceptBefore) ? "null" : String.Format("Arr({0})", ExceptBefore));
            sb.Append(", ");
            sb.Append(isnull(ExceptAfter) ? "null" : String.Format("Arr({0})", ExceptAfter));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// Construct a modified copy of the value with the args specified.
        /// </summary>
        [Pure]
        public ExceptTerms With(Lst<ExceptTerm>? ExceptFor = null, Lst<ExceptTerm>? ExceptBefore = null, Lst<ExceptTerm>? ExceptAfter = null) =>
            new ExceptTerms(ExceptFor ?? this.ExceptFor, ExceptBefore ?? this.ExceptBefore, ExceptAfter ?? this.ExceptAfter);

        /// <summary>
        /// Each lens reads one field and sets it through With, which returns a new ExceptTerms with
        /// the other two lists unchanged.
        /// </summary>
        static class Lenses
        {
            public static readonly Lens<ExceptTerms, Lst<ExceptTerm>> exceptFor =
                Lens<ExceptTerms, Lst<ExceptTerm>>.New(a => a.ExceptFor, b => a => a.With(ExceptFor: b));
            public static readonly Lens<ExceptTerms, Lst<ExceptTerm>> exceptBefore =
                Lens<ExceptTerms, Lst<ExceptTerm>>.New(a => a.ExceptBefore, b => a => a.With(ExceptBefore: b));
            public static readonly Lens<ExceptTerms, Lst<ExceptTerm>> exceptAfter =
                Lens<ExceptTerms, Lst<ExceptTerm>>.New(a => a.ExceptAfter, b => a => a.With(ExceptAfter: b));
        }

        /// <summary>
        /// Lens for property ExceptFor
        /// </summary>
        public static Lens<ExceptTerms, Lst<ExceptTerm>> exceptFor => Lenses.exceptFor;

        /// <summary>
        /// Lens for property ExceptBefore
        /// </summary>
        public static Lens<ExceptTerms, Lst<ExceptTerm>> exceptBefore => Lenses.exceptBefore;

        /// <summary>
        /// Lens for property ExceptAfter
        /// </summary>
        public static Lens<ExceptTerms, Lst<ExceptTerm>> exceptAfter => Lenses.exceptAfter;

        /// <summary>
        /// The per-field hashes are passed in field order and are independent of GetHashCode. A
        /// null value throws on the first field access.
        /// </summary>
        public static int GetChecksumHash(ExceptTerms value) => ChecksumHashHelper.Calculate(
            (ChecksumHashHelper.HashCalculator<Lst<ExceptTerm>>.Hash, value.ExceptFor),
            (ChecksumHashHelper.HashCalculator<Lst<ExceptTerm>>.Hash, value.ExceptBefore),
            (ChecksumHashHelper.HashCalculator<Lst<ExceptTerm>>.Hash, value.ExceptAfter)
        );
    }
}
