/*
 * Defines the Unknown case of the TextBlockType union, a case with no fields. Match dispatches to
 * the Unknown handler, and every Unknown equals every other. Comparison against other cases falls
 * back to their Tag values, so Tag fixes where this case sorts among them.
 */
using System;
using System.Runtime.Serialization;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using LanguageExt;
using Newtonsoft.Json;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.DataTypes.DraftModel
{
    /* ********************************************************************** *
     *            A U T O   G E N E R A T E D   C O D E    B E L O W            *
     *                                                                        *
     *                   C H A N G E S   W I L L   B E   L O S T              *
     * ********************************************************************** */

    /// <summary>Unknown text type.</summary>
    [Serializable]
    public sealed class Unknown : _TextBlockTypeBase, IEquatable<Unknown>, IComparable<Unknown>, IComparable
    {
        public Unknown()
        {
        }
        /// <summary>
        /// With no fields there is nothing to read back, so this serialization constructor and
        /// GetObjectData are both empty.
        /// </summary>
        Unknown(SerializationInfo info, StreamingContext context)
        {
        }
        /// <summary>
        /// Fixed at 17. CompareTo against a different case compares these numbers, so against a
        /// case whose Tag is 3 the result is positive.
        /// </summary>
        public override int Tag { get; } = 17;

        /// <summary>
        /// Calls only the Unknown handler and ignores the other twenty arguments.
        /// </summary>
        public override RETURN Match<RETURN>(Func<Blank, RETURN> Blank, Func<NormalParagraph, RETURN> NormalParagraph, Func<SplitParagraph, RETURN> SplitParagraph, Func<Bullet, RETURN> Bullet, Func<NumberedList, RETURN> NumberedList, Func<FigureHeader, RETURN> FigureHeader, Func<TableOfContents, RETURN> TableOfContents, Func<ConfirmedParagraph, RETURN> ConfirmedParagraph, Func<Reference, RETURN> Reference, Func<TableOfAcronymsHeader, RETURN> TableOfAcronymsHeader, Func<TableOfContentsHeader, RETURN> TableOfContentsHeader, Func<EquationOrAddress, RETURN> EquationOrAddress, Func<Figure, RETURN> Figure, Func<ParaInNumberedList, RETURN> ParaInNumberedList, Func<ParaInBullets, RETURN> ParaInBullets, Func<AlignerInserted, RETURN> AlignerInserted, Func<Unknown, RETURN> Unknown, Func<Header, RETURN> Header, Func<Table, RETURN> Table, Func<AbstractParagraph, RETURN> AbstractParagraph, Func<Other, RETURN> Other) =>
            Unknown(this);

        public static Unknown New() =>
            new Unknown();

        public void Deconstruct()
        {
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        public static bool operator ==(Unknown x, Unknown y) => ReferenceEquals(x, y) || (x?.Equals(y) ?? false);

        public static bool operator !=(Unknown x, Unknown y) => !(x == y);

        public static bool operator >(Unknown x, Unknown y) => !ReferenceEquals(x, y) && !ReferenceEquals(x, null) && x.CompareTo(y) > 0;

        public static bool operator <(Unknown x, Unknown y) => !ReferenceEquals(x, y) && (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) < 0);

        public static bool operator >=(Unknown x, Unknown y) => ReferenceEquals(x, y) || !ReferenceEquals(x, null) && x.CompareTo(y) >= 0;

        public static bool operator <=(Unknown x, Unknown y) => ReferenceEquals(x, y) || (ReferenceEquals(x, null) && !ReferenceEquals(y, null) || x.CompareTo(y) <= 0);

        /// <summary>
        /// Any non-null Unknown is equal to this one, since the case carries no data.
        /// </summary>
        public bool Equals(Unknown other) =>
            !isnull(other);

        public override bool Equals(object obj) =>
            obj is Unknown x && Equals(x);
        public override bool Equals(TextBlockType obj) =>
            obj is Unknown x && Equals(x);

        /// <summary>
        /// Returns 1 for null and for any object that is not an Unknown, so this sorts after them.
        /// </summary>
        public override int CompareTo(object obj) =>
            obj is Unknown x
                ? CompareTo(x)
                : 1;
        /// <summary>
        /// Another Unknown compares as 0, null as 1, and any other case by Tag.
        /// </summary>
        public override int CompareTo(TextBlockType obj) =>
            obj is Unknown x
                ? CompareTo(x)
                : obj switch
                  {
                      var n when n is null => 1,
                      var n => Tag.CompareTo(n.Tag),
                  };

        public int CompareTo(Unknown other) =>
            isnull(other)
                ? 1
                : 0;

        /// <summary>
        /// A constant hash fits the rule that all Unknown instances are equal.
        /// </summary>
        public override int GetHashCode() =>
            (0);

        public override string ToString() =>
            "Unknown";

        /// <summary>
        /// Returns a fresh instance that is equal to this one.
        /// </summary>
        public Unknown With() =>
            new Unknown();
    }
}
