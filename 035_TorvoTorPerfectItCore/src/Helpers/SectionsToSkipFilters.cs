/*
 * Builds maps from paragraph keys to text bounds for the paragraphs a predicate selects, pairing
 * each paragraph slice of a draft with its entry in the sections' paragraph ranges by position.
 * The filters decide which blocks count: one keeps any table, the other keeps header-like blocks,
 * and HeaderRangesFor combines RangesFor with that header filter.
 */
using System;
using System.Linq;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.DraftModel.Tables;
using TorvoTor.PerfectIt.DataTypes.Sections;
using LanguageExt;
using TorvoTor.PerfectIt.Core.DataTypes.Gather;
using Bullet = TorvoTor.PerfectIt.DataTypes.DraftModel.Bullet;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    public static class SectionsToSkipFilters
    {
        /// <summary>
        /// Zip pairs slices and ranges in order and stops at the shorter sequence, so both must
        /// list the same paragraphs in the same order or the pairing drifts.
        /// </summary>
        public static Map<ParagraphKey, TextBounds> RangesFor(Func<ConstrainedSlice<TextBlockMarker>, bool> predicate,
            Draft document, SectionsData sections) =>
                document.GetSlices<TextBlockMarker>().Zip(sections.ParagraphRanges)
                    .Where(a => predicate(a.Item1))
                    .Select(a => a.Item2)
                    .ToMap();

        /// <summary>
        /// Keeps every table block whatever its table type, unlike ExistingHeaderFilter, which
        /// rejects Data and Paragraph tables.
        /// </summary>
        public static bool TableFilter(ConstrainedSlice<TextBlockMarker> paragraph) =>
            paragraph.TextBlockType() is Table;

        /// Preserve in document ranges for existing headers and footers.
        public static bool ExistingHeaderFilter(ConstrainedSlice<TextBlockMarker> paragraph) =>
            paragraph.TextBlockType() switch
            {
                NormalParagraph _ => false,
                Bullet _ => false,
                NumberedList _ => false,
                Table t => t.Type switch
                {
                    Data _ => false,
                    Paragraph _ => false,
                    _ => true
                },
                ParaInBullets _ => false,
                ParaInNumberedList _ => false,
                _ => true
            };

        /// <summary>
        /// Returns only the ranges whose paragraph ExistingHeaderFilter accepts.
        /// </summary>
        public static Map<ParagraphKey, TextBounds> HeaderRangesFor(Draft document, SectionsData sections) =>
            RangesFor(ExistingHeaderFilter, document, sections);
    }
}
