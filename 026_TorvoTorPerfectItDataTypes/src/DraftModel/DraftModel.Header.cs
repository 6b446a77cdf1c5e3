/*
 * Represents a header block as the text-block union case with Tag 18. It carries one value, its
 * HeaderType, which is itself a union of normal and reference headers. Equality, ordering and
 * hashing all reduce to that single Type field, through the LanguageExt default Eq, Ord and
 * Hashable instances and so through HeaderType's own members. Against a different block case,
 * ordering compares Tag numbers instead. With and the type lens create a new Header rather than
 * changing this one, and serialization stores Type under one key.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using LanguageExt;
using LanguageExt.ClassInstances;
using TorvoTor;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// Sealed, serializable case class. Unlike Figure it has state, so two Headers are equal only
    /// when their Type values are equal.
    /// </summary>
    [Serializable]
    public sealed class Header : _TextBlockTypeBase, IEquatable<Header>, IComparable<Header>, IComparable
    {
        /// <summary>
        /// Assigned only in the constructors and never reassigned afterwards.
        /// </summary>
        public readonly Headers.HeaderType Type;
        /*<2>*/
        public Header(Headers.HeaderType Type) {
            // No null check is made, so a null Type is stored as given.
            this.Type = Type;
        } /*</2>*/
        /*<7>*/
        private Header(SerializationInfo info, StreamingContext context) {
                // Reads the value that GetObjectData writes under the key "Type"; both sides must
                // use the same key.
                Type = (Headers.HeaderType)info.GetValue("Type",typeof(Headers.HeaderType));
        } /*</7>*/
        /// <summary>
        /// Case number that places Header relative to the other block cases.
        /// </summary>
        public override Int32 Tag
        {
            // Compared with a Figure (Tag 13), 18.CompareTo(13) is positive, so Header sorts after
            // it.
            get { return 18; }
        }

        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) {
            // Passes this instance to the Header delegate; the other branches are not invoked.
            return Header(this);
        }
        /*<6>*/
        public static Header New(
            Headers.HeaderType Type
        ) {
            // Forwards to the constructor unchanged.
            return new Header(Type);
        } public void Deconstruct(out Headers.HeaderType Type) {
            // Supports positional deconstruction into the single Type value.
            Type = this.Type;
        } /*</6>*/
        /*<8>*/
        /// <summary>
        /// The GetObjectData method is called during serialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
                // Stores Type under the key that the serialization constructor reads back.
                info.AddValue("Type", Type);
        } /*</8>*/
        /*<9>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public static bool operator == (Header x, Header y) =>
            ReferenceEquals(x, y) ? true : (x?.Equals(y) ?? false); /*</9>*/
        /*<10>*/
        /// <summary>
        /// Inequality test
        /// </summary>
        public static bool operator != (Header x, Header y) =>
            !(x == y); /*</10>*/
        /*<11>*/
        /// <summary>
        /// Greater than test
        /// </summary>
        public static bool operator > (Header x, Header y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;/*</11>*/
        /*<12>*/
        /// <summary>
        /// Less than test
        /// </summary>
        public static bool operator < (Header x, Header y) =>
            !ReferenceEquals(x, y) && (
                ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0); /*</12>*/
        /*<13>*/
        /// <summary>
        /// Greater than or equal test
        /// </summary>
        public static bool operator >= (Header x, Header y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && !(x.CompareTo(y) < 0); /*</13>*/
        /*<14>*/
        /// <summary>
        /// Less than or equal test
        /// </summary>
        public static bool operator <= (Header x, Header y) =>
            ReferenceEquals(x, y) || ReferenceEquals(x, null) && !ReferenceEquals(y, null) || !(x.CompareTo(y) > 0); /*</14>*/
        /*<15>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public Boolean Equals(Header other) {
            // Null never equals a Header.
            if (isnull(other)) return false;
            // Equality rests on Type alone, so two Headers with equal header types are
            // interchangeable.
            if (!default(EqDefault<Headers.HeaderType>).Equals(Type, other.Type)) return false;
            return true;
        } /*</15>*/
        /*<16>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(object obj) =>
            obj is Header y && Equals(y); /*</16>*/
        /*<17>*/
        /// <summary>
        /// Equality test
        /// </summary>
        public override Boolean Equals(TextBlockType obj) =>
            obj is Header y && Equals(y); /*</17>*/
        /*<18>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is Header y ? CompareTo(y) : 1; /*</18>*/
        /*<19>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is Header y ? CompareTo(y) : (obj is null ? 1 : Tag.CompareTo(obj.Tag)); /*</19>*/
        /*<20>*/
        /// <summary>
        /// Comparison
        /// </summary>
        public int CompareTo(Header other) {
            // Null ranks below any Header.
            if (isnull(other)) return 1;
            var cmp = 0;
            // The order between two Headers is whatever order HeaderType gives through the default
            // Ord instance.
            cmp = default(OrdDefault<Headers.HeaderType>).Compare(Type, other.Type);
            if (cmp != 0) return cmp;
            return 0;
        } /*</20>*/
        /*<21>*/
        /// <summary>
        /// Returns a hash code for the instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override Int32 GetHashCode() {
            unchecked {
                // Starts from a fixed seed and mixes in Type's hash. Unchecked lets the
                // multiplication wrap on overflow.
                int hash = -2128831035;
                hash = (default(HashableDefault<Headers.HeaderType>).GetHashCode(Type) ^ hash) * 16777619;
                return hash;
            }
        } /*</21>*/
        /*<22>*/
        public override String ToString() {
            // The output is the type name, then the Type text, then a closing ')'.
            var sb = new StringBuilder(nameof(Header));
            sb.Append(isnull(Type) ? "Type: null" : $"Type: {Type}");
            sb.Append(')');
            return sb.ToString();
        } /*</22>*/
        /*<23>*/
        public Header With(
            Headers.HeaderType Type = null
        ) =>
            new Header(
                Type ?? this.Type
            ); /*</23>*/
        /*<24>*/
        /// <summary>
        /// Lens accessor for the property Type
        /// </summary>
        public static Lens<Header, PerfectIt.DataTypes.DraftModel.Headers.HeaderType> type =>
            LensStatics.type; /*</24>*/

        /// <summary>
        /// Holds the single lens instance returned by the public type property.
        /// </summary>
        private static class LensStatics
        {
            /// <summary>
            /// The setter goes through With, so setting null keeps the current Type rather than
            /// clearing it.
            /// </summary>
            public static readonly Lens<Header, Headers.HeaderType> type =
                Lens<Header, Headers.HeaderType>.New(
                    a => a.Type,
                    b => a => a.With(Type: b)
                );
        }
    }
}
