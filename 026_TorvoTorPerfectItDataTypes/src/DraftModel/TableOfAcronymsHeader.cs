/*
 * Models the TableOfAcronymsHeader block kind, tag 10, which carries no data. All non-null
 * instances are interchangeable: Equals returns true for any non-null other, CompareTo returns 0,
 * and the hash is the constant 0. Mixed-kind ordering goes through CompareTo(TextBlockType), which
 * compares tags. The equality and ordering operators wrap these checks so that null is handled
 * before any instance method is called.
 */
namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    using System;
    using System.Runtime.Serialization;
    using static LanguageExt.Prelude;
    
    [Serializable]
    public sealed class TableOfAcronymsHeader : _TextBlockTypeBase, IEquatable<TableOfAcronymsHeader>, IComparable<TableOfAcronymsHeader>, IComparable
    {
        // default constructor
        public TableOfAcronymsHeader() { }

        #region De-Serialization

        // used by serializer when deserializing
        private TableOfAcronymsHeader(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion 

        #region Tag

        /// <summary>
        /// With tag 10, this kind comes just before TableOfContentsHeader, because 10.CompareTo(11)
        /// is negative, and after Reference (9).
        /// </summary>
        public override int Tag => 10;

        #endregion

        #region  Match
        
        /// <summary>
        /// Selects the TableOfAcronymsHeader handler and returns its result for this instance. No
        /// other delegate is invoked.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            TableOfAcronymsHeader(this); 

        #endregion

        #region New

        /** <summary>
          * Constructs a new TableOfAcronymsHeader
          * </summary>
          */
        public static TableOfAcronymsHeader New() =>
            new TableOfAcronymsHeader();

        #endregion

        #region Deconstruct

        /// <summary>
        /// Has no out parameters because there is no state to deconstruct.
        /// </summary>
        public void Deconstruct() { }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes nothing because there are no fields. The deserializing constructor above matches
        /// this by reading nothing.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region Comparison logic

        public static bool operator ==(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            ReferenceEquals(x, y) || (!(x is null) && x.Equals(y));

        public static bool operator !=(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            !(x == y);

        public static bool operator >(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts first. A null x with a non-null y is less, two nulls are not, and a non-null
        /// x with a null y gets 1 from CompareTo, so the result is false.
        /// </summary>
        public static bool operator <(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            !ReferenceEquals(x, y) && (x is null && !(y is null) || x.CompareTo(y) < 0);

        public static bool operator >=(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;

        public static bool operator <=(TableOfAcronymsHeader x, TableOfAcronymsHeader y) =>
            ReferenceEquals(x, y) || x is null && !(y is null) || x.CompareTo(y) <= 0;

        public bool Equals(TableOfAcronymsHeader other) =>
            isnull(other) ? false : true;

        public override bool Equals(object obj) =>
            (obj is TableOfAcronymsHeader x) && Equals(x);

        public override bool Equals(TextBlockType obj) =>
            (obj is TableOfAcronymsHeader x) && Equals(x);

        /// <summary>
        /// Any object that is not a TableOfAcronymsHeader, null included, yields 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            (obj is TableOfAcronymsHeader x) ? CompareTo(x) : 1;

        /// <summary>
        /// For another block kind, the tags are compared, so the result does not depend on the
        /// other kind's own fields.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is TableOfAcronymsHeader x ? CompareTo(x) : obj is null ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(TableOfAcronymsHeader other) =>
            isnull(other) ? 1 : 0;

        /// <summary>
        /// Every instance hashes to 0, which is consistent with all instances being equal.
        /// </summary>
        public override int GetHashCode() =>
            0; // constant

        #endregion

        public override string ToString() => 
            "TableOfAcronymsHeader()";

        #region With

        /// <summary>
        /// Builds a fresh instance because there are no fields to copy or override.
        /// </summary>
        public TableOfAcronymsHeader With() =>
            new TableOfAcronymsHeader();

        #endregion
    }
}
