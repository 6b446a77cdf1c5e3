/*
 * Represents a figure block as one case of the text-block union. It holds no data, so every
 * non-null Figure is equal to every other, compares level with it and hashes the same. Match hands
 * the instance to the Figure branch. When a Figure is ordered against a different block case, the
 * fixed Tag numbers are compared instead. Serialization writes and reads nothing, since there are
 * no fields to carry.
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
    /// Sealed case of the text-block union. The relational operators below all reduce to the
    /// field-free Equals and CompareTo further down, after their own reference and null
    /// short-circuits.
    /// </summary>
    [Serializable]
    public sealed class Figure : _TextBlockTypeBase, IEquatable<Figure>, IComparable<Figure>, IComparable
    {
        /*<2>*/
        public Figure() {
        } /*</2>*/
        /// <summary>
        /// Serialization constructor. With no fields there is nothing to read back, so a restored
        /// object cannot be told apart from one made by New.
        /// </summary>
        private Figure(SerializationInfo info, StreamingContext context) {
        }
        /*<3>*/
        public override Int32 Tag
        {
            // Fixed case number used when a Figure is compared with a different block case.
            // Against a FigureHeader (Tag 6) the call is 13.CompareTo(6), which is positive, so
            // Figure sorts after it.
            get { return 13; }
        }

        /*<4>*/
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) {
            // Only the Figure delegate is invoked, receiving this instance; every other branch
            // passed in is ignored here.
            return Figure(this);
        } /*</4>*/
        /*<1>*/
        public static Figure New() {
            // Gives the same result as calling the public constructor directly.
            return new Figure();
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
        public static bool operator == (Figure x, Figure y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</7>*/
        /*<8>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (Figure x, Figure y) =>
            !(x == y); /*</8>*/
        /*<9>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (Figure x, Figure y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</9>*/
        /*<10>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (Figure x, Figure y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</10>*/
        /*<11>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (Figure x, Figure y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</11>*/
        /*<12>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (Figure x, Figure y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public Boolean Equals(Figure other) {
            // A null argument is the only case in which a Figure compares unequal to another
            // Figure.
            if (isnull(other)) return false;
            // There are no fields to compare, so any two non-null instances are equal. This keeps
            // Equals in line with CompareTo returning 0 and with the constant hash.
            return true;
        } /*</13>*/
        /*<14>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(object obj) =>
            obj is Figure y && Equals(y); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(TextBlockType obj) =>
            obj is Figure y && Equals(y); /*</15>*/
        /*<16>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is Figure y ? CompareTo(y) : 1; /*</16>*/
        /*<17>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is Figure y ? CompareTo(y) : (obj is null ? 1 : Tag.CompareTo(obj.Tag)); /*</17>*/
        /*<18>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(Figure other) {
            // Null ranks below any Figure, so a non-null instance compares as greater.
            if (isnull(other)) return 1;
            // Two non-null Figures always tie, so sorted collections treat them as duplicates.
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
            // Constant hash. Equals treats every non-null Figure as equal, and equal objects must
            // share one hash code.
            return 0;
        } /*</19>*/
        /*<20>*/
        public override String ToString() {
            // Produces the text "Figure()", as there are no fields to list.
            return nameof(Figure) + "()";
        } /*</20>*/
        /*<21>*/
        public Figure With() =>
            new Figure(); /*</21>*/
    }
}
