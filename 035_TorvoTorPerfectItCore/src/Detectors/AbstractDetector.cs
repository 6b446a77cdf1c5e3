/*
 * Marks which text blocks of a draft belong to an abstract by setting their IsAbstract flag on
 * each ConstrainedSlice. DetectAbstractHeadersAndParagraphs flags a header whose text reads like
 * an abstract or summary heading. MakeHeadersBeforeStructuredAbstractNonCountable then runs three
 * passes over the draft's slices, each taking the previous pass's output. MarkAbstractSections
 * walks forward from a flagged header, with mutable locals captured by its mapping lambda, and
 * decides where the abstract ends. MarkParagraphsUnderAbstractHeadings flags short runs under
 * candidate headings, and ClearAbstractRunningToEnd removes a flagged region that reaches the last
 * slice.
 */
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Headers;
using LanguageExt;

namespace TorvoTor.PerfectIt.Core.Detectors
{
    public static partial class AbstractDetector
    {
        /// <summary>
        /// Only blocks whose type reports a header level are examined; every other slice is
        /// returned unchanged.
        /// </summary>
        static ConstrainedSlice<TextBlockMarker> DetectAbstractHeadersAndParagraphs(ConstrainedSlice<TextBlockMarker> textBlockMarkerWithSurroundingTextBlockMarkers)
        {
            return textBlockMarkerWithSurroundingTextBlockMarkers.TextBlockType().GetHeaderLevel().Match(_ => SetIsAbstractOnlyIfThere(textBlockMarkerWithSurroundingTextBlockMarkers), () => textBlockMarkerWithSurroundingTextBlockMarkers);
        }

        /// <summary>
        /// The text is trimmed, upper-cased and stripped of leading header numbering before
        /// matching. "Graphical abstract" becomes "GRAPHICAL ABSTRACT" and matches through
        /// EndsWith. "Summary of findings" matches through StartsWith. A non-matching header is
        /// returned as it came, not reset to false.
        /// </summary>
        static ConstrainedSlice<TextBlockMarker> SetIsAbstractOnlyIfThere(ConstrainedSlice<TextBlockMarker> textBlockMarkerWithSurroundingTextBlockMarkers)
        {
            // A null text is treated as empty, so the string calls below do not fail.
            var toCompare = textBlockMarkerWithSurroundingTextBlockMarkers.Text() ?? string.Empty;

            toCompare = toCompare.Trim().ToUpper().RemoveHeaderNumberingFromStartOfString();

            var isAbstract = new List<string>
            {
                "ABSTRACT",
                "SUMMARY"
            }.Contains(toCompare) || toCompare.StartsWith("ABSTRACT") || toCompare.StartsWith("SUMMARY")
                             || toCompare.EndsWith("ABSTRACT");

            return isAbstract
                ? textBlockMarkerWithSurroundingTextBlockMarkers.WithIsAbstract(true)
                : textBlockMarkerWithSurroundingTextBlockMarkers;
        }

        /// <summary>
        /// Pass order matters: the second pass needs the candidate headings from the first, and the
        /// trailing cleanup has to see the flags both earlier passes set.
        /// </summary>
        static Draft MakeHeadersBeforeStructuredAbstractNonCountable(Draft draft)
        {
            return draft.ProcessAllSlices<TextBlockMarker>(slices =>
            {
                var (marked, headings) = MarkAbstractSections(slices);
                marked = MarkParagraphsUnderAbstractHeadings(marked, headings);
                marked = ClearAbstractRunningToEnd(marked);
                return marked;
            });
        }

