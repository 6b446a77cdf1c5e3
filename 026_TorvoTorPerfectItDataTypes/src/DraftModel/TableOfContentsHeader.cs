/*
 * Models the TableOfContentsHeader block kind, tag 11, which carries no data. Because there are no
 * fields, any two non-null instances are equal, compare as 0 and hash to 0, so only comparisons
 * with null and with other kinds have distinct outcomes. Against other kinds, Tag decides the
 * order, and null sorts before any instance. The serialization hooks, Deconstruct and With are
 * empty or trivial.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class TableOfContentsHeader : _TextBlockTypeBase, IEquatable<TableOfContentsHeader>, IComparable<TableOfContentsHeader>, IComparable
    {
        // default constructor
        public TableOfContentsHeader() { }

        #region De-Serialization

        // used by serializer when deserializing
        private TableOfContentsHeader(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion 

        #region Tag

        /// <summary>
        /// With tag 11, this kind sorts after TableOfAcronymsHeader (10) and before Table (19),
        /// because 11.CompareTo(19) is negative.
        /// </summary>
        public override int Tag => 11;

        #endregion

        #region  Match
        
        /// <summary>
        /// Returns whatever the TableOfContentsHeader handler produces for this instance. The other
        /// handlers are never called.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            TableOfContentsHeader(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new TableOfContentsHeader
          * </summary>
          */
        public static TableOfContentsHeader New() =>
            new TableOfContentsHeader();

        #endregion

        #region Deconstruct

        /// <summary>
        /// Has no out parameters, matching the empty field set.
        /// </summary>
        public void Deconstruct() { }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes no values, so the private deserializing constructor has nothing to restore.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Comparison logic

        public static bool operator ==(TableOfContentsHeader x, TableOfContentsHeader y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(TableOfContentsHeader x, TableOfContentsHeader y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. A non-null x with a null y is greater because CompareTo
        /// returns 1, and two distinct non-null instances are not greater, since they compare as 0.
        /// </summary>
        public static bool operator >(TableOfContentsHeader x, TableOfContentsHeader y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(TableOfContentsHeader x, TableOfContentsHeader y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(TableOfContentsHeader x, TableOfContentsHeader y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        /// <summary>
        /// Two nulls or the same reference give true, and a null x with a non-null y gives true.
        /// For a non-null x, CompareTo decides, so any two instances give true.
        /// </summary>
        public static bool operator <=(TableOfContentsHeader x, TableOfContentsHeader y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(TableOfContentsHeader other) =>
            isnull(other) ? false : true;

        public override bool Equals(object obj) =>
            (obj is TableOfContentsHeader x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is TableOfContentsHeader x) && Equals(x);

        /// <summary>
        /// Returns 1 for anything that is not a TableOfContentsHeader, null included.
        /// </summary>
        public override int CompareTo(object obj) =>
            (obj is TableOfContentsHeader x) ? CompareTo(x) : 1;

        public override int CompareTo(TextBlockType obj) =>
            obj is TableOfContentsHeader x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// The isnull check makes a non-null instance sort after null. Any two instances compare as
        /// 0.
        /// </summary>
        public int CompareTo(TableOfContentsHeader other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// The constant hash matches Equals, which treats every non-null instance as equal.
        /// </summary>
        public override int GetHashCode() =>
            0; // constant

        #endregion

        public override string ToString() => 
            "TableOfContentsHeader()";

        #region With

        /// <summary>
        /// Creates a fresh instance because there are no fields to carry over.
        /// </summary>
        public TableOfContentsHeader With() =>
            new TableOfContentsHeader();

        #endregion
    }
}
