/*
 * Other is the text-block subtype with tag 21 and the only one here that carries data: a single
 * LegacyExpectedType. The field is readonly, so a change goes through With or the legacyType lens,
 * and both build a new instance. Equality, ordering and hashing all come from that one field
 * through LanguageExt's default Eq, Ord and Hashable instances, so two Others are equal exactly
 * when their LegacyType values are. Binary serialization stores the field under the key
 * "LegacyType", which the deserialization constructor and GetObjectData must both use. Match calls
 * only the Other handler.
 */
using LanguageExt;
using LanguageExt.ClassInstances;
using LanguageExt.TypeClasses;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Text;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /// <summary>
    /// The type of document paragraph we expected here - used as a fallback in the case the
    /// current style mapping is wrong.
    /// </summary>
    [Serializable]
    public sealed class Other : _TextBlockTypeBase, IEquatable<Other>, IComparable<Other>, IComparable
    {
        /// <summary>
        /// The only state. Equality, ordering, hashing, ToString, Deconstruct, serialization and
        /// the lens all read it.
        /// </summary>
        public readonly LegacyExpectedType
            LegacyType;
        /// <summary>
        /// Stores the value as given; there is no null check here.
        /// </summary>
        public Other(LegacyExpectedType LegacyType) : base()
        {
            this.LegacyType = LegacyType;
        }        
        /// <summary>
        /// Deserialization Ctor
        /// </summary> 
        Other(SerializationInfo info, StreamingContext context) : base() 
        {
            // The key must match the one GetObjectData writes. A stored value of an incompatible
            // type fails the cast with InvalidCastException.
            this.LegacyType = (LegacyExpectedType)info.GetValue("LegacyType", typeof(LegacyExpectedType));
        }

        /// <summary>
        /// Numeric tag representing this subtype.  Useful for
        /// comparing types
        /// </summary>
        public override int Tag =>
            21;

        /// <summary>
        /// Pattern matching
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            Other(this);

        /// <summary>
        /// Ctor
        /// </summary> 
        public static Other New(LegacyExpectedType LegacyType) =>
            new Other(LegacyType);

        /// <summary>
        /// Deconstructor
        /// </summary>
        public void Deconstruct(out LegacyExpectedType LegacyType)
        {
            LegacyType = this.LegacyType;
        }

        /// <summary>
        /// Add serialization data to the object
        /// </summary>
        /// <param name="info">Serialization info object</param>
        /// <param name="context">Serialization context</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes under the same key that the deserialization constructor reads, so the two
            // names must change together.
            info.AddValue("LegacyType", this.LegacyType);
        }

        /// <summary>
        /// Reference equality covers both-null. Otherwise the result comes from Equals(Other),
        /// which compares LegacyType.
        /// </summary>
        public static bool operator ==(Other x, Other y) =>
            ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(Other x, Other y) =>
            !(x == y);

        /// <summary>
        /// A null x is never greater. A non-null x is greater than null, and greater than another
        /// Other when its LegacyType orders higher.
        /// </summary>
        public static bool operator >(Other x, Other y) =>
            !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any Other. For two non-null values the LegacyType ordering decides.
        /// </summary>
        public static bool operator <(Other x, Other y) =>
            !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(Other x, Other y) =>
            ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Other x, Other y) =>
            ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        public bool Equals(Other other)
        {
            if (isnull(other)) return false;
            // Uses the default equality of LegacyExpectedType, so this type's own Equals defines
            // when two Others match.
            if (!default(EqDefault<LegacyExpectedType>).Equals(this.LegacyType, other.LegacyType)) return false;
            return true;
        }

        public override bool Equals(object obj) =>
            obj is Other tobj && Equals(tobj);

        /// <summary>
        /// Equal only to another Other. A different subtype fails the type test before any field is
        /// compared.
        /// </summary>
        public override bool Equals(TextBlockType obj) =>
            obj is Other tobj && Equals(tobj);

        /// <summary>
        /// Any non-Other argument, null included, gives 1.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is Other tobj ? CompareTo(tobj) : 1;

        /// <summary>
        /// Tag 21 is higher than NormalParagraph's 2, so 21.CompareTo(2) = 1 and Other sorts after
        /// it. Null gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is Other tobj
                ? CompareTo(tobj)
                : ReferenceEquals(obj, null) ? 1 : Tag.CompareTo(obj.Tag);

        public int CompareTo(Other other)
        {
            // A null Other sorts below this one.
            if (isnull(other)) return 1;
            // The result is LegacyExpectedType's default ordering. A nonzero cmp is returned as
            // is, and zero falls through to the final 0.
            int cmp = default(OrdDefault<LegacyExpectedType>).Compare(this.LegacyType, other.LegacyType);
            if (cmp != 0) return cmp;
            return 0;
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // FNV-style hash: start from the 32-bit offset basis, XOR in the field's hash,
                // then multiply by the FNV prime. Unchecked lets the multiplication wrap instead
                // of throwing.
                int state = -2128831035;
                state = (default(HashableDefault<LegacyExpectedType>).GetHashCode(this.LegacyType) ^ state) * 16777619;
                return state;
            }
        }

        public override string ToString()
        {
            var sb = new StringBuilder("UNREADABLE_TEXT");
            // A null LegacyType takes the first branch. Otherwise the value is formatted into the
            // text.
            sb.Append(isnull(this.LegacyType) ? "UNREADABLE_TEXT" : string.Format("UNREADABLE_TEXT", this.LegacyType));
            sb.Append(')');
            return sb.ToString();
        }

        /// <summary>
        /// The default null keeps the current LegacyType. So With() makes an equal copy, and With
        /// can never clear the field to null.
        /// </summary>
        public Other With(LegacyExpectedType LegacyType = null) =>
            new Other(LegacyType ?? this.LegacyType);

        /// <summary>
        /// Exposes the lens so callers can get or replace LegacyType functionally.
        /// </summary>
        public static Lens<Other, LegacyExpectedType> legacyType =>
            Lenses.legacyType;

        static class Lenses
        {
            /// <summary>
            /// The getter reads LegacyType. The setter goes through With, so setting null returns
            /// an Other with the old value.
            /// </summary>
            public static readonly Lens<Other, LegacyExpectedType> legacyType =
                Lens<Other, LegacyExpectedType>.New(
                    p => p.LegacyType,
                    v => p => p.With(v));
        }
    };

}