        /// <summary>
        /// These locals form a state machine shared across calls of the mapping lambda, so slices
        /// must be visited in document order. The abstract state turns on at a flagged header and
        /// stays on until a later header check, a table of contents, or the 20-paragraph limit
        /// turns it off.
        /// </summary>
        static (Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)>, Seq<TextBlockMarker>) MarkAbstractSections(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices)
        {
            var abstractHeader = Option<TextBlockMarker>.None;
            var indexSinceAbstractHeader = 0;
            var countedParagraphs = 0;
            var maximumParagraphs = 20;
            var abstractHeaderText = string.Empty;
            var abstractHeaderLevel = -1;
            var isAbstract = false;
            var isStructuredAbstract = false;
            var candidateHeadings = Seq<TextBlockMarker>.Empty;

            // Slices without a marker pass through untouched and only advance the index.
            return slices.Map(item => item.marker.Match(
                    marker =>
                    {
                        var slice = item.slice;
                        var headerLevelNumber = slice.TextBlockType().HeaderLevel();
                        var headerLevel = slice.TextBlockType().GetHeaderLevel();
                        var text = slice.Text();
                        // The state is sticky: once a flagged header is seen, it stays true until
                        // one of the checks below clears it.
                        isAbstract = isAbstract.OrIsAbstractHeader(slice);
                        (abstractHeader, indexSinceAbstractHeader) = slice.TrackAbstractHeader(abstractHeader, marker, indexSinceAbstractHeader);
                        abstractHeaderText = slice.TrackAbstractHeaderText(text, abstractHeaderText);
                        abstractHeaderLevel = slice.TrackAbstractHeaderLevel(abstractHeaderLevel);
                        // Candidates are gathered only while no flagged abstract header has been
                        // seen. Once one has, the list is reset to empty on every slice.
                        candidateHeadings = candidateHeadings.CollectAbstractHeadingCandidates(slice, marker, text, abstractHeader);

                        if (abstractHeader.IsSome)
                        {
                            // firstAfterAbstractHeader is the first non-blank slice after the
                            // abstract header. It decides whether the abstract is structured,
                            // meaning its first content is itself a header.
                            var firstAfterAbstractHeader = FirstNonBlankAfter(slices, abstractHeader);
                            var isAfterAbstractContent = IsAfterAbstractContent(slices, firstAfterAbstractHeader, marker);
                            isStructuredAbstract = isStructuredAbstract.OrStartsStructuredAbstract(slice, marker, firstAfterAbstractHeader);
                            // The count keeps rising while an abstract header is known, whether or
                            // not the current slice is still abstract.
                            countedParagraphs = CountParagraph(slice, countedParagraphs);

                            // Only headers met while the state is on and within the paragraph
                            // limit can end the abstract.
                            if (IsHeaderToCheck(slice, countedParagraphs, maximumParagraphs, isAbstract))
                            {
                                var level = (HeaderLevel)headerLevel;
                                var levelNumber = (int)headerLevelNumber;
                                var headerText = slice.Text() ?? string.Empty;
                                headerText = headerText.Trim();
                                headerText = headerText.ToUpper();

                                // EndsAbstractAtNewSection returns false only when a new section
                                // is indicated, and the OR then restores true unless the header
                                // also contains a section-ending word. Both conditions must hold
                                // for this step to end the abstract.
                                isAbstract = EndsAbstractAtNewSection(headerText, isAfterAbstractContent, isStructuredAbstract, abstractHeaderText, isAbstract)
                                             || IsStillInAbstract(headerText, isAfterAbstractContent);
                                // For an unstructured abstract, a header at the abstract header's
                                // level or above ends it. Structured abstracts skip this check
                                // because their subheadings are headers too.
                                isAbstract = level.EndsAbstractAtHigherLevel(abstractHeaderLevel, levelNumber, isStructuredAbstract, isAbstract);
                                isAbstract = headerText.EndsUnnumberedAbstract(abstractHeaderText, isAbstract, isStructuredAbstract);
                            }

                            // A table of contents or acronym table header clears the state, and it
                            // stays off for later slices.
                            isAbstract = slice.ExcludeTablesOfContents(isAbstract);
                        }

                        // Past maximumParagraphs (20) counted paragraphs, the state is off for
                        // this and every later slice.
                        isAbstract = isAbstract.WithinParagraphLimit(countedParagraphs, maximumParagraphs);
                        indexSinceAbstractHeader++;
                        return (item.marker, slice.WithIsAbstract(isAbstract));
                    },
                    () =>
                    {
                        indexSinceAbstractHeader++;
                        return item;
                    }))
                .Apply(marked => (marked, candidateHeadings));
        }

