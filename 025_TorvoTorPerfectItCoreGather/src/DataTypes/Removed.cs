using System;
using System.Linq;
using System.Text;
using TorvoTor.PerfectIt.DataTypes.Sections;
using LanguageExt;
using LanguageExt.ClassInstances;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.Core.Gather.DataTypes
{
    /// <summary>
    /// A record describing removed paragraphs. The following properties are available:
    /// <para>Indices: Seq{ParagraphKey}</para>
    /// </summary>
    [Serializable]
    public sealed class Removed : _ModificationStatusBase, IEquatable<Removed>, IComparable<Removed>, IComparable
    {
        /// <summary>
        /// Keys of the removed paragraphs
        /// </summary>
        public readonly Seq<PerfectIt.DataTypes.Sections.ParagraphKey> Indices;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="Indices">Keys of the removed paragraphs</param>
        public Removed(Seq<PerfectIt.DataTypes.Sections.ParagraphKey> Indices)
        {
            // The sequence is stored as given, with no sorting, so two records holding the same
            // keys in a different order are neither equal nor ordered as equal.
            this.Indices = Indices;
        }
        public void Deconstruct(out Seq<PerfectIt.DataTypes.Sections.ParagraphKey> Indices) => Indices = this.Indices;

        /// <summary>
        /// Serialisation constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        private Removed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) =>
            Indices = (Seq<PerfectIt.DataTypes.Sections.ParagraphKey>)info.GetValue("Indices", typeof(Seq<PerfectIt.DataTypes.Sections.ParagraphKey>));
        /// <summary>
        /// Case tag
        /// </summary>
        public override int Tag => 4;
        /// <summary>
        /// Pattern match
        /// </summary>
        /// <typeparam name="RETURN"></typeparam>
        /// <param name="None"></param>
        /// <param name="TextOnly"></param>
        /// <param name="Added"></param>
        /// <param name="Removed"></param>
        /// <param name="Complex"></param>
        public override RETURN Match<RETURN>(Func<None, RETURN> None, Func<TextOnly, RETURN> TextOnly, Func<Added, RETURN> Added, Func<DataTypes.Removed, RETURN> Removed, Func<Complex, RETURN> Complex) =>
            Removed(this);
        /// <summary>
        /// Construct a Removed
        /// </summary>
        /// <param name="Indices"></param>
        public static Removed New(Seq<PerfectIt.DataTypes.Sections.ParagraphKey> Indices) =>
            new Removed(Indices);
        /// <summary>
        /// Serialisation
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) =>
            info.AddValue("Indices", Indices);
	    /// <summary>
        /// Equality/overriding
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator ==(Removed x, Removed y)
        {
            // This also covers both sides being null. Past this point a null x gives false through
            // the null-conditional, so Equals is never called on a null receiver.
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            return x?.Equals(y) ?? false;
        }
        /// <summary>
        /// Non-equality/overriding
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator !=(Removed x, Removed y) =>
            !(x == y);
        /// <summary>
        /// Overriding of greater than operator
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator >(Removed x, Removed y)
        {
            if (ReferenceEquals(x, y))
            {
                return false;
            }
            // A null left side is never greater than anything. Reaching here means the two are not
            // both null.
            if (x is null)
            {
                return false;
            }
            return x.CompareTo(y) > 0;
        }
        /// <summary>
        /// Overriding of less than operator
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator <(Removed x, Removed y)
        {
            if (ReferenceEquals(x, y))
            {
                return false;
            }
            // Null sorts below every non-null value, matching CompareTo returning 1 for a null
            // argument. Two nulls were already handled by the reference check above.
            if (x is null)
            {
                if (!(y is null))
                {
                    return true;
                }
                return false;
            }
            return x.CompareTo(y) < 0;
        }
        /// <summary>
        /// Overriding of greater than or equal operator
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator >=(Removed x, Removed y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            // With a null left side and a non-null right side this returns false, because null
            // sorts below every value.
            if (!(x is null))
            {
                return x.CompareTo(y) >= 0;
            }
            return false;
        }
        /// <summary>
        /// Overriding of less than or equal operator
        /// </summary>
        /// <param name="x">Left operand</param>
        /// <param name="y">Right operand</param>
        public static bool operator <=(Removed x, Removed y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }
            // A null left side is below or equal only when the right side is non-null. Two nulls
            // returned true through the reference check.
            if (x is null)
            {
                if (!(y is null))
                {
                    return true;
                }
                return false;
            }
            return x.CompareTo(y) <= 0;
        }
        /// <summary>
        /// Equality
        /// </summary>
        /// <param name="other">Object to compare against</param>
        public bool Equals(Removed other) =>
            !isnull(other) && default(EqDefault<Seq<PerfectIt.DataTypes.Sections.ParagraphKey>>).Equals(Indices, other.Indices);
        /// <summary>
        /// Equality
        /// </summary>
        /// <param name="obj">Object to compare against</param>
        public override bool Equals(object obj) =>
            obj is Removed x ? Equals(x) : false;
        /// <summary>
        /// Equality
        /// </summary>
        /// <param name="obj">Object to compare against</param>
        public override bool Equals(ModificationStatus obj) =>
            (object)obj is Removed x ? Equals(x) : false;
        /// <summary>
        /// Comparison
        /// </summary>
        /// <param name="obj">Object to compare against</param>
        public override int CompareTo(object obj) =>
            obj is Removed x ? CompareTo(x) : 1;
        /// <summary>
        /// Comparison
        /// </summary>
        /// <param name="obj">Object to compare against</param>
        public override int CompareTo(ModificationStatus obj) =>
            (object)obj is Removed x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);
        /// <summary>
        /// Comparison
        /// </summary>
        /// <param name="other">Object to compare against</param>
        public int CompareTo(Removed other)
        {
            if (isnull(other))
            {
                // A null other sorts first, so any Removed compares greater than null.
                return 1;
            }
            int x = 0;
            // Records of this case are ordered by their key sequences alone, using the default
            // ordering of Seq. Records of other cases are ordered by Tag in
            // CompareTo(ModificationStatus) before this method is reached.
            x = default(OrdDefault<Seq<PerfectIt.DataTypes.Sections.ParagraphKey>>).Compare(Indices, other.Indices);
            if (x != 0)
            {
                return x;
            }
            return 0;
        }
        /// <summary>
        /// Hash code
        /// </summary>
        public override int GetHashCode()
        {
             unchecked 
			 {
				 // FNV-style mix of a single field: start from the offset basis, XOR in the hash
				 // of Indices, then multiply by the prime. The unchecked block lets the multiply
				 // wrap on overflow instead of throwing.
				 int x = FnvConstants.OffsetBasis;x = (x ^ default(HashableDefault<Seq<PerfectIt.DataTypes.Sections.ParagraphKey>>).GetHashCode(Indices)) * FnvConstants.Prime;
				 return x;  
			 }
        }
        /// <summary>
        /// To string override
        /// </summary>
        public override string ToString()
        {
            // A null Indices is shown as "Indices: null" instead of formatting an empty value.
            var builder = new StringBuilder($"Removed(");builder.Append(isnull(Indices) ? "Indices: null" : $"Indices: {Indices}");builder.Append(')');
            return builder.ToString();
        }
        /// <summary>
        /// Copy with an optionally replaced value
        /// </summary>
        /// <param name="Indices">New keys of the removed paragraphs</param>
        public Removed With(Seq<PerfectIt.DataTypes.Sections.ParagraphKey>? Indices = default) =>
            new Removed(Indices.HasValue ? Indices.Value : this.Indices);
        /// <summary>
        /// Lens for Indices
        /// </summary>
        public static Lens<Removed, Seq<PerfectIt.DataTypes.Sections.ParagraphKey>> indices { get; } = Lens<Removed, Seq<PerfectIt.DataTypes.Sections.ParagraphKey>>.New(x => x.Indices, x => y => y.With(Indices: x));
    }
}
