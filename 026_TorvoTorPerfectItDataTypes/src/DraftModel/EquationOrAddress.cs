/*
 * A case of the TextBlockType union that carries no data, so every instance stands for the same
 * value. It reports tag 12, and Match calls only the EquationOrAddress handler out of all the
 * handlers it is given. Equality and hashing treat all instances as one value, while comparison
 * against other union cases falls back to tag order. Serialization writes nothing and the
 * serialization constructor reads nothing.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using static LanguageExt.Prelude;
using static LanguageExt.TypeClass;
using RT.Comb;
using LanguageExt;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    [Serializable]
    public sealed class EquationOrAddress : _TextBlockTypeBase, IEquatable<EquationOrAddress>, IComparable<EquationOrAddress>, IComparable
    {
        /// <summary>
        /// Parameterless constructor used by New; there is no state to set.
        /// </summary>
        public EquationOrAddress() { }
        EquationOrAddress(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// 12 is also this case's one-based position in Match's parameter list.
        /// CompareTo(TextBlockType) uses the tag to order this case among other cases, so changing
        /// it changes the order of mixed sequences.
        /// </summary>
        public override Int32 Tag => 12;

        /// <summary>
        /// Destruct the type
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override RETURN Match<RETURN>(
            Func<Blank, RETURN> Blank,
            Func<NormalParagraph, RETURN> NormalParagraph,
            Func<SplitParagraph, RETURN> SplitParagraph,
            Func<Bullet, RETURN> Bullet,
            Func<NumberedList, RETURN> NumberedList,
            Func<FigureHeader, RETURN> FigureHeader,
            Func<TableOfContents, RETURN> TableOfContents,
            Func<ConfirmedParagraph, RETURN> ConfirmedParagraph,
            Func<Reference, RETURN> Reference,
            Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader,
            Func<TableOfContentsHeader, RETURN> TableOfContentsHeader,
            Func<EquationOrAddress, RETURN> EquationOrAddress,
            Func<Figure, RETURN> Figure,
            Func<ParaInNumberedList, RETURN> ParaInNumberedList,
            Func<ParaInBullets, RETURN> ParaInBullets,
            Func<AlignerInserted, RETURN> AlignerInserted,
            Func<Unknown, RETURN> Unknown,
            Func<Header, RETURN> Header,
            Func<Table, RETURN> Table,
            Func<AbstractParagraph, RETURN> AbstractParagraph,
            Func<Other, RETURN> Other
            ) =>
                EquationOrAddress(this);

        /// <summary>
        /// Constructor function
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static EquationOrAddress New() =>
            new EquationOrAddress();

        /// <summary>
        /// Destruct the type
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Deconstruct()
        {
        }

        /// <summary>
        /// Adds no entries because the type has no fields, which agrees with the empty
        /// serialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        /// <summary>
        /// Two nulls are equal; a null paired with an instance is not; any two instances are equal.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator ==(EquationOrAddress x, EquationOrAddress y) => ReferenceEquals(x, y) || x?.Equals(y) == true;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator !=(EquationOrAddress x, EquationOrAddress y) => !(x == y);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >(EquationOrAddress x, EquationOrAddress y) => !ReferenceEquals(x, y) && x != null && x.CompareTo(y) > 0;

        /// <summary>
        /// Null sorts below any instance. Two distinct instances compare as 0, so neither is less
        /// than the other.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <(EquationOrAddress x, EquationOrAddress y) => !ReferenceEquals(x, y) && (x == null && y != null || x.CompareTo(y) < 0);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator >=(EquationOrAddress x, EquationOrAddress y) => ReferenceEquals(x, y) || x != null && x.CompareTo(y) >= 0;

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool operator <=(EquationOrAddress x, EquationOrAddress y) => ReferenceEquals(x, y) || x == null && y != null || x.CompareTo(y) <= 0;

        /// <summary>
        /// With no fields, any non-null instance is equal to this one; only null fails.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool Equals(EquationOrAddress other)
        {
            if (isnull(other))
                return false;

            return true;
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(object obj) =>
            obj is EquationOrAddress x && Equals(x);

        /// <summary>
        /// Equality across the union: true only when obj is also this case, so every other case is
        /// unequal whatever its tag.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override bool Equals(TextBlockType obj) =>
            obj is EquationOrAddress x && Equals(x);

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int CompareTo(object obj) =>
            obj is EquationOrAddress x ? CompareTo(x) : 1;

        /// <summary>
        /// Same case gives 0 and null gives 1; otherwise the tags decide. For example, against a
        /// case with tag 3, 12.CompareTo(3) is positive, so this case sorts after it.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int CompareTo(TextBlockType obj) =>
            obj is EquationOrAddress x ? CompareTo(x) : obj == null ? 1 : Tag.CompareTo(obj.Tag);

        /// <summary>
        /// Non-null instances always compare as 0, which agrees with Equals treating them all as
        /// equal.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int CompareTo(EquationOrAddress other)
        {
            if (isnull(other))
                return 1;

            return 0;
        }

        /// <summary>
        /// The constant 0 keeps hashing consistent with equality, since all instances are equal.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int GetHashCode()
        {
            return 0;
        }

        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString()
        {
            return "EquationOrAddress";
        }

        /// <summary>
        /// There is nothing to change, so With just builds a fresh instance through New.
        /// </summary>
        [Pure, MethodImpl(MethodImplOptions.AggressiveInlining)]
        public EquationOrAddress With() =>
            New();
    }
}
