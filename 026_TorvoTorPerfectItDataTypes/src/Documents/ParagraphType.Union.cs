/*
 * Defines the abstract base for a closed set of paragraph kinds that serializes through a
 * discriminated-union JSON converter. Concrete cases must supply Tag, both CompareTo overloads and
 * typed Equals, and the base builds object equality and every comparison operator on top of them,
 * so operators behave consistently across cases. The operators settle reference identity and null
 * before calling into a case, so a case's own methods are reached only with a non-null left
 * operand.
 */
using System;
using TorvoTor.DataTypes.Json;
using Newtonsoft.Json;

namespace TorvoTor.PerfectIt.DataTypes.Documents
{
    /// <summary>
    /// A closed set of paragraph kinds, with one sealed subclass per case. Each case reports a
    /// Tag, and paragraphs of different cases are ordered by Tag; ParagraphTypeCon builds the cases.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(JsonDiscriminatedUnionConverter<ParagraphType>))]
    public abstract class ParagraphType : IEquatable<ParagraphType>, IComparable<ParagraphType>, IComparable
    {
        public abstract ParagraphType Blank();
        public abstract ParagraphType NormalParagraph();
        public abstract ParagraphType SplitParagraph();
        public abstract ParagraphType Bullet();
        public abstract ParagraphType NumberedList();
        public abstract ParagraphType FigureHeader();
        public abstract ParagraphType TableOfContents();
        public abstract ParagraphType ConfirmedParagraph();
        public abstract ParagraphType Reference();
        public abstract ParagraphType TableOfAcronymsHeader();
        public abstract ParagraphType TableOfContentsHeader();
        public abstract ParagraphType EquationOrAddress();
        public abstract ParagraphType Figure();
        public abstract ParagraphType ParaInNumberedList();
        public abstract ParagraphType ParaInBullets();
        public abstract ParagraphType AlignerInserted();
        public abstract ParagraphType Unknown();
        public abstract ParagraphType Header(HeaderType type);
        public abstract ParagraphType Table(ParagraphTypes.TableCellType type);
        public abstract ParagraphType Other(LegacyExpectedType legacyType);

        /// <summary>
        /// The case's discriminator, which the summary above says orders paragraphs of different
        /// cases.
        /// </summary>
        public abstract int Tag { get; }
        public abstract int CompareTo(object obj);
        public abstract int CompareTo(ParagraphType other);
        public abstract bool Equals(ParagraphType other);

        protected ParagraphType()
        {
        }

        /// <summary>
        /// Any non-ParagraphType object, including null, compares unequal here without reaching the
        /// case's typed Equals.
        /// </summary>
        public override bool Equals(object obj) => obj is ParagraphType y && Equals(y);
        /// <summary>
        /// Always throws, so a ParagraphType cannot serve as a key in a hash-based dictionary or
        /// set, or be hashed by any code that calls GetHashCode.
        /// </summary>
        public override int GetHashCode() => throw new NotSupportedException();

        /// <summary>
        /// Two null operands are equal through ReferenceEquals; a null left operand with a non-null
        /// right yields false without a call, and a non-null left defers to the case's Equals,
        /// which then also handles a null right.
        /// </summary>
        public static bool operator ==(ParagraphType x, ParagraphType y) => ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));
        public static bool operator !=(ParagraphType x, ParagraphType y) => !(x == y);
        /// <summary>
        /// A null left operand is never greater than anything, and identical references are never
        /// greater than themselves.
        /// </summary>
        public static bool operator >(ParagraphType x, ParagraphType y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        /// <summary>
        /// A null left operand is less than any non-null right operand, while a non-null left
        /// operand is never less than null: with x set and y null, y != null fails and the result
        /// is false.
        /// </summary>
        public static bool operator <(ParagraphType x, ParagraphType y) => !ReferenceEquals(x, y) && (x is null || y != null && x.CompareTo(y) < 0);
        public static bool operator >=(ParagraphType x, ParagraphType y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        /// <summary>
        /// A null left operand is less than or equal to everything, including another null.
        /// </summary>
        public static bool operator <=(ParagraphType x, ParagraphType y) => ReferenceEquals(x, y) || (x is null || y != null && x.CompareTo(y) <= 0);
    }
}
