using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using JetBrains.Annotations;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Gather.Dynamic
{
    /// <summary>
    /// Handles the comparison of two input texts and returns a set of simple change objects
    /// and the updated text based upon those changes
    /// </summary>
    public static class ChangeAssessor
    {
        #region public API

        /// <summary>
        /// Creates a list of textual <see cref="TextChange"/>s
        /// </summary>
        [NotNull, ItemNotNull]
        public static List<TextChange> TextualChangesFor([NotNull] string originalText, [NotNull] string rangeText)
        {
            // Zip stops at the shorter side, so paragraphs added or removed at the end produce no
            // TextChange. Indices are positions after splitting on '\r', starting at 0.
            return originalText.Split('\r').Zip(rangeText.Split('\r'))
                .Select((x, index) => new TextChange(index, x.Item1.Trim(), x.Item2.Trim()))
                .Where(x => x.oldText != x.newText).ToList();
        }

        /// <summary>
        /// Updates a set of paragraph strings with the changes provided and returns the updated set of paragraph strings
        /// </summary>
        [NotNull, ItemNotNull]
        public static Either<Failure, string[]> UpdatedText([NotNull] string[] paragraphStrings,
            [NotNull] List<TextChange> changes, [NotNull] string originalText)
        {
            // Split the same way as TextualChangesFor so change.paragraphIndex lines up with these
            // entries.
            var originalParagraphs = originalText.Split('\r');
            foreach (var change in changes)
            {
                // Candidates are matched by exact text, untrimmed on this side, while oldText was
                // trimmed, so surrounding whitespace prevents a match.
                var candidates = paragraphStrings.Select((x, index) => new Candidate(index, x))
                    .Where(x => x.text == change.oldText).ToList();

                // Changes are applied in order and mutate paragraphStrings in place, so a later
                // change can match text written by an earlier one.
                switch (candidates.Length())
                {
                    case 1:
                    {
                        var candidateIndex = candidates.Single().index;
                        paragraphStrings[candidateIndex] = change.newText;
                        break;
                    }

                    // Several identical paragraphs; position and neighbours decide which one to
                    // replace.
                    case var n when n > 1:
                    {
                        var result = getUsingIndex(originalParagraphs, paragraphStrings, change, candidates);
                        if (result.IsLeft)
                        {
                            // The first failure stops processing; changes already applied stay
                            // written into the caller's array.
                            return result;
                        }

                        break;
                    }

                    // Zero candidates means the old text is no longer present.
                    default:
                    {
                        return Failure.New($"Could not locate text '{change.oldText}' to make the change");
                    }
                }
            }

            return paragraphStrings;
        }

        #endregion

        #region private API

        /// <summary>
        /// Called only if there is more than one candidate
        /// Attempts to calculate intelligently which one of the candidates is most likely the correct one
        /// </summary>
        private static Either<Failure, string[]> getUsingIndex(string[] originalParagraphs, string[] paragraphStrings,
            TextChange change, [NotNull, ItemNotNull] IEnumerable<Candidate> candidates)
        {
            // more than one possible match, chose the best one
            var originalNumberParagraphs = originalParagraphs.Length;
            // Stretches original positions to the current paragraph count, e.g. 50 paragraphs now
            // versus 40 originally gives scale 1.25, so index 8 is expected near 10.
            var scale = paragraphStrings.Length / (float)originalNumberParagraphs;
            var index = change.paragraphIndex;
            var scaledExpectedIndex = index * scale;

            // find the index closest to the change we are expecting
            var nearestCandidate = candidates.OrderBy(x => Math.Abs(x.index - scaledExpectedIndex)).First();
            
            // get the corresponding previous and next paragraphs so we can validate the actual match
            var nextParagraph = change.paragraphIndex + 1 < originalParagraphs.Length
                ? originalParagraphs[change.paragraphIndex + 1]
                : string.Empty;
            // Neighbours outside either array count as empty, so a first or last paragraph can
            // still match on that side.
            var previousParagraph = change.paragraphIndex > 0
                ? originalParagraphs[change.paragraphIndex - 1]
                : string.Empty;

            // get the next and previous candidate with safe bounds checking
            var candidateNextParagraph = nearestCandidate.index + 1 < paragraphStrings.Length
                ? paragraphStrings[nearestCandidate.index + 1]
                : string.Empty;
            // Candidate neighbours are read before any replacement, so they reflect current text.
            var candidatePreviousParagraph = nearestCandidate.index > 0
                ? paragraphStrings[nearestCandidate.index - 1]
                : string.Empty;

            // double check our candidate is at least within 20% of our expected position so we dont just have a random match
            // return a failure if we fail
            if (isCloseToScaledIndex(nearestCandidate.index, scaledExpectedIndex))
            {
                // check the corresponding paragraph before and after matches
                // note its also possible we just have the first / last paragraphs which will both be the same
                if (candidateNextParagraph == nextParagraph || candidatePreviousParagraph == previousParagraph)
                {
                    // Only one neighbour has to agree; the nearest candidate is used even if
                    // another candidate would match both sides.
                    var index2 = nearestCandidate.index;
                    paragraphStrings[index2] = change.newText;
                    return paragraphStrings;
                }
            }

            return Failure.New($"Could not locate text '{change.oldText}' to make the change");
        }

        /// <summary>
        /// Returns whether the given candidate is close to its expected index or not
        /// </summary>
        private static bool isCloseToScaledIndex(int candidateIndex, float scaledExpectedIndex)
        {
            // Tolerance is 20% of the expected index plus one, e.g. expected 10 allows indices
            // strictly within 3 of it, so 8 to 12; near index 0 only the exact position or one
            // beside it passes.
            return Math.Abs(candidateIndex - scaledExpectedIndex) < scaledExpectedIndex * 0.2 + 1;
        }

        #endregion
    }
}
