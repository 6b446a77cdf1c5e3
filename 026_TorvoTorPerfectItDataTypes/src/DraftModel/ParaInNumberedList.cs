/*
 * ParaInNumberedList is the field-less text-block subtype with tag 14. Without state, its equality
 * and ordering reduce to null checks, and all instances hash to 0. Comparisons with other subtypes
 * fall back to their Tag values. Match passes this instance only to the ParaInNumberedList
 * handler. Null operands are handled by the operators before Equals or CompareTo is reached.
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
    /// Represents a paragraph within a numbered list.
    /// </summary>
    [Serializable]
    public sealed class ParaInNumberedList : _TextBlockTypeBase, IEquatable<ParaInNumberedList>, IComparable<ParaInNumberedList>, IComparable
    {
        /// <summary>
        /// Ctor
        /// </summary> 
        public ParaInNumberedList() : base() { }
        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        ParaInNumberedList(SerializationInfo info, StreamingContext context) : base() { }

        /// <summary>
        /// Numeric tag representing this subtype.  Useful for
        /// comparing types
        /// </summary>
        public override int Tag =>
            14;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            ParaInNumberedList(this);

        /// <summary>
        /// Ctor
        /// </summary> 
        public static ParaInNumberedList New() =>
            new ParaInNumberedList();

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
        /// The same reference or two nulls are equal. A null x with a non-null y gives false
        /// through the ?? fallback.
        /// </summary>
        public static bool operator ==(ParaInNumberedList x, ParaInNumberedList y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(ParaInNumberedList x, ParaInNumberedList y) =>
            !(x == y);

        /// <summary>
        /// True only when x is non-null and y is null, because two non-null instances compare as 0.
        /// </summary>
        public static bool operator >(ParaInNumberedList x, ParaInNumberedList y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null &lt; instance is true. Between two non-null instances it is always false.
        /// </summary>
        public static bool operator <(ParaInNumberedList x, ParaInNumberedList y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// A null x against a non-null y is false. Every other case is true.
        /// </summary>
        public static bool operator >=(ParaInNumberedList x, ParaInNumberedList y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// A null x is &lt;= anything. A non-null x is &lt;= anything but null.
        /// </summary>
        public static bool operator <=(ParaInNumberedList x, ParaInNumberedList y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Equality is just "other is not null", since there is no data.
        /// </summary>
        public bool Equals(ParaInNumberedList other) =>
            !isnull(other);

        public override bool Equals(object obj) =>
            obj is ParaInNumberedList tobj && Equals(tobj);

        /// <summary>
        /// Rejects every other subtype through the type test, regardless of Tag.
        /// </summary>
        public override bool Equals(TextBlockType obj) =>
            obj is ParaInNumberedList tobj && Equals(tobj);

        /// <summary>
        /// Any non-ParaInNumberedList argument, including null, gives 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is ParaInNumberedList tobj ? CompareTo(tobj) : 1;

        /// <summary>
        /// Across subtypes Tag decides. Against NumberedList (tag 5), 14.CompareTo(5) = 1. Against
        /// ParaInBullets (tag 15) the result is -1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is ParaInNumberedList tobj
                ? CompareTo(tobj)
                : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Null gives 1. Any other instance ties at 0, matching Equals.
        /// </summary>
        public int CompareTo(ParaInNumberedList other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// All instances are equal, so a single constant hash keeps hashing consistent.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            "UNREADABLE_TEXT";

        /// <summary>
        /// With takes no arguments and returns a new, equal instance.
        /// </summary>
        public ParaInNumberedList With() =>
            new ParaInNumberedList();
    };    
}
