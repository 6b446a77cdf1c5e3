/*
 * Builds the short preview strings shown for a check's issue locations, taking Word ranges stored
 * in a CheckDataModel by issue index and location number. Each public extension method picks the
 * main, extra-main, reverse or extra-reverse range, works on a duplicate of it, and formats the
 * text around it with TextAdjuster.GetTextForListbox. The main path first chooses a per-check
 * formatter. The private helpers widen the duplicate to its sentence, and
 * ExpandRangeAndGetTextAround also captures the match with a few neighbouring characters before
 * doing so.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using PerfectIt.Models;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.Utilities;
using Range = TorvoTor.PerfectIt.Interop.Word.Range;

namespace PerfectIt.Word.Helpers
{
    public static class PreviewTextFormatter
    {
        public static string GetMainOrExtraMainPreviewText(this CheckDataModel currentCheckDataModel,
            CheckType currentCheck, int issueIndex,
            bool isMain, int locationNumber)
        {
            // Both arrays are read up front, but only the one selected by isMain has to hold an
            // entry at this issue and location; otherwise the preview is empty.
            var mainRange = currentCheckDataModel.arrMainMatches.ElementAtOrDefault(issueIndex, locationNumber);
            var extraMainRange = currentCheckDataModel.arrExtraMainMatches.ElementAtOrDefault(issueIndex, locationNumber);
            if ((isMain && mainRange == null) || (!isMain && extraMainRange == null)) return string.Empty;

            // The formatters expand the range they are given, so they get a Duplicate while the
            // stored match keeps its bounds and supplies the text to highlight.
            var rngToUse = isMain ? mainRange.Duplicate : extraMainRange.Duplicate;
            if (rngToUse == null) return string.Empty;

            // Ellipses get a sentence-based window and undefined abbreviations show the bare
            // match. Missing table titles may show a fixed message. Long sentences and quotes show
            // the whole text with no highlighted match and every '|' removed. Table-title
            // consistency uses the default preview with '|' removed, and all other checks use the
            // default preview.
            return
                currentCheck == Ellipses.CheckType
                    ? PreviewTextForEllipsesCheck(rngToUse)
                    : currentCheck == CheckTypes.AbbrevWithoutDefinitions
                        ? rngToUse.Text
                        : currentCheck == CheckTypes.TableTitlesMissing
                            ? PreviewTextForTableTitlesMissing(currentCheckDataModel, issueIndex, locationNumber,
                                isMain ? mainRange : extraMainRange, rngToUse)
                            : currentCheck == CheckTypes.LongSentences ||
                              currentCheck == CheckTypes.LongQuotes
                                ? TextAdjuster.GetTextForListbox(rngToUse.Text, string.Empty, "").Replace("|", string.Empty)
                                : currentCheck == CheckTypes.TableTitlesConsistency
                                    ? DefaultPreviewText(isMain, mainRange, extraMainRange, rngToUse)
                                        .Replace("|", string.Empty)
                                    : DefaultPreviewText(isMain, mainRange, extraMainRange, rngToUse);
        }

        private static string DefaultPreviewText(bool isMain, Range mainRange, Range extraMainRange, Range range)
        {
            if (range.Text.IsEmpty()) return string.Empty;

            var originalStart = range.Start;
            var originalEnd = range.End;
            // The returned range is this same object, now widened to its sentence.
            var (rangeExpanded, before) = ExpandRangeAndGetTextAround(range);
            // If sentence expansion leaves the range collapsed, the original bounds are restored
            // so the preview is built from the match itself.
            if (range.End == range.Start)
            {
                range.SetRange(originalStart, originalEnd);
            }

            return isMain
                ? TextAdjuster.GetTextForListbox(rangeExpanded.Text, mainRange.Text, before)
                : TextAdjuster.GetTextForListbox(rangeExpanded.Text, extraMainRange.Text, before);
        }

        private static string PreviewTextForTableTitlesMissing(CheckDataModel currentCheckDataModel, int issueIndex,
            int locationNumber, Range mainRange, Range range)
        {
            var source = currentCheckDataModel.arrResultsString.ElementAtOrDefault(issueIndex, 0);
            // Shows the no-heading message when the match text is empty, when the issue's first
            // result string is empty, or when that string lists this location between semicolons.
            // For example, location 3 with a source of ";1;3;" contains ";3;".
            if (range.Text.IsEmpty() || (source.IsNotEmpty() && source.Contains(";" + Convert.ToString(locationNumber) + ";")) ||
                source.IsEmpty()) return Properties.StringResource.NoHeadingFound;
            range.Expand(WdUnits.wdSentence);
            return TextAdjuster.GetTextForListbox(range.Text, mainRange.Text, "").Replace("|", string.Empty);
        }

        private static string PreviewTextForEllipsesCheck(Range range)
        {
            // Match text and absolute start and end are captured before expansion. The sentence
            // start is passed as offset so GetPreviewText can relate these document positions to
            // the sentence text.
            var mainMatch = range.Text;
            var startIdx = range.Start;
            var endIdx = range.End;
            range.Expand(WdUnits.wdSentence);
            var text = range.Text;
            var offset = range.Start;
            return Ellipses.GetPreviewText(text, startIdx, endIdx, 35, "|", mainMatch, offset);
        }

        public static string GetReverseOrExtraReversePreviewText(this CheckDataModel currentCheckDataModel,
            int issueIndex, bool isReverse, int locationNumber)
        {
            // Mirrors the main path for reverse ranges, but always uses the default formatting and
            // does not restore a range that expansion left collapsed.
            var rangeReverse = currentCheckDataModel.arrReverseRanges.ElementAtOrDefault(issueIndex, locationNumber);
            var rangeExtraReverse =
                currentCheckDataModel.arrExtraReverseRanges.ElementAtOrDefault(issueIndex, locationNumber);
            if ((isReverse && rangeReverse == null) || (!isReverse && rangeExtraReverse == null)) return string.Empty;

            var rngToUse = isReverse ? rangeReverse.Duplicate : rangeExtraReverse.Duplicate;
            if (rngToUse.Text.IsEmpty()) return string.Empty;

            var (rangeExpanded, before) = ExpandRangeAndGetTextAround(rngToUse);
            return isReverse
                ? TextAdjuster.GetTextForListbox(rangeExpanded.Text, rangeReverse.Text, before)
                : TextAdjuster.GetTextForListbox(rangeExpanded.Text, rangeExtraReverse.Text, before);
        }
        private static (Range range, string before) ExpandRangeAndGetTextAround(Range range)
        {
            // before starts as the match text, which is what is returned if widening throws.
            string before = range.Text;
            var originalStart = range.Start;
            var originalEnd = range.End;
            try
            {
                // Widening by two characters each way captures the match with its immediate
                // neighbours. The bounds are then reset so the sentence expansion below starts
                // from the match itself. Any exception is caught and only the reset is done.
                range.MoveStart(WdUnits.wdCharacter, -2);
                range.MoveEnd(WdUnits.wdCharacter, 2);

                before = range.Text;

                range.SetRange(originalStart, originalEnd);
            }
            catch
            {
                range.SetRange(originalStart, originalEnd);
            }

            // Mutates and returns the caller's range, so callers see it expanded too.
            range.Expand(WdUnits.wdSentence);
            return (range, before);
        }
    }
}
