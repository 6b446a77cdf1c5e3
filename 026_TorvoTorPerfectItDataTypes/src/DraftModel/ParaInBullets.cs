/*
 * ParaInBullets is the field-less text-block subtype with tag 15. Any two non-null instances are
 * equal, compare as 0 and hash to 0. Ordering against other subtypes is decided by Tag. Match
 * invokes only the ParaInBullets handler. The operators treat null as the smallest value and
 * settle reference cases before calling Equals or CompareTo.
 */
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Represents a paragraph within a bulleted list.
    /// </summary>
    [Serializable]
    public sealed class ParaInBullets : _TextBlockTypeBase, IEquatable<ParaInBullets>, IComparable<ParaInBullets>, IComparable
    {
        /// <summary>
        /// Ctor
        /// </summary> 
        public ParaInBullets() : base() { }
        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        ParaInBullets(SerializationInfo info, StreamingContext context) : base() { }

        /// <summary>
        /// Numeric tag representing this subtype.  Useful for
        /// comparing types
        /// </summary>
        public override int Tag =>
            15;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            ParaInBullets(this);

        /// <summary>
        /// Ctor
        /// </summary> 
        public static ParaInBullets New() =>
            new ParaInBullets();

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Deconstruct()
        {
        }

        /// <summary>
        /// Add serialization data to the object
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Both-null or the same reference gives true. A null x against a non-null y gives false,
        /// not an exception.
        /// </summary>
        public static bool operator ==(ParaInBullets x, ParaInBullets y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(ParaInBullets x, ParaInBullets y) =>
            !(x == y);

        /// <summary>
        /// False for any two non-null instances, which tie at 0. True only for a non-null x against
        /// a null y.
        /// </summary>
        public static bool operator >(ParaInBullets x, ParaInBullets y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null is less than any instance. Two non-null instances are never less than each other.
        /// </summary>
        public static bool operator <(ParaInBullets x, ParaInBullets y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// False only when exactly one side is null and that side is x.
        /// </summary>
        public static bool operator >=(ParaInBullets x, ParaInBullets y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// A null x is always &lt;=. A non-null x fails only against a null y.
        /// </summary>
        public static bool operator <=(ParaInBullets x, ParaInBullets y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// No fields, so equality is only a null check.
        /// </summary>
        public bool Equals(ParaInBullets other) =>
            !isnull(other);

        public override bool Equals(object obj) =>
            obj is ParaInBullets tobj && Equals(tobj);

        /// <summary>
        /// Other subtypes are never equal, because the type test rejects them first.
        /// </summary>
        public override bool Equals(TextBlockType obj) =>
            obj is ParaInBullets tobj && Equals(tobj);

        /// <summary>
        /// A non-ParaInBullets argument, or null, makes this instance compare as greater.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is ParaInBullets tobj ? CompareTo(tobj) : 1;

        /// <summary>
        /// Between subtypes the Tag decides. Against ParaInNumberedList (tag 14) this gives
        /// 15.CompareTo(14) = 1, so bullets paragraphs sort after numbered-list paragraphs.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is ParaInBullets tobj
                ? CompareTo(tobj)
                : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Null gives 1. Every other ParaInBullets ties at 0.
        /// </summary>
        public int CompareTo(ParaInBullets other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// A constant hash is consistent, since every non-null instance is equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            "UNREADABLE_TEXT";

        /// <summary>
        /// Returns a fresh instance, because there is nothing to replace.
        /// </summary>
        public ParaInBullets With() =>
            new ParaInBullets();
    };
}
