/*
 * Assembles a RangesMapper from three functions: one to search the presentation for a list of
 * terms, one to grow a found range to its sentence, and one to filter ranges for a check. The
 * search function closes over the presentation and the cache passed to Build, so every search uses
 * that same cache.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.Utilities;
using LanguageExt;
using Microsoft.Office.Core;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Ranges.RangeFilters;
using PerfectIt.PowerPoint.Vsto.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PerfectIt.PowerPoint.Ranges
{
    public static class RangesMapperBuilder
    {
        public static RangesMapper Build(Presentation activePresentation, Seq<TextRange> cache)
        {
            return new RangesMapper(
                           FindRangesFunc(activePresentation, cache),
                                ExpandToSentence,
                                FilterRanges);
        }

        static Func<Lst<string>, IEnumerable<IRange>> FindRangesFunc(Presentation activePresentation, Seq<TextRange> cache)
        {
            return terms => activePresentation
                            .Find(cache, terms, 0, MsoTriState.msoTrue, MsoTriState.msoFalse)
                            .Map(PerfectItTextRange.New);
        }

        static IEnumerable<PerfectItTextRange> ExpandToSentence(IRange range)
        {
            // The cast throws if the range is not a PerfectItTextRange, so only ranges produced by
            // the search function belong here.
            var textRange = ((PerfectItTextRange)range).Range;

            // Hyperlink status is read from the original range before expansion and then applied
            // to every expanded piece.
            var isHyperlink = textRange.IsHyperlink();

            var rangesList = textRange.ExpandToSentence().ToList();

            // Pieces are joined only when expansion gives more than one range and the first is
            // non-blank but lacks the found text. For example, three pieces whose first omits the
            // term become one joined range.
            if (rangesList.Count > 1 && rangesList[0].Text.IsNotBlank() && !rangesList[0].Text.Contains(textRange.Text))
            {
                var joiningRangesOption = rangesList.JoinMultipleTextRanges();
                // The list is cleared after the join has already produced its result. The list
                // then holds only the joined range, or nothing if the join returns None.
                rangesList.Clear();
                rangesList = joiningRangesOption.Match(r => rangesList.AddRangeToList(r), () => rangesList);
            }

            return rangesList.Map(r => PerfectItTextRange.New(r, isHyperlink));
        }

        /// <summary>
        /// Adds to the list and returns that same list so the call fits inside the Match lambda.
        /// </summary>
        static List<TextRange> AddRangeToList(this List<TextRange> rangesList, TextRange range)
        {
            rangesList.Add(range);
            return rangesList;
        }

        static Either<TorvoTor.DataTypes.Failure, Lst<IRange>> FilterRanges(
                                                                    CheckType check,
                                                                    Lst<IRange> ranges)
        {
            // The personal-titles filter comes before the acronym filter in this list.
            var filters = Prelude.List<FilterRanges.RangesFilter>(PersonalTitlesFilter.Filter, AcronymRangesFilter.Filter);
            // The global-qualified name is needed because this method is itself called
            // FilterRanges, which hides the class of that name.
            return global::PerfectIt.PowerPoint.Ranges.FilterRanges.Filter(filters, check, ranges);
        }
    }
}
