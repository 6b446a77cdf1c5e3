/*
 * Maps an issue's text locations to document ranges and back, so each location can be tied to the
 * sentence that contains its text. The pipeline runs in a fixed order: search terms are made
 * unique, ranges are found by the helper, the injected filter prunes them, and each range is
 * expanded to its sentence and wrapped as a SentenceWithMatch. LocationSentenceMatcher then
 * matches those sentences back to the locations. Every step returns Either, so the first Failure
 * stops the rest of the chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.Utilities;
using LanguageExt;
using PerfectIt.PowerPoint.Helpers;
using PerfectIt.PowerPoint.Ranges;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using static LanguageExt.Prelude;

namespace PerfectIt.PowerPoint.Ranges.RangesMappers;

public class TextRangesMapper
{
    private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(TextRangesMapper));
    
    /// <summary>
    /// Receives the check type together with the found ranges and may reject them with a Failure,
    /// which then ends the whole mapping.
    /// </summary>
    private readonly Func<CheckType, Lst<IRange>, Either<Failure, Lst<IRange>>> filterRangesFunc;
    /// <summary>
    /// May yield several sentences, but only the first is ever used.
    /// </summary>
    private readonly Func<IRange, IEnumerable<PerfectItTextRange>> expandToSentenceFunc;
    private readonly RangesMapperHelper rangesMapperHelper;

    public TextRangesMapper(Func<CheckType, Lst<IRange>, Either<Failure, Lst<IRange>>> filterRangesFunc, Func<IRange, IEnumerable<PerfectItTextRange>> expandToSentenceFunc, RangesMapperHelper rangesMapperHelper)
    {
        (this.expandToSentenceFunc, this.filterRangesFunc, this.rangesMapperHelper) = (expandToSentenceFunc, filterRangesFunc, rangesMapperHelper);
    }

    /// <summary>
    /// Has the (state, issue) shape of a fold step. If main or reverse mapping fails, the Left is
    /// returned and the issue is left unmodified.
    /// </summary>
    public Either<Failure, Lst<Issue>> MapRangesToLocationsByText(Lst<Issue> state, Issue issue)
    {
        return MapRangesToLocations(issue.TestType, issue.MainLocations.Freeze())
            .Bind(main =>
            {
                return MapRangesToLocations(issue.TestType, issue.ReverseLocations.Freeze())
                    .Map(reverse => (main, reverse))
                    .Bind(values =>
                    {
                        // Extra locations are mutated on the issue here, before the helper merges
                        // main and reverse locations into the state.
                        issue.ExtraMainLocations = GetExtraLocations(issue.TestType,
                            issue.ExtraMainLocations.Freeze(), 
                            values.main, 
                            values.reverse);
                        issue.ExtraReverseLocations = GetExtraLocations(issue.TestType,
                            issue.ExtraReverseLocations.Freeze(),
                            values.main, 
                            values.reverse);
                        state = rangesMapperHelper.MapMainAndReverseLocations(state, issue, values);
                        return Right<Failure, Lst<Issue>>(state);
                    });
            });
    }

    /// <summary>
    /// A failed mapping of extras gives an empty list instead of a Failure, because a Left turns
    /// into no items. Any result already present in main or reverse is dropped.
    /// </summary>
    private IList<Location> GetExtraLocations(CheckType check,  Lst<Location> extraLocations, Lst<Location> main, Lst<Location> reverse) =>
        MapRangesToLocations(check, extraLocations)
        .RightToList()
        .Flatten()
        .Except(main)
        .Except(reverse)
        .ToList();
        
    private Either<Failure, Lst<Location>> MapRangesToLocations(CheckType check, Lst<Location> locations)
    {
        return FindRanges(locations, check)
            .Bind(ranges => filterRangesFunc(check, ranges))
            .Bind(x => TransformRangesIntoSentences(x, check))
            .Bind(matchedRanges => LocationSentenceMatcher.MatchSentencesToLocations(locations, matchedRanges, check));
    }    
 
    /// <summary>
    /// Removes duplicate search terms from the locations and searches for their ranges
    /// </summary>
    private Either<Failure, Lst<IRange>> FindRanges(Lst<Location> locations, CheckType check)
    {
        return FilterOutDuplicateSearchTerms(locations)
            .Bind(x => FindRange(x, check))
            .Map(x => x.Freeze());
    }

    private Either<Failure, IEnumerable<IRange>> FindRange(Lst<Location> locations, CheckType check)
    {
        // Each location is searched by its OriginalText.
        var result = rangesMapperHelper.FindRange(locations.Select(x => x.OriginalText));
        
        //if it doesn't match again we remove trailing chars from the location like A..
        if (check == Ellipses.CheckType && result.IsLeft || (check == Ellipses.CheckType && !result.RightToSeq().SelectMany(x => x).Any()))
        {
            var fromTheBack = locations.Select(x =>
                x.OriginalText.Substring(0,
                    (x.OriginalText.Length - EllipsisTextAdjuster.AmountToTrimAfterEllipsis(x.OriginalText))));

            result = rangesMapperHelper.FindRange(fromTheBack);

            // Second fallback: drops the leading characters before the ellipsis and cleans the
            // whitespace. Whatever this third search returns is the result.
            if (result.IsLeft || !result.RightToSeq().SelectMany(x => x).Any())
            {
                var fromTheFront = locations.Select(x =>
                    x.OriginalText.Substring(EllipsisTextAdjuster.AmountToTrimBeforeEllipsis(x.OriginalText))
                        .CleanWhiteSpace());
                result = rangesMapperHelper.FindRange(fromTheFront);
            }
        }

        return result;
    }
    
    /// <summary>
    /// GroupBy keeps groups in order of first appearance, so the earliest location for each text
    /// survives. Exceptions become a Failure.
    /// </summary>
    public Either<Failure, Lst<Location>> FilterOutDuplicateSearchTerms(Lst<Location> locations)
    {
        // Search term must be unique, so only the first location for each text is kept
        return ExceptionHelpers.ToFailureEither(Prelude.Try(() => locations.GroupBy(x => x.OriginalText).Select( x => x.First())
            .Freeze()));
    }
    
    /// <summary>
    /// Expands each range to its sentence and collects the sentences with their matches
    /// </summary>
    /// <param name="ranges">The list of ranges to process</param>
    /// <param name="check">The Check being processed</param>
    /// <returns>A list of sentences with matches. Can then match them to the Locations to set text formatting</returns>
    private Either<Failure, Lst<SentenceWithMatch>> TransformRangesIntoSentences(Lst<IRange> ranges, CheckType check)
    {

        // Once the accumulator becomes Left, Bind skips every remaining range, and that Failure is
        // the result.
        return ranges.Fold(Right<Failure, Lst<SentenceWithMatch>>(Lst<SentenceWithMatch>.Empty),
            (state, range) => state.Bind(s => TransformRangeIntoSentences(s, range, check)));
    }

    private Either<Failure, Lst<SentenceWithMatch>> TransformRangeIntoSentences(Lst<SentenceWithMatch> state,IRange perfectItTextRange, CheckType check)
    {
        return ExceptionHelpers.ToFailureEither(Prelude.Try(() =>
        {
            // Returns null when no sentence is produced; AddRangeSentences then returns the state
            // unchanged.
            var sentence = expandToSentenceFunc(perfectItTextRange).FirstOrDefault();

            //for PowerPoint we add each search hit as its own sentence so we search the sentence to match the range when marking
            return AddRangeSentences(state, perfectItTextRange, check, sentence);
        }));
    }

    /// <summary>
    /// A range is added only if both the range and the sentence are present, its text is not blank
    /// and it appears in the sentence text. If the builder returns None, the state is kept as it
    /// was.
    /// </summary>
    public static Lst<SentenceWithMatch> AddRangeSentences(Lst<SentenceWithMatch> state, IRange perfectItTextRange, CheckType check,
        IRange sentence) => (perfectItTextRange,sentence) is (not null,not null) && sentence.Text.Contains(perfectItTextRange.Text) &&
                            !perfectItTextRange.Text.IsBlank()
        ? SentenceWithMatchBuilder.BuildSentenceWithMatch(perfectItTextRange.Text,sentence.Text, sentence, check)
           .Match(some => state.AddRange(some), () => state)
        : state;
}
