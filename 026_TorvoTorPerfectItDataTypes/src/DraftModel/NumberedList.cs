/*
 * NumberedList is the field-less text-block subtype with tag 5. It has no data, so its equality,
 * ordering and hashing reduce to null checks and constants. Comparison with other subtypes goes by
 * Tag. Match dispatches only to the NumberedList handler. The operators resolve reference and null
 * cases first, then delegate to Equals and CompareTo.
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
    /// Represents a numbered list paragraph.
    /// </summary>
    [Serializable]
    public sealed class NumberedList : _TextBlockTypeBase, IEquatable<NumberedList>, IComparable<NumberedList>, IComparable
    {
        /// <summary>
        /// Ctor
        /// </summary> 
        public NumberedList() : base() { }
        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        NumberedList(SerializationInfo info, StreamingContext context) : base() { }

        /// <summary>
        /// Numeric tag representing this subtype.  Useful for
        /// comparing types
        /// </summary>
        public override int Tag =>
            5;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            NumberedList(this);

        /// <summary>
        /// Ctor
        /// </summary> 
        public static NumberedList New() =>
            new NumberedList();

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
        /// Gives true for the same reference or two nulls. A null x with a non-null y is false
        /// through the ?? fallback.
        /// </summary>
        public static bool operator ==(NumberedList x, NumberedList y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(NumberedList x, NumberedList y) =>
            !(x == y);

        /// <summary>
        /// Two distinct non-null lists compare as 0, so this is true only for a non-null x and a
        /// null y.
        /// </summary>
        public static bool operator >(NumberedList x, NumberedList y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// True for null &lt; instance. For two non-null instances it is false, since CompareTo
        /// returns 0.
        /// </summary>
        public static bool operator <(NumberedList x, NumberedList y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// Gives false only when x is null and y is not, or when y is null and x is not.
        /// </summary>
        public static bool operator >=(NumberedList x, NumberedList y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// Null on the left is always &lt;=. A non-null x is &lt;= anything but null.
        /// </summary>
        public static bool operator <=(NumberedList x, NumberedList y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Equality is just a non-null check, because there is no field to compare.
        /// </summary>
        public bool Equals(NumberedList other) =>
            !isnull(other);

        public override bool Equals(object obj) =>
            obj is NumberedList tobj && Equals(tobj);

        /// <summary>
        /// A different subtype fails the type test and is never equal, even if it is also
        /// field-less.
        /// </summary>
        public override bool Equals(TextBlockType obj) =>
            obj is NumberedList tobj && Equals(tobj);

        /// <summary>
        /// Non-NumberedList arguments, null included, make this instance compare as greater.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is NumberedList tobj ? CompareTo(tobj) : 1;

        /// <summary>
        /// Across subtypes the Tag decides the order. Against ParaInBullets (tag 15) this gives
        /// 5.CompareTo(15) = -1, and against NormalParagraph (tag 2) it gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is NumberedList tobj
                ? CompareTo(tobj)
                : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Null sorts below (1); any other NumberedList ties (0).
        /// </summary>
        public int CompareTo(NumberedList other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// Every instance is equal, so one constant hash is consistent.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            "UNREADABLE_TEXT";

        /// <summary>
        /// Nothing to change, so With returns a new, equal instance.
        /// </summary>
        public NumberedList With() =>
            new NumberedList();
    };    
}
