/*
 * Models a span of text as an optional start position and an optional end position, and keeps the
 * rule that a present start never lies after a present end. New, With and the start and end lenses
 * all go through the constructor, so the check runs on every change. Record gives structural
 * equality, and GetChecksumHash combines the hashes of Start and then End.
 */
using System;
using Newtonsoft.Json;
using TorvoTor.DataTypes.Json;
using TorvoTor.PerfectIt.DataTypes.Json;
using LanguageExt;
using TorvoTor.Optics;
using TorvoTor.PerfectIt.DataTypes.SourceGenerators.Utilities;
using static LanguageExt.Prelude;
using TorvoTor.PerfectIt.DataTypes.Helpers;

namespace TorvoTor.PerfectIt.DataTypes.Sections
{
    [ChecksumHash]
    public class TextBounds : Record<TextBounds>
    {
        [JsonConverter(typeof(JsonOptionIntConverter<TextPosition>))]
        public readonly Option<TextPosition> Start;
        [JsonConverter(typeof(JsonOptionIntConverter<TextPosition>))]
        public readonly Option<TextPosition> End;

        public TextBounds(Option<TextPosition> start, Option<TextPosition> end)
        {
            // Throws for start Some(5) with end Some(3). Some(3) with Some(3) passes because equal
            // ends are allowed, and if either side is None nothing is compared.
            if (!IsValid(start, end))
            {
                throw new System.ArgumentOutOfRangeException(nameof(End), "End cannot be before start");
            }

            Start = start;
            End = end;
        }

        /// <summary>
        /// Both sides are None, which IsValid always accepts.
        /// </summary>
        public static readonly TextBounds Empty = new TextBounds(Option<TextPosition>.None, Option<TextPosition>.None);

        private static bool IsValid(Option<TextPosition> a, Option<TextPosition> b)
        {
            return a.Match(
                Some: aValue =>
                    b.Match(
                        Some: bValue => aValue.Value <= bValue.Value,
                        None: () => true),
                None: () => true);
        }

        public static TextBounds New(Option<TextPosition> start, Option<TextPosition> end)
        {
            return new TextBounds(start, end);
        }

        /// <summary>
        /// Each int is lifted through TextPosition.New, so a negative int fails there before the
        /// bounds check runs.
        /// </summary>
        public static TextBounds New(Option<int> start, Option<int> end)
        {
            return new TextBounds(start.Map(TextPosition.New), end.Map(TextPosition.New));
        }

        /// <summary>
        /// A null argument keeps the current field, which is why the parameters are nullable
        /// Options; passing None clears that side instead. The result is rebuilt through the
        /// constructor, so With(Start: Some(10)) on bounds 2 to 8 throws.
        /// </summary>
        public TextBounds With(
            Option<TextPosition>? Start = default,
            Option<TextPosition>? End = default) =>
            new TextBounds(
                Start ?? this.Start,
                End ?? this.End);

        public static LanguageExt.Lens<TextBounds, Option<TextPosition>> start => Lenses.start;

        public static LanguageExt.Lens<TextBounds, Option<TextPosition>> end => Lenses.end;

        public static int GetChecksumHash(TextBounds value)
        {
            return ChecksumHashHelper.Calculate(
                (ChecksumHashHelper.HashCalculator<Option<TextPosition>>.Hash, value.Start),
                (ChecksumHashHelper.HashCalculator<Option<TextPosition>>.Hash, value.End)
            );
        }

        private static class Lenses
        {
            public static readonly LanguageExt.Lens<TextBounds, Option<TextPosition>> start =
                LanguageExt.Lens<TextBounds, Option<TextPosition>>.New(
                    a => a.Start,
                    a => b => b.With(Start: a));

            public static readonly LanguageExt.Lens<TextBounds, Option<TextPosition>> end =
                LanguageExt.Lens<TextBounds, Option<TextPosition>>.New(
                    a => a.End,
                    a => b => b.With(End: a));
        }
    }
}
