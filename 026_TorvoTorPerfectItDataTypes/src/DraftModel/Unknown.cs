/*
 * Defines the payload-free Unknown case of TextBlockType, identified by tag 17. Match calls only
 * the Unknown handler and ignores the other twenty. Every non-null Unknown is equal to every other
 * and compares level with it, and the hash is the constant 0 to agree with that. Against other
 * cases, CompareTo(TextBlockType) orders by Tag. Binary serialization writes and reads no fields
 * because the case carries no state.
 */
using System;
using LanguageExt;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    public sealed class Unknown : _TextBlockTypeBase, IEquatable<Unknown>, IComparable<Unknown>, IComparable
    {
        // C# addition: default disambiguating constructor
        public Unknown()
        {
        }

        private Unknown(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        /// <summary>
        /// CompareTo(TextBlockType) uses this value to order different cases, so changing it
        /// changes where Unknown sorts among them.
        /// </summary>
        public override int Tag => 17;

        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            Unknown(this);

        public static Unknown New() => new Unknown();

        public void Deconstruct()
        {
        }

        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
        }

        public static bool operator ==(Unknown x, Unknown y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);
        public static bool operator !=(Unknown x, Unknown y) => !(x == y);
        public static bool operator >(Unknown x, Unknown y) => !ReferenceEquals(x, y) && !(x is null) && x.CompareTo(y) > 0;
        public static bool operator <(Unknown x, Unknown y) => !ReferenceEquals(x, y) && (x is null || y != null && x.CompareTo(y) < 0);
        public static bool operator >=(Unknown x, Unknown y) => ReferenceEquals(x, y) || !(x is null) && x.CompareTo(y) >= 0;
        public static bool operator <=(Unknown x, Unknown y) => ReferenceEquals(x, y) || (x is null || y != null && x.CompareTo(y) <= 0);

        /// <summary>
        /// There are no fields to compare, so only null is unequal.
        /// </summary>
        public bool Equals(Unknown other)
        {
            if (isnull(other)) return false;

            return true;
        }

        public override bool Equals(object obj) => obj is Unknown y && Equals(y);
        public override bool Equals(TextBlockType obj) => obj is Unknown y && Equals(y);

        /// <summary>
        /// Any object that is not an Unknown, including null, gives 1.
        /// </summary>
        public override int CompareTo(object obj) => obj is Unknown y ? CompareTo(y) : 1;

        /// <summary>
        /// Example: compared with a case whose Tag is lower, this returns 17.CompareTo of that tag,
        /// a positive value, so Unknown sorts after it. Null gives 1.
        /// </summary>
        public override int CompareTo(TextBlockType obj) => obj is Unknown y ? CompareTo(y) : (obj != null ? Tag.CompareTo(obj.Tag) : 1);

        public int CompareTo(Unknown other)
        {
            if (isnull(other)) return 1;

            return 0;
        }

        /// <summary>
        /// Constant because all Unknowns are equal. It also replaces the base TextBlockType hash,
        /// which throws NotSupportedException.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString() => "Unknown";

        /// <summary>
        /// Returns a fresh instance, which is equal to this one.
        /// </summary>
        public Unknown With() => new Unknown();
    }
}