        /// <summary>
        /// The last operand uses non-short-circuit &amp;, so every check is evaluated. The result
        /// is true only for a real Header with a header level, while the abstract is active and the
        /// count is at most the limit.
        /// </summary>
        static bool IsHeaderToCheck(ConstrainedSlice<TextBlockMarker> slice, int countedParagraphs, int maximumParagraphs, bool isAbstract)
        {
            return (countedParagraphs <= maximumParagraphs && slice.TextBlockType() is Header && slice.TextBlockType().GetHeaderLevel().IsSome) & isAbstract;
        }

        static bool OrIsAbstractHeader(this bool isAbstract, ConstrainedSlice<TextBlockMarker> slice)
        {
            return slice.IsAbstractHeader() | isAbstract;
        }

        /// <summary>
        /// Each flagged header restarts tracking: it becomes the current abstract header and the
        /// index resets to 0.
        /// </summary>
        static (Option<TextBlockMarker>, int) TrackAbstractHeader(this ConstrainedSlice<TextBlockMarker> slice, Option<TextBlockMarker> abstractHeader, TextBlockMarker marker, int indexSinceAbstractHeader)
        {
            if (!slice.IsAbstractHeader())
            {
                return (abstractHeader, indexSinceAbstractHeader);
            }

            return (marker, 0);
        }

        static string TrackAbstractHeaderText(this ConstrainedSlice<TextBlockMarker> slice, string text, string abstractHeaderText)
        {
            if (!slice.IsAbstractHeader())
            {
                return abstractHeaderText;
            }

            return text;
        }

        /// <summary>
        /// The level is recorded only for word-style headers. Otherwise the previous value is kept,
        /// starting at -1.
        /// </summary>
        static int TrackAbstractHeaderLevel(this ConstrainedSlice<TextBlockMarker> slice, int abstractHeaderLevel)
        {
            if (slice.IsAbstractHeader())
            {
                var level = (HeaderLevel)slice.TextBlockType().GetHeaderLevel();
                var levelNumber = (int)slice.TextBlockType().HeaderLevel();
                if (level.IsWordHeader())
                {
                    return levelNumber;
                }
            }

            return abstractHeaderLevel;
        }

        static bool IsAbstractHeader(this ConstrainedSlice<TextBlockMarker> slice)
        {
            return slice.TextBlockType() is Header && slice.IsAbstract();
        }

        /// <summary>
        /// Unknown blocks count as paragraphs only when IsLongPunctuatedText says they look like
        /// prose.
        /// </summary>
        static int CountParagraph(ConstrainedSlice<TextBlockMarker> slice, int countedParagraphs)
        {
            if (slice.TextBlockType() is NormalParagraph || slice.IsLongPunctuatedText())
            {
                countedParagraphs++;
            }

            return countedParagraphs;
        }

        static bool WithinParagraphLimit(this bool isAbstract, int countedParagraphs, int maximumParagraphs)
        {
            return isAbstract && countedParagraphs <= maximumParagraphs;
        }

        /// <summary>
        /// Finds the header's position, steps past it, skips Blank blocks and returns the next
        /// marker. It is None if the header is last or only blanks follow.
        /// </summary>
        static Option<TextBlockMarker> FirstNonBlankAfter(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, Option<TextBlockMarker> abstractHeader)
        {
            return slices.SkipWhile(item => item.marker != abstractHeader)
                         .Skip(1)
                         .SkipWhile(item => item.slice.TextBlockType() is Blank)
                         .HeadOrNone()
                         .Bind(item => item.marker);
        }

        /// <summary>
        /// True when the current marker is at least three slices after the first content slice.
        /// Example: first content at position 2 makes the current slice count from position 5 on.
        /// </summary>
        static bool IsAfterAbstractContent(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, Option<TextBlockMarker> firstAfterAbstractHeader, Option<TextBlockMarker> current)
        {
            return slices.SkipWhile(item => item.marker != firstAfterAbstractHeader)
                         .Skip(3)
                         .Any(item => item.marker == current);
        }

        static bool OrStartsStructuredAbstract(this bool isStructuredAbstract, ConstrainedSlice<TextBlockMarker> slice, Option<TextBlockMarker> current, Option<TextBlockMarker> firstAfterAbstractHeader)
        {
            // Sticky: becomes true once the first slice after the abstract header is itself a
            // Header.
            return (current == firstAfterAbstractHeader && slice.TextBlockType() is Header) | isStructuredAbstract;
        }

