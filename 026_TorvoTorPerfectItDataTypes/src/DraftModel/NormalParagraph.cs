/*
 * Defines two field-less types: NullTextMarker, an IMarker that carries no data, and
 * NormalParagraph, the text-block subtype with tag 2. NormalParagraph has no state, so any two
 * non-null instances are equal, compare as 0 and share hash 0. Ordering against other text-block
 * subtypes falls back to comparing Tag numbers. Match calls only the NormalParagraph handler with
 * this instance and ignores the other twenty. The comparison operators handle nulls by reference
 * checks before they delegate to Equals and CompareTo.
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
    /// Class that represents a 'null' punctuation type.
    /// </summary>
    public class NullTextMarker : IMarker
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public NullTextMarker() 
        {              
        }

        /// <summary>
        /// Ctor
        /// </summary> 
        public static NullTextMarker New() =>
            new NullTextMarker();                
    }

    /// <summary>
    /// Represents a normal paragraph.  Used for those that are a similar
    /// style or size to the body paragraphs (ie, not a header or footer).
    /// </summary>
    [Serializable]
    public sealed class NormalParagraph : _TextBlockTypeBase, IEquatable<NormalParagraph>, IComparable<NormalParagraph>, IComparable
    {
        /// <summary>
        /// Ctor
        /// </summary> 
        public NormalParagraph() : base() { }
        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        NormalParagraph(SerializationInfo info, StreamingContext context) : base() { }

        /// <summary>
        /// Numeric tag representing this subtype.  Useful for
        /// comparing types
        /// </summary>
        public override int Tag =>
            2;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            NormalParagraph(this);

        /// <summary>
        /// Ctor
        /// </summary> 
        public static NormalParagraph New() =>
            new NormalParagraph();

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
        /// The reference check makes null == null true. A null left side with a non-null right side
        /// reaches the ?? fallback and gives false instead of throwing.
        /// </summary>
        public static bool operator ==(NormalParagraph x, NormalParagraph y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(NormalParagraph x, NormalParagraph y) =>
            !(x == y);

        /// <summary>
        /// A null left operand is never greater. Two distinct non-null instances compare as 0, so
        /// this is true only when y is null, where CompareTo returns 1.
        /// </summary>
        public static bool operator >(NormalParagraph x, NormalParagraph y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any instance, so null &lt; instance is true. Two distinct non-null
        /// instances compare as 0, so for them this is always false.
        /// </summary>
        public static bool operator <(NormalParagraph x, NormalParagraph y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        /// <summary>
        /// True for the same reference. Otherwise a null left side is false, and a non-null left
        /// side is true, because CompareTo never returns a negative value here.
        /// </summary>
        public static bool operator >=(NormalParagraph x, NormalParagraph y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// True when x is null, whatever y is. For a non-null x it is true unless y is null, where
        /// CompareTo returns 1.
        /// </summary>
        public static bool operator <=(NormalParagraph x, NormalParagraph y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// With no fields, equality reduces to a null check: every non-null NormalParagraph equals
        /// every other.
        /// </summary>
        public bool Equals(NormalParagraph other) =>
            !isnull(other);

        public override bool Equals(object obj) =>
            obj is NormalParagraph tobj && Equals(tobj);

        /// <summary>
        /// Any other text-block subtype is unequal, because the type test fails before Equals is
        /// reached.
        /// </summary>
        public override bool Equals(TextBlockType obj) =>
            obj is NormalParagraph tobj && Equals(tobj);

        /// <summary>
        /// Any non-NormalParagraph object, null included, makes this instance compare as greater
        /// (1).
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is NormalParagraph tobj ? CompareTo(tobj) : 1;

        /// <summary>
        /// Across subtypes the order follows Tag. Against a NumberedList (tag 5) this gives
        /// 2.CompareTo(5) = -1, so normal paragraphs sort first. A null argument gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is NormalParagraph tobj
                ? CompareTo(tobj)
                : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Gives 1 for null and 0 otherwise, which agrees with Equals.
        /// </summary>
        public int CompareTo(NormalParagraph other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// A constant hash stays consistent with Equals, because all non-null instances are equal.
        /// </summary>
        public override int GetHashCode() =>
            0;

        public override string ToString() =>
            "UNREADABLE_TEXT";

        /// <summary>
        /// There are no fields to replace, so With just returns a fresh instance.
        /// </summary>
        public NormalParagraph With() =>
            new NormalParagraph();
    };    
}
