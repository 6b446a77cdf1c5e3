/*
 * Models the TableOfContents block kind, tag 7, which carries no data. With nothing to compare,
 * every non-null instance equals and compares as 0 to every other, and all instances share the
 * hash 0. Ordering against other kinds falls back on the tags through CompareTo(TextBlockType).
 * Match, serialization, Deconstruct and With each reduce to the trivial case for a fieldless type.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class TableOfContents : _TextBlockTypeBase, IEquatable<TableOfContents>, IComparable<TableOfContents>, IComparable
    {
        // default constructor
        public TableOfContents() { }

        #region De-Serialization

        // used by serializer when deserializing
        private TableOfContents(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion 

        #region Tag

        /// <summary>
        /// Tag 7 places this kind after SplitParagraph (3) and before Reference (9) in mixed-kind
        /// ordering.
        /// </summary>
        public override int Tag => 7;

        #endregion

        #region  Match
        
        /// <summary>
        /// Only the TableOfContents delegate runs, receiving this instance. The rest are required
        /// parameters but go unused here.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            TableOfContents(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new TableOfContents
          * </summary>
          */
        public static TableOfContents New() =>
            new TableOfContents();

        #endregion

        #region Deconstruct

        public void Deconstruct() { }

        #endregion

        #region Serialization

        /// <summary>
        /// Nothing is stored, because the type has no fields to save.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Comparison logic

        /// <summary>
        /// Two nulls are equal through ReferenceEquals. A null left side against a non-null right
        /// is unequal, and a non-null left side defers to Equals.
        /// </summary>
        public static bool operator ==(TableOfContents x, TableOfContents y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(TableOfContents x, TableOfContents y) =>
            !(x == y);

        public static bool operator >(TableOfContents x, TableOfContents y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        public static bool operator <(TableOfContents x, TableOfContents y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        /// <summary>
        /// True when both are the same reference or when a non-null x compares as 0 or more. A null
        /// x with a non-null y gives false.
        /// </summary>
        public static bool operator >=(TableOfContents x, TableOfContents y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(TableOfContents x, TableOfContents y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(TableOfContents other) =>
            isnull(other) ? false : true;

        public override bool Equals(object obj) =>
            (obj is TableOfContents x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is TableOfContents x) && Equals(x);

        public override int CompareTo(object obj) =>
            (obj is TableOfContents x) ? CompareTo(x) : 1;

        /// <summary>
        /// Compares tags across kinds. Against TableOfAcronymsHeader (10), 7.CompareTo(10) is
        /// negative, so a TableOfContents sorts first. A null argument gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is TableOfContents x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Returns 1 for null so that a non-null instance sorts after it, and 0 for any other
        /// instance.
        /// </summary>
        public int CompareTo(TableOfContents other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// Returning 0 keeps hashing consistent with Equals, since all non-null instances are
        /// equal.
        /// </summary>
        public override int GetHashCode() =>
            0; // constant

        #endregion

        public override string ToString() => 
            "TableOfContents()";

        #region With

        /// <summary>
        /// Yields a new, equal instance. With no fields, there is nothing to change.
        /// </summary>
        public TableOfContents With() =>
            new TableOfContents();

        #endregion
    }
}