        static bool EndsAbstractAtNewSection(string headerText, bool isAfterAbstractContent, bool structuredAbstract, string abstractHeaderText, bool isAbstract)
        {
            if (abstractHeaderText.NextHeaderNumberIndicatesNewSection(headerText) || HeaderContentIndicatesNewSection(headerText, isAfterAbstractContent, structuredAbstract))
            {
                isAbstract = false;
            }

            return isAbstract;
        }

        static bool IsStillInAbstract(string headerText, bool isAfterAbstractContent)
        {
            return HasNoSectionEndingWords(headerText, isAfterAbstractContent);
        }

        /// <summary>
        /// SECTION_END_WORD also ends the abstract, but only after the abstract has had some
        /// content, so it does not trigger right under the abstract header.
        /// </summary>
        static bool HasNoSectionEndingWords(string headerText, bool isAfterAbstractContent)
        {
            var sectionEndingWords = new List<string>
            {
                "CLOSING_WORD_1",
                "CLOSING_WORD_2",
                "CLOSING_WORD_3",
                "CLOSING_WORD_4",
                "CLOSING_WORD_5",
                "CLOSING_WORD_6",
                "CLOSING_WORD_7",
                "CLOSING_WORD_8",
                "CLOSING_WORD_9",
                "CLOSING_WORD_10"
            };

            if (isAfterAbstractContent)
            {
                sectionEndingWords.Add("SECTION_END_WORD");
            }

            // This is a substring test, so a word embedded inside a longer heading also matches.
            return !sectionEndingWords.Any(headerText.Contains);
        }

        static bool EndsUnnumberedAbstract(this string headerText, string abstractHeaderText, bool isAbstract, bool structuredAbstract)
        {
            // Applies only when neither the abstract header nor the current header carries
            // numbering, and the abstract is unstructured. In that case any checked header ends
            // the abstract.
            if (isAbstract && !structuredAbstract && abstractHeaderText.HasNoHeaderNumber() && headerText.HasNoHeaderNumber())
            {
                isAbstract = false;
            }

            return isAbstract;
        }

        static bool EndsAbstractAtHigherLevel(this HeaderLevel level, int abstractHeaderLevel, int levelNumber, bool structuredAbstract, bool isAbstract)
        {
            if (!structuredAbstract && level.IsSameOrHigherThan(levelNumber, abstractHeaderLevel))
            {
                isAbstract = false;
            }

            return isAbstract;
        }

        static bool IsSameOrHigherThan(this HeaderLevel level, int levelNumber, int abstractHeaderLevel)
        {
            // && binds tighter than ||, so this is (word header with equal level) or (any smaller
            // level number). Example: abstract at 2, header at 1 gives true; header at 3 gives
            // false.
            return level.IsWordHeader() && levelNumber == abstractHeaderLevel || levelNumber < abstractHeaderLevel;
        }

        static bool ExcludeTablesOfContents(this ConstrainedSlice<TextBlockMarker> slice, bool isAbstract)
        {
            if (isAbstract)
            {
                if (slice.TextBlockType() is TableOfContentsHeader || slice.TextBlockType() is TableOfContents || slice.TextBlockType() is TableOfAcronymsHeader)
                {
                    return false;
                }
            }

            return isAbstract;
        }

        static Seq<TextBlockMarker> CollectAbstractHeadingCandidates(this Seq<TextBlockMarker> candidates, ConstrainedSlice<TextBlockMarker> slice, TextBlockMarker marker, string text, Option<TextBlockMarker> abstractHeader)
        {
            // A known abstract header empties the list instead of keeping it, so candidates remain
            // only while no flagged header has appeared.
            return abstractHeader.Match(
                _ => Seq<TextBlockMarker>.Empty,
                () => slice.TextBlockType() is Header && text.IsAbstractHeadingCandidate()
                    ? candidates.Add(marker)
                    : candidates);
        }

        /// <summary>
        /// Same normalisation as SetIsAbstractOnlyIfThere, but here an exact match is required.
        /// </summary>
        static bool IsAbstractHeadingCandidate(this string text)
        {
            text = text.Trim();
            text = text.ToUpper();
            text = text.RemoveHeaderNumberingFromStartOfString();

            return new List<string>
            {
                "ABSTRACT_HEADING_1",
                "ABSTRACT_HEADING_2",
                "ABSTRACT_HEADING_3",
                "ABSTRACT_HEADING_4"
            }.Contains(text);
        }

