/*
 * Models a text block kind with tag 3 that carries no data and is one of the cases Match
 * dispatches over. Equality, hashing and ordering among SplitParagraph instances are trivial
 * because there is no state: any two non-null instances are equal and compare as 0. Against other
 * block kinds the order comes from Tag, and null sorts before any instance. The serialization pair
 * writes and reads nothing.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class SplitParagraph : _TextBlockTypeBase, IEquatable<SplitParagraph>, IComparable<SplitParagraph>, IComparable
    {
        // default constructor
        public SplitParagraph() { }

        #region De-Serialization

        // used by serializer when deserializing
        private SplitParagraph(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion 

        #region Tag

        /// <summary>
        /// With tag 3, this kind sorts before Reference (9) and TableOfContents (7) when mixed
        /// block kinds are ordered through CompareTo(TextBlockType).
        /// </summary>
        public override int Tag => 3;

        #endregion

        #region  Match
        
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            SplitParagraph(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new SplitParagraph
          * </summary>
          */
        public static SplitParagraph New() =>
            new SplitParagraph();

        #endregion

        #region Deconstruct

        /// <summary>
        /// Takes no out parameters because the type has no fields to hand back.
        /// </summary>
        public void Deconstruct() { }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes no entries, and the private deserializing constructor reads none, so the two stay
        /// in step.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Comparison logic

        /// <summary>
        /// Identical references are equal, and that includes two nulls. Otherwise a null left side
        /// is unequal, and a non-null one defers to Equals, which is true for any non-null right
        /// side.
        /// </summary>
        public static bool operator ==(SplitParagraph x, SplitParagraph y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(SplitParagraph x, SplitParagraph y) =>
            !(x == y);

        public static bool operator >(SplitParagraph x, SplitParagraph y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(SplitParagraph x, SplitParagraph y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(SplitParagraph x, SplitParagraph y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(SplitParagraph x, SplitParagraph y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(SplitParagraph other) =>
            isnull(other) ? false : true;

        public override bool Equals(object obj) =>
            (obj is SplitParagraph x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is SplitParagraph x) && Equals(x);

        public override int CompareTo(object obj) =>
            (obj is SplitParagraph x) ? CompareTo(x) : 1;

        /// <summary>
        /// Between kinds, the result is int.CompareTo on the tags. For example, against a Table
        /// (tag 19), 3.CompareTo(19) is negative. A null argument gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is SplitParagraph x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(SplitParagraph other) =>
            isnull(other) ? 1 : 0;

        public override int GetHashCode() =>
            0; // constant

        #endregion

        public override string ToString() => 
            "SplitParagraph()";

        #region With

        /// <summary>
        /// Returns a new instance rather than this one. With no fields, there is nothing to
        /// replace.
        /// </summary>
        public SplitParagraph With() =>
            new SplitParagraph();

        #endregion
    }
}
