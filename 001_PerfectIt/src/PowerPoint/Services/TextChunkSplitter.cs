/*
 * Splits a TextChunk whose metadata holds a TextRange into smaller chunks at character offsets.
 * Each piece keeps the rest of the original chunk but gets its own sub-range and that sub-range's
 * text. Problems come back as Left Failure values instead of exceptions: a missing range or an
 * index outside the range stops the split. The multi-index Split cuts the front off through
 * SplitAccumulator, then re-bases the remaining offsets onto the back piece and repeats.
 */
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using LanguageExt;
using static LanguageExt.Prelude;
using static TorvoTor.Optics.LensComposition;
using LXO = TorvoTor.Optics.LanguageExtLensExtensions;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace PerfectIt.PowerPoint.Services
{
    public static class TextChunkSplitter
    {
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(TextChunkSplitter));

        public static Either<Failure, (TextChunk, TextChunk)> Split(this TextChunk textChunk, Int32 index)
        {
            const string methodName = "Split(TextChunk, Int32)";
            Logger.TraceEnter(methodName, null, new[] { nameof(textChunk), nameof(index) }, new object[] { textChunk, index });

            var timer = Stopwatch.GetTimestamp();
            Either<Failure, (TextChunk, TextChunk)> result;

            try
            {
                // Index 0 and index equal to the range length both pass the check, so one of the
                // two pieces can be empty.
                result = textChunk.Metadata.Get<TextRange>().ToEither(Failure.New("Need a range to split chunks"))
                    .Bind(range => index >= 0 && index <= range.Length
                    ? Right<Failure, TextRange>(range)
                    : Left<Failure, TextRange>(new Failure("Index out of bounds")))
                   .Map(range =>            // Right case
                   {
                       // For a range of length 10 split at 4, front is requested with length 4 and
                       // back as Characters(5, 6), the remaining six characters.
                       var front = range.Characters(-1, index);
                       var back = range.Characters(index + 1, range.Length - index);

                       // Both pieces start from the same input chunk. Each Set returns a chunk
                       // with only the text or the TextRange metadata item replaced, assigned back
                       // before the next Set.
                       var TextLens = LXO.ToLens(TextChunk.text);
                       var RangeLens = LXO.ToLens(TextChunk.metadata).Compose(Metadata.item<TextRange>());

                       var frontTextChunk = textChunk;
                       frontTextChunk = TextLens.Set(frontTextChunk, TextChunkText.New(front.Text));
                       frontTextChunk = RangeLens.Set(frontTextChunk, front);

                       var backTextChunk = textChunk;
                       backTextChunk = TextLens.Set(backTextChunk, TextChunkText.New(back.Text));
                       backTextChunk = RangeLens.Set(backTextChunk, back);

                       return (frontTextChunk, backTextChunk);
                   });
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        public static Either<Failure, Seq<TextChunk>> Split(this TextChunk textChunk, IEnumerable<Int32> indices)
        {
            const string methodName = "Split(TextChunk, IEnumerable`1)";
            Logger.TraceEnter(methodName, null, new[] { nameof(textChunk), nameof(indices) }, new object[] { textChunk, indices });

            var timer = Stopwatch.GetTimestamp();
            Either<Failure, Seq<TextChunk>> result;

            try
            {
                result = SplitAccumulator(textChunk, indices, Seq<TextChunk>());
            }
            catch (Exception e)
            {
                Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new[] { "$exception" }, new object[] { e });
                throw;
            }

            Logger.TraceLeave(methodName, null, timer, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { result });
            return result;
        }

        /// <summary>
        /// Each step appends the front piece and recurses on the back, shifting the remaining
        /// indices by head because the back starts there. On length 10, indices [3, 7] become 3,
        /// then 4 on the back, giving pieces of 3, 4 and 3 characters. Indices must ascend: a later
        /// smaller one shifts below zero and fails. A duplicate shifts to 0 and adds an empty
        /// piece. Any failure is returned alone and the pieces gathered so far are dropped.
        /// </summary>
        internal static Either<Failure, Seq<TextChunk>> SplitAccumulator(TextChunk textChunk, IEnumerable<Int32> indices, Seq<TextChunk> accumulator)
        {
            return
                indices.Match(
                    // No indices left
                    () => accumulator.Add(textChunk),
                    (head, tail) => Split(textChunk, head).Match(
                        splits => SplitAccumulator(splits.Item2, tail.Map(x => x - head), accumulator.Add(splits.Item1)),
                        (failure) => failure
                        )
                    );
        }
    }
}
