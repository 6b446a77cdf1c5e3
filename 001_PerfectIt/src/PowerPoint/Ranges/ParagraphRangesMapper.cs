/*
 * Turns an issue's paragraph-based locations into sentence matches inside live document ranges.
 * Main and reverse locations are mapped the same way, and any Failure short-circuits before the
 * helper combines them into the issue list. For each location, the paragraph's trimmed text is
 * looked up through the helper's range search. The range that belongs to that paragraph is chosen,
 * and the location's sentence offsets are checked against it. The matches are then handed to
 * LocationSentenceMatcher.
 */
using LanguageExt;
using static LanguageExt.Prelude;
using PerfectIt.PowerPoint.Ranges.RangesMappers;
using TorvoTor.PerfectIt.Core.DataTypes;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Utilities;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using static TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

namespace PerfectIt.PowerPoint.Ranges
{
    public class ParagraphRangesMapper
    {
        private readonly RangesMapperHelper rangesMapperHelper;

        public ParagraphRangesMapper(RangesMapperHelper rangesMapperHelper)
        {
            this.rangesMapperHelper = rangesMapperHelper;
        }

        public Either<Failure, Lst<Issue>> MapRangesToLocationsByParagraph(Lst<Issue> state, Issue issue, Draft draft)
        {
            // Reverse locations are only mapped when the main ones succeed, and both results reach
            // the helper together as a tuple.
            return MapRangesToParagraphLocations(issue.MainLocations.Freeze(), draft)
                .Bind(main => MapRangesToParagraphLocations(issue.ReverseLocations.Freeze(), draft)
                    .Map(reverse => (main, reverse)))
                .Map(values => rangesMapperHelper.MapMainAndReverseLocations(state, issue, values));
        }

        private Either<Failure, Lst<Location>> MapRangesToParagraphLocations(Lst<Location> locations, Draft draft)
        {
            return FindRangesByParagraph(locations, draft)
                .Bind(matchedRanges =>
                    LocationSentenceMatcher.MatchSentencesToLocations(locations, matchedRanges));
        }

        private Either<Failure, Lst<SentenceWithMatch>> FindRangesByParagraph(Lst<Location> locations, Draft draft)
        {
            // Any exception thrown while searching becomes a Left Failure carrying this message,
            // instead of escaping to the caller.
            return Prelude.Try(() => FindSentencesByParagraphRange(locations, draft, Seq<SentenceWithMatch>())
                    .Map(z => z.Freeze()))
                .ToFailureEither<Lst<SentenceWithMatch>>("Failed when trying to FindSentencesByParagraphRange");
        }

        private Either<Failure, IEnumerable<SentenceWithMatch>> FindSentencesByParagraphRange(Lst<Location> locations, Draft draft, Seq<SentenceWithMatch> sentences)
        {
            // Every location starts from the same empty sentence sequence, so each location's
            // matches stay separate until they are flattened into one sequence.
            var locationsResult = locations
                .Map(location => GetSentencesFromParagraphNumber(draft.GetSlices<TextBlockMarker>(), sentences, location));

            return Right<Failure, IEnumerable<SentenceWithMatch>>(locationsResult.ToSeq().Flatten());
        }

        private Seq<SentenceWithMatch> GetSentencesFromParagraphNumber(Seq<ConstrainedSlice<TextBlockMarker>> paras, Seq<SentenceWithMatch> sentences, Location location)
        {
            // The paragraph number is used as a zero-based index into the draft's text-block
            // slices. Trimming lets the search ignore surrounding whitespace.
            var searchText = paras.ElementAtOrDefault(location.ParagraphNumber).Text().Trim();

            var ranges = rangesMapperHelper.FindRange(Lst<string>.Empty.Add(searchText));
            // When the range search fails, this location adds no sentences rather than failing the
            // whole mapping.
            return sentences = ranges.Match(right => GetSentencesForParagraphs(paras, sentences, location, searchText, ranges),
                err => sentences);
        }

        private Seq<SentenceWithMatch> GetSentencesForParagraphs(Seq<ConstrainedSlice<TextBlockMarker>> paras, Seq<SentenceWithMatch> sentences, Location location, string searchText, Either<Failure, IEnumerable<IRange>> ranges)
        {
            var r = ranges.RightToList();
            // RightToList gives the single successful range collection. The relevant range is
            // picked from it, and a matching sentence is appended if one is found.
            var l = r.Map(e => e.ToSeq()).Map(list =>
                {
                    var relevant = GetRelevantParagraphRange(list, location.ParagraphNumber, searchText, paras);
                    return relevant.Bind(range => GetSentenceFromParagraphRange(range, location))
                        .Bind(sentence => sentences = sentences.Add(sentence))
                        .Freeze();
                });
            return l.Flatten().ToSeq();
        }

        public Option<IRange> GetRelevantParagraphRange(Seq<IRange> ranges, int paraNumber, string searchText, Seq<ConstrainedSlice<TextBlockMarker>> paras)
        {
            // With no candidate ranges there is nothing to choose from.
            if (ranges.Count < 1)
            {
                return None;
            }

            var index = GetCorrectIndexIfMoreThanOneRangeContainsText(ranges, paraNumber, searchText, paras);

            // The index is rejected when it is out of bounds or points at a range lacking the
            // text. In that case the first range that contains the text is used instead.
            if (index < 0 || index >= ranges.Count || ranges[index].Text.DoesNotContain(searchText))
            {
                index = ranges.ToList().IndexOf(ranges.FirstOrDefault(x => x.Text.Contains(searchText)));
            }

            // The final bounds check turns a failed fallback lookup into None.
            return index >= 0 && index < ranges.Count ? Some(ranges[index]) : None;
        }

        private int GetCorrectIndexIfMoreThanOneRangeContainsText(Seq<IRange> ranges, int paraNumber, string searchText, Seq<ConstrainedSlice<TextBlockMarker>> paras)
        {
            // A single range needs no disambiguation, although the caller still checks that it
            // contains the text.
            if (ranges.Count == 1)
            {
                return 0;
            }

            var containingParagraphs = GetIndexesOfContainingParagraphs(searchText, paras);

            var indexes = containingParagraphs.ToList();
            // The paragraph's position among all paragraphs containing the text selects the range
            // at that position. For example, if paragraphs 2, 5 and 9 contain the text and
            // paraNumber is 5, the result is 1. A paragraph not in the list gives -1, which sends
            // the caller to its fallback.
            return indexes.FindIndex(x => x == paraNumber);
        }

        private Seq<int> GetIndexesOfContainingParagraphs(string searchText, Seq<ConstrainedSlice<TextBlockMarker>> paras)
        {
            return paras.Select(x => x.Text()).ToList().GetAllIndexesOfInstancesContaining(searchText);
        }

        public Option<SentenceWithMatch> GetSentenceFromParagraphRange(IRange range, Location location)
        {
            if (range != null && range.Text.Trim().Contains(location.Sentence.Text.Trim()))
            {
                // When the whole trimmed range is the sentence, the untrimmed range text is kept.
                // Otherwise the sentence's own text is used, and its stored start and end offsets
                // are validated against that text.
                var text = range.Text.Trim() == location.Sentence.Text.Trim() ? range.Text : location.Sentence.Text;
                var start = location.Sentence.RangeStart;
                var end = location.Sentence.RangeEnd;

                if (text.StartAndEndIndexAreValid(start, end))
                {
                    return SentenceWithMatch.New(text, start, end, range);
                }
            }

            return None;
        }
    }
}
