/*
 * Defines validated value types for locating sections of text: non-negative integer keys and
 * positions, and TextBounds, an optional start/end pair. TextBounds requires start ≤ end whenever
 * both are present. All three types serialise to JSON through custom converters and expose a
 * static GetChecksumHash built from their fields with ChecksumHashHelper.Calculate. TextBounds is
 * immutable, and With, the start and end lenses and both New overloads all go through its checking
 * constructor.
 */
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using JetBrains.Annotations;
using LanguageExt;
using LanguageExt.ClassInstances;
using Newtonsoft.Json;
using System;
using static LanguageExt.Prelude;
using static TorvoTor.PerfectIt.DataTypes.Helpers.ChecksumHashHelper;
using Pred = LanguageExt.ClassInstances.Pred;
using Const = LanguageExt.ClassInstances.Const;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    /// <summary>
    /// The GreaterOrEq-zero predicate makes LanguageExt throw when a key is built from a negative
    /// value, so new TableKey(-1) fails.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<TableKey>))]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TableKey : NumType<TableKey, TInt, int, Pred.GreaterOrEq<TInt, int, Const.I0>>
    {
        [UsedImplicitly]
        [JsonConstructor]
        public TableKey(int value) : base(value) { }

        public static int GetChecksumHash(TableKey value) => Calculate((HashCalculator<int>.Hash, value.Value));
    }

    [ChecksumHash]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TextBounds : Record<TextBounds>
    {
        [JsonConverter(typeof(JsonOptionIntConverter<TextPosition>))]
        public readonly Option<TextPosition> Start;

        [JsonConverter(typeof(JsonOptionIntConverter<TextPosition>))]
        public readonly Option<TextPosition> End;

        public TextBounds(Option<TextPosition> start, Option<TextPosition> end)
        {
            if (!IsOrdered(start, end))
                throw new ArgumentOutOfRangeException(nameof(Start), $"{nameof(Start)} must be before {nameof(End)}");

            Start = start;
            End = end;
        }

        /// <summary>
        /// Missing bounds count as ordered, and the start is compared with the end only when both
        /// exist. Example: (5, 3) is rejected, while (5, None), (None, 3) and (3, 3) all pass.
        /// </summary>
        private static bool IsOrdered(Option<TextPosition> a, Option<TextPosition> b) =>
            a.Match(x => b.Match(y => x.Value <= y.Value, () => true), () => true);

        public static TextBounds New(Option<int> start, Option<int> end) =>
            new TextBounds(start.Map(TextPosition.New), end.Map(TextPosition.New));

        public static TextBounds New(Option<TextPosition> start, Option<TextPosition> end) =>
            new TextBounds(start, end);
        
        /// <summary>
        /// A null argument keeps the current field, while an explicit None clears it. The result is
        /// validated again, so moving Start past End throws.
        /// </summary>
        public TextBounds With(Option<TextPosition>? Start = null, Option<TextPosition>? End = null) =>
           new TextBounds(Start ?? this.Start, End ?? this.End);

        public static readonly TextBounds Empty = new TextBounds(None, None);

        /// <summary>
        /// Setting through this lens calls With, so it throws if the new start would come after the
        /// existing end.
        /// </summary>
        public static Lens<TextBounds, Option<TextPosition>> start { get; } =
            Lens<TextBounds, Option<TextPosition>>.New(
                a => a.Start,
                a => b => b.With(Start: a));

        public static Lens<TextBounds, Option<TextPosition>> end { get; } =
            Lens<TextBounds, Option<TextPosition>>.New(
                a => a.End,
                a => b => b.With(End: a));

        public static int GetChecksumHash(TextBounds value) => Calculate((HashCalculator<Option<TextPosition>>.Hash, value.Start), (HashCalculator<Option<TextPosition>>.Hash, value.End));
    }

    /// <summary>
    /// A zero based index of a position in some text.
    /// </summary>
    [JsonConverter(typeof(JsonIntConverter<TextPosition>))]
    [UsedImplicitly(ImplicitUseTargetFlags.WithMembers)]
    public class TextPosition : NumType<TextPosition, TInt, int, Pred.GreaterOrEq<TInt, int, Const.I0>>
    {
        [UsedImplicitly]
        [JsonConstructor]
        public TextPosition(int value) : base(value) { }

        public static int GetChecksumHash(TextPosition value) => Calculate((HashCalculator<int>.Hash, value.Value));
    }
}
