/*
 * Defines union-style classification types for document elements: an abstract HeaderType base
 * whose equality and ordering operators sit on abstract Equals and CompareTo, and three paragraph
 * cases, NormalParagraph, NumberedList and FigureHeader, that derive from _ParagraphTypeBase. None
 * of the three cases holds any fields. Each identifies itself only by an integer Tag (2, 5 and 6).
 * Two instances of the same case are always equal and compare as 0, while instances of different
 * cases are ordered by Tag. In every operator and CompareTo shown, null ranks below any instance.
 * JSON conversion of HeaderType goes through JsonDiscriminatedUnionConverter.
 */
using TorvoTor.DataTypes.Json;
using LanguageExt;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// Document header classifications.
    /// </summary>
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<HeaderType>))]
    [Serializable]
    public abstract class HeaderType : IEquatable<HeaderType>, IComparable<HeaderType>, IComparable
    {
        /// <summary>
        /// Each concrete case must supply these two members, and both return a HeaderType; only
        /// NormalHeader takes an input, a HeaderLevel.
        /// </summary>
        public abstract HeaderType NormalHeader(HeaderLevel level);
        public abstract HeaderType ReferenceHeader();

        /// <summary>
        /// Integer that identifies the case; comparisons between different cases are decided by
        /// this value.
        /// </summary>
        public abstract int Tag { get; }

        protected HeaderType()
        {

        }

        public abstract int CompareTo(object obj);

        public abstract int CompareTo(HeaderType other);

        public abstract bool Equals(HeaderType other);

        /// <summary>
        /// A null argument or one that is not a HeaderType gives false without reaching the
        /// abstract Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is HeaderType o) && Equals(o);
        }

        /// <summary>
        /// A case that does not override this throws NotSupportedException when hashed, for example
        /// as a Dictionary key or HashSet member.
        /// </summary>
        public override int GetHashCode()
        {
            throw new NotSupportedException();
        }

        public static bool operator ==(HeaderType x, HeaderType y)
        {
            // ReferenceEquals covers both-null and same-instance; a null x then yields false
            // through the null-conditional, and a non-null x defers to Equals(HeaderType).
            return ReferenceEquals(x, y) || x?.Equals(y) == true;
        }

        public static bool operator !=(HeaderType x, HeaderType y)
        {
            return !(x == y);
        }

        public static bool operator >(HeaderType x, HeaderType y)
        {
            // Null counts as the smallest value: a null x is never greater, and an instance is
            // never greater than itself; otherwise the sign of CompareTo decides.
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(HeaderType x, HeaderType y)
        {
            // A null x is less than any non-null y, while two nulls or one instance are not less;
            // CompareTo is reached only when x is non-null.
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(HeaderType x, HeaderType y)
        {
            // True for two nulls or one instance, false for a null x against a non-null y, and
            // otherwise decided by CompareTo.
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(HeaderType x, HeaderType y)
        {
            // Mirrors the < operator with equality included, so a null x is less than or equal to
            // anything and CompareTo runs only for a non-null x.
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }
    }

    /// <summary>
    /// Case with no fields: every instance is interchangeable with every other, so equality,
    /// hashing and same-case comparison ignore the instance and only Tag separates it from the
    /// other cases.
    /// </summary>
    [Serializable]
    public sealed class NormalParagraph : _ParagraphTypeBase, IEquatable<NormalParagraph>, IComparable<NormalParagraph>, IComparable
    {
        public NormalParagraph()
        {

        }

        /// <summary>
        /// Serialization constructor that reads nothing, paired with GetObjectData, which writes
        /// nothing, since there is no state to carry.
        /// </summary>
        private NormalParagraph(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Tag 2 puts normal paragraphs before NumberedList (5) and FigureHeader (6) when cases are
        /// compared.
        /// </summary>
        public override int Tag => 2;

        public static NormalParagraph New()
        {
            return new NormalParagraph();
        }

        /// <summary>
        /// Deconstructs into zero values because the case has no fields.
        /// </summary>
        public void Deconstruct()
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        public static bool operator ==(NormalParagraph x, NormalParagraph y)
        {
            // Binds to Equals(NormalParagraph), so any two non-null instances are equal.
            return ReferenceEquals(x, y) || x?.Equals(y) == true;
        }

        public static bool operator !=(NormalParagraph x, NormalParagraph y)
        {
            return !(x == y);
        }

        public static bool operator >(NormalParagraph x, NormalParagraph y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(NormalParagraph x, NormalParagraph y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(NormalParagraph x, NormalParagraph y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(NormalParagraph x, NormalParagraph y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// With no fields to compare, any non-null NormalParagraph is equal; only null is unequal.
        /// </summary>
        public bool Equals(NormalParagraph other)
        {
            if (isnull(other))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return (obj is NormalParagraph o) && Equals(o);
        }

        /// <summary>
        /// Another case, such as NumberedList, is never equal here even though it also has no
        /// fields.
        /// </summary>
        public override bool Equals(ParagraphType obj)
        {
            return (obj is NormalParagraph o) && Equals(o);
        }

        public override int CompareTo(object obj)
        {
            // The as-cast turns both null and non-ParagraphType objects into null, so comparing
            // with, say, a string returns 1 instead of throwing.
            var o = obj as ParagraphType;
            if (o is null)
            {
                return 1;
            }
            return CompareTo(o);
        }

        /// <summary>
        /// The same case goes to the typed CompareTo and gives 0. Another case compares Tags:
        /// against a NumberedList, 2.CompareTo(5) is negative, so normal paragraphs sort first.
        /// Null gives 1.
        /// </summary>
        public override int CompareTo(ParagraphType obj)
        {
            if (obj is NormalParagraph o)
            {
                return CompareTo(o);
            }
            else if (!ReferenceEquals(obj, null))
            {
                return Tag.CompareTo(obj.Tag);
            }
            return 1;
        }

        /// <summary>
        /// Returns 1 for null so that null sorts below any instance, matching the operators.
        /// </summary>
        public int CompareTo(NormalParagraph other)
        {
            if (isnull(other))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The constant 0 is consistent with Equals: since every instance is equal to every other,
        /// they must share one hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return "Normal";
        }

        /// <summary>
        /// With no fields to replace, With just returns a fresh instance from New.
        /// </summary>
        public NormalParagraph With()
        {
            return New();
        }
    }

    /// <summary>
    /// Case with no fields, like NormalParagraph, whose only distinguishing value is Tag 5.
    /// </summary>
    [Serializable]
    public sealed class NumberedList : _ParagraphTypeBase, IEquatable<NumberedList>, IComparable<NumberedList>, IComparable
    {
        public NumberedList()
        {

        }

        private NumberedList(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Tag 5 places numbered lists between NormalParagraph (2) and FigureHeader (6).
        /// </summary>
        public override int Tag => 5;

        public static NumberedList New()
        {
            return new NumberedList();
        }

        public void Deconstruct()
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        public static bool operator ==(NumberedList x, NumberedList y)
        {
            return ReferenceEquals(x, y) || x?.Equals(y) == true;
        }

        public static bool operator !=(NumberedList x, NumberedList y)
        {
            return !(x == y);
        }

        public static bool operator >(NumberedList x, NumberedList y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(NumberedList x, NumberedList y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(NumberedList x, NumberedList y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(NumberedList x, NumberedList y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Any non-null NumberedList is equal, because there is nothing to compare.
        /// </summary>
        public bool Equals(NumberedList other)
        {
            if (isnull(other))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return (obj is NumberedList o) && Equals(o);
        }

        /// <summary>
        /// Equality across cases is always false, even against another case that has no fields.
        /// </summary>
        public override bool Equals(ParagraphType obj)
        {
            return (obj is NumberedList o) && Equals(o);
        }

        public override int CompareTo(object obj)
        {
            var o = obj as ParagraphType;
            if (o is null)
            {
                return 1;
            }
            return CompareTo(o);
        }

        /// <summary>
        /// Against a FigureHeader, 5.CompareTo(6) is negative; against a NormalParagraph,
        /// 5.CompareTo(2) is positive; against null the result is 1.
        /// </summary>
        public override int CompareTo(ParagraphType obj)
        {
            if (obj is NumberedList o)
            {
                return CompareTo(o);
            }
            else if (!ReferenceEquals(obj, null))
            {
                return Tag.CompareTo(obj.Tag);
            }
            return 1;
        }

        public int CompareTo(NumberedList other)
        {
            if (isnull(other))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// All instances are equal, so they share the hash code 0.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            // Display text is "List" rather than the class name.
            return "List";
        }

        /// <summary>
        /// Returns a new instance, since there are no fields to change.
        /// </summary>
        public NumberedList With()
        {
            return New();
        }
    }

    /// <summary>
    /// Case with no fields whose only distinguishing value is Tag 6, the highest of the three
    /// cases.
    /// </summary>
    [Serializable]
    public sealed class FigureHeader : _ParagraphTypeBase, IEquatable<FigureHeader>, IComparable<FigureHeader>, IComparable
    {
        public FigureHeader()
        {

        }

        private FigureHeader(SerializationInfo info, StreamingContext context)
        {

        }

        /// <summary>
        /// Tag 6 sorts figure headers after both NormalParagraph (2) and NumberedList (5).
        /// </summary>
        public override int Tag => 6;

        public static FigureHeader New()
        {
            return new FigureHeader();
        }

        public void Deconstruct()
        {

        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {

        }

        public static bool operator ==(FigureHeader x, FigureHeader y)
        {
            return ReferenceEquals(x, y) || x?.Equals(y) == true;
        }

        public static bool operator !=(FigureHeader x, FigureHeader y)
        {
            return !(x == y);
        }

        public static bool operator >(FigureHeader x, FigureHeader y)
        {
            return !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;
        }

        public static bool operator <(FigureHeader x, FigureHeader y)
        {
            return !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);
        }

        public static bool operator >=(FigureHeader x, FigureHeader y)
        {
            return ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;
        }

        public static bool operator <=(FigureHeader x, FigureHeader y)
        {
            return ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0;
        }

        /// <summary>
        /// Any non-null FigureHeader is equal; only null is unequal.
        /// </summary>
        public bool Equals(FigureHeader other)
        {
            if (isnull(other))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return (obj is FigureHeader o) && Equals(o);
        }

        public override bool Equals(ParagraphType obj)
        {
            return (obj is FigureHeader o) && Equals(o);
        }

        public override int CompareTo(object obj)
        {
            var o = obj as ParagraphType;
            if (o is null)
            {
                return 1;
            }
            return CompareTo(o);
        }

        /// <summary>
        /// Against a NumberedList, 6.CompareTo(5) is positive, so figure headers sort last; another
        /// FigureHeader gives 0 and null gives 1.
        /// </summary>
        public override int CompareTo(ParagraphType obj)
        {
            if (obj is FigureHeader o)
            {
                return CompareTo(o);
            }
            else if (!ReferenceEquals(obj, null))
            {
                return Tag.CompareTo(obj.Tag);
            }
            return 1;
        }

        public int CompareTo(FigureHeader other)
        {
            if (isnull(other))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The hash code is constant because every instance is equal to every other.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString()
        {
            return "FigureHeader";
        }

        /// <summary>
        /// Returns a new instance from New, as there is no state to copy.
        /// </summary>
        public FigureHeader With()
        {
            return New();
        }
    }
}
