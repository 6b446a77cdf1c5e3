/*
 * Represents a figure-header block as one case of the text-block union, carrying no data of its
 * own. With no fields, telling two FigureHeaders apart comes down to null checks: any two non-null
 * instances are equal, compare as 0 and share hash 0. Against other block cases, ordering falls
 * back to the Tag numbers, and Match routes the instance to its own branch. Serialization stores
 * nothing.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using TorvoTor;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Sealed, serializable case class. The operators declared below first handle identical
    /// references and a null left side, then defer to CompareTo(FigureHeader).
    /// </summary>
    [Serializable]
    public sealed class FigureHeader : _TextBlockTypeBase, IEquatable<FigureHeader>, IComparable<FigureHeader>, IComparable
    {
        /*<2>*/
        public FigureHeader() {
        } /*</2>*/
        /// <summary>
        /// Private deserialization constructor. It restores nothing because GetObjectData adds no
        /// values.
        /// </summary>
        private FigureHeader(SerializationInfo info, StreamingContext context) {
        }
        /*<3>*/
        public override Int32 Tag
        {
            // Case number 6 decides order across cases. Compared with a Header (Tag 18),
            // 6.CompareTo(18) is negative, so FigureHeader sorts first.
            get { return 6; }
        }

        /*<4>*/
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) {
            // Dispatches to the FigureHeader delegate alone, passing this instance; no other
            // branch runs.
            return FigureHeader(this);
        } /*</4>*/
        /*<1>*/
        public static FigureHeader New() {
            // Factory equivalent to the parameterless constructor.
            return new FigureHeader();
        } /*</1>*/
        /*<5>*/
        public void Deconstruct() {
        } /*</5>*/
        /*<6>*/
        /// <summary>
        /// The GetObjectData method is called during serialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
        } /*</6>*/
        /*<7>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public static bool operator == (FigureHeader x, FigureHeader y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</7>*/
        /*<8>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (FigureHeader x, FigureHeader y) =>
            !(x == y); /*</8>*/
        /*<9>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (FigureHeader x, FigureHeader y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</9>*/
        /*<10>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (FigureHeader x, FigureHeader y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</10>*/
        /*<11>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (FigureHeader x, FigureHeader y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</11>*/
        /*<12>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (FigureHeader x, FigureHeader y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public Boolean Equals(FigureHeader other) {
            // Returns false for null, so x.Equals(null) never reports a match.
            if (isnull(other)) return false;
            // Reached for any non-null FigureHeader, since no state exists that could make two of
            // them differ.
            return true;
        } /*</13>*/
        /*<14>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(object obj) =>
            obj is FigureHeader y && Equals(y); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(TextBlockType obj) =>
            obj is FigureHeader y && Equals(y); /*</15>*/
        /*<16>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is FigureHeader y ? CompareTo(y) : 1; /*</16>*/
        /*<17>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is FigureHeader y ? CompareTo(y) : (obj is null ? 1 : Tag.CompareTo(obj.Tag)); /*</17>*/
        /*<18>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(FigureHeader other) {
            // A non-null FigureHeader ranks above null.
            if (isnull(other)) return 1;
            // Non-null instances tie, which matches Equals returning true for them.
            return 0;
        } /*</18>*/
        /*<19>*/
        /// <summary>
        /// Returns a hash code for the instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override Int32 GetHashCode() {
            // Every instance gets the same hash. This is required because Equals treats all
            // non-null instances as equal.
            return 0;
        } /*</19>*/
        /*<20>*/
        public override String ToString() {
            // Yields the text "FigureHeader()".
            return nameof(FigureHeader) + "()";
        } /*</20>*/
        /*<21>*/
        public FigureHeader With() =>
            new FigureHeader(); /*</21>*/
    }
}
