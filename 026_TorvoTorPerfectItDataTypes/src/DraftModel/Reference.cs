/*
 * Models a text block kind that carries no data and is one of the cases that Match enumerates.
 * With no fields, every non-null Reference equals every other one, hashes to 0 and compares as 0.
 * Ordering therefore only matters against other kinds, where Tag decides, and against null, which
 * sorts first. Serialization, Deconstruct and With have nothing to carry, so they stay empty or
 * build a fresh instance.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class Reference : _TextBlockTypeBase, IEquatable<Reference>, IComparable<Reference>, IComparable
    {
        // default constructor
        public Reference() { }

        #region De-Serialization

        // used by serializer when deserializing
        private Reference(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion 

        #region Tag

        /// <summary>
        /// Orders this kind among the others in CompareTo(TextBlockType). Against SplitParagraph's
        /// tag 3, 9.CompareTo(3) is positive, so a Reference sorts after it.
        /// </summary>
        public override int Tag => 9;

        #endregion

        #region  Match
        
        /// <summary>
        /// Calls only the Reference delegate, passing this instance. The other twenty handlers are
        /// ignored, but callers must still supply them because none of the parameters is optional.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            Reference(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new Reference
          * </summary>
          */
        public static Reference New() =>
            new Reference();

        #endregion

        #region Deconstruct

        public void Deconstruct() { }

        #endregion

        #region Serialization

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Comparison logic

        public static bool operator ==(Reference x, Reference y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(Reference x, Reference y) =>
            !(x == y);

        public static bool operator >(Reference x, Reference y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts before any instance. With x null and y set, this is true. With both null,
        /// ReferenceEquals matches and the result is false. With x set and y null, the call reaches
        /// CompareTo, which returns 1, so the result is false.
        /// </summary>
        public static bool operator <(Reference x, Reference y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(Reference x, Reference y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Reference x, Reference y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(Reference other) =>
            isnull(other) ? false : true;

        public override bool Equals(object obj) =>
            (obj is Reference x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is Reference x) && Equals(x);

        /// <summary>
        /// Any argument that is not a Reference yields 1, and that includes null.
        /// </summary>
        public override int CompareTo(object obj) =>
            (obj is Reference x) ? CompareTo(x) : 1;

        public override int CompareTo(TextBlockType obj) =>
            obj is Reference x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Reference other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// The constant 0 agrees with Equals, which treats all non-null instances as equal.
        /// </summary>
        public override int GetHashCode() =>
            0; // constant

        #endregion

        public override string ToString() => 
            "Reference()";

        #region With

        public Reference With() =>
            new Reference();

        #endregion
    }
}