        static Seq<TextBlockMarker> HeadingsFollowedByFewParagraphs(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, Seq<TextBlockMarker> headings)
        {
            return headings.Filter(heading => HasOneToFourParagraphs(slices, heading));
        }

        /// <summary>
        /// Counts paragraphs after the heading until the next header, stopping once the count
        /// passes 4. Count() forces the lazy TakeWhile so the counter runs. Examples: 3 paragraphs
        /// then a header gives true; 0 gives false; a fifth paragraph pushes the count to 5 and
        /// gives false.
        /// </summary>
        static bool HasOneToFourParagraphs(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, TextBlockMarker heading)
        {
            var paragraphs = 0;

            slices.SkipWhile(item => item.marker != heading)
                  .Skip(1)
                  .TakeWhile(item =>
                  {
                      var textBlockType = item.slice.TextBlockType();
                      if (textBlockType is NormalParagraph || item.slice.IsLongPunctuatedText())
                      {
                          paragraphs++;
                      }

                      return !textBlockType.IsHeader() && paragraphs <= 4;
                  })
                  .Count();

            return paragraphs > 0 && paragraphs <= 4;
        }

        static Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> MarkParagraphsUnderAbstractHeadings(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, Seq<TextBlockMarker> headings)
        {
            return HeadingsFollowedByFewParagraphs(slices, headings).Apply(filtered => MarkParagraphsAfterHeadings(slices, filtered));
        }

        static Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> MarkParagraphsAfterHeadings(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices, Seq<TextBlockMarker> headings)
        {
            // The folded flag carries "inside a candidate section" forward. A listed heading sets
            // it, the blocks after it stay flagged, and the next header clears it. Existing
            // IsAbstract flags are kept by the OR, but they do not start a run themselves.
            return slices.Fold((Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)>.Empty, false), (state, item) =>
            {
                var isAbstract = state.Item2 && !item.slice.TextBlockType().IsHeader() || headings.Any(heading => item.marker == heading);
                return (state.Item1.Add((item.marker, item.slice.WithIsAbstract(isAbstract || item.slice.IsAbstract()))), isAbstract);
            }).Item1;
        }

        /// <summary>
        /// Only Unknown blocks qualify. They need at least one punctuation character and a
        /// WordCount above 10.
        /// </summary>
        static bool IsLongPunctuatedText(this ConstrainedSlice<TextBlockMarker> slice)
        {
            if (slice.TextBlockType() is Unknown)
            {
                var text = slice.Text();
                if (text.Any(char.IsPunctuation) && text.WordCount() > 10)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Nothing changes unless the last slice is flagged, meaning the abstract region runs to
        /// the end.
        /// </summary>
        static Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> ClearAbstractRunningToEnd(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices)
        {
            if (!slices.Last().slice.IsAbstract())
            {
                return slices;
            }

            return ClearTrailingAbstract(slices);
        }

        static Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> ClearTrailingAbstract(Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)> slices)
        {
            // FoldBack walks from the end, clearing each slice up to and including the nearest
            // flagged header. After that header the flag is set and earlier slices are kept as
            // they are. Add appends in reverse order, so Rev restores document order. With no
            // flagged header, every slice is cleared.
            return slices.FoldBack((Seq<(Option<TextBlockMarker> marker, ConstrainedSlice<TextBlockMarker> slice)>.Empty, false), (state, item) =>
                                !state.Item2
                                    ? (state.Item1.Add((item.marker, item.slice.WithIsAbstract(false))), IsTrailingAbstractHeader(item.slice))
                                    : (state.Item1.Add(item), true))
                         .Item1
                         .Rev();
        }

        /// <summary>
        /// Reads the slice as it was before clearing, so the flagged header stops the backward walk
        /// even though it is cleared itself.
        /// </summary>
        static bool IsTrailingAbstractHeader(ConstrainedSlice<TextBlockMarker> slice)
        {
            return slice.TextBlockType() is Header && slice.IsAbstract();
        }
    }
}
