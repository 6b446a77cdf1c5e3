/*
 * Extension methods that derive updated SectionsData values from Word interop objects and gathered
 * paragraph data. They cover quote ranges from an array of ranges, bookmark ranges from paired
 * start and end bookmarks, and reference maps from style settings or cross-reference fields. Each
 * method chains With or a lens Set on its sections value and returns the last value it produced.
 * Every call follows the same trace pattern: log entry with argument names and values, take a
 * start timestamp, then log exit with either the result or the exception before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using static TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter;
using static TorvoTor.PerfectIt.Core.Helpers.SectionsDataExtensions;
using static TorvoTor.PerfectIt.Core.Helpers.StringExtensions;

namespace PerfectIt.Helpers {

    public static class SectionsDataExtensions {
        /// <summary>
        /// Shared logger for the trace-enter and trace-leave calls made by all four methods here.
        /// </summary>
        static readonly TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter logger =
            TorvoTor.Logging.NLog.Tracer.Adapters.LogManagerAdapter.GetLogger(typeof(SectionsDataExtensions));


        public static SectionsData UpdateQuoteRanges(this SectionsData sections, Range[] quoteRangesToSkip) {
            logger.TraceEnter(nameof(UpdateQuoteRanges), null, new[] { "sections", "quoteRangesToSkip" }, new object[] { sections, quoteRangesToSkip });
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            SectionsData ret; try {
            // A null array returns sections untouched. Otherwise the fold visits every index and
            // stores each non-null range under QuoteKey.New(i). Keys therefore match array
            // positions and null entries leave gaps: for example, ranges [r0, null, r2] give keys
            // 0 and 2.
            ret = quoteRangesToSkip == null? sections : Enumerable.Range(0, quoteRangesToSkip.GetLength(0)).Aggregate(
                sections,
                (s, i) => {
                    if(quoteRangesToSkip[i] == null)
                        return s;

                    var bounds = TextBounds.New(quoteRangesToSkip[i].Start, quoteRangesToSkip[i].End);
                    return s.With(
						null,
						null,
						s.QuoteRanges.AddOrUpdate(QuoteKey.New(i), bounds)
					);
                }
            );
            } catch (System.Exception ex) { 
                logger.TraceLeave(nameof(UpdateQuoteRanges), null, sw, Stopwatch.GetTimestamp(), new[] { "exception" }, new object[] { ex });
                // A bare throw keeps the original stack trace after the failure has been logged.
                throw;

            }

            logger.TraceLeave(nameof(UpdateQuoteRanges), null, sw, Stopwatch.GetTimestamp(), new string[] { null }, new object[] { ret });
            return ret;
        }

        /// <summary>
        /// Builds a map from bookmark id to start and end positions, then keeps only the ids that
        /// received both.
        /// </summary>
        public static SectionsData PopulateBookmarks(this SectionsData sections, Bookmarks bookmarks) {
            logger.TraceEnter(
                nameof(PopulateBookmarks), null
                , new[] { "sections", "bookmarks" }
                , new object[] { sections, bookmarks }
            );

            long sw = System.Diagnostics.Stopwatch.GetTimestamp();
            SectionsData ret = default(SectionsData);

            try {
                int paraID = 0;
                int startPy = 0;
                int endPy = 0;

                // Empties the bookmark map first, so only bookmarks found in this pass end up in
                // the result.
                sections = sections.With(null, null, null, Map<BookmarkKey, TextBounds>.Empty);

                foreach (Bookmark bm in bookmarks) {
                    // A bookmark whose name or position throws is skipped, and the loop moves on
                    // to the next one.
                    try {
                        // Upper-casing makes the prefix test case-insensitive, so pibmst3 and
                        // PIBMST3 both match.
                        string xx = bm.Name.ToUpper();

                        int lenBuf = xx.Length;

                        int StartExtIndex = 0;

                        // A PIBMST name supplies a range start and a PIBMED name supplies a range
                        // end; any other name leaves both positions at 0, so nothing is stored for
                        // it.
                        if (lenBuf >= 6 && xx.Substring(0, 6) == "PIBMST") {
                            startPy = bm.Start;

                            // Make sure have at least 1 for checking if in bookmark
                            if (startPy == 0)
                                startPy = 1;

                            // Any characters after the six-letter prefix are read as the range id.
                            if (lenBuf > 6)
                                StartExtIndex = 6;
                        }
                        else if (lenBuf >= 6 && xx.Substring(0, 6) == "PIBMED") {
                            endPy = bm.End;

                            if (lenBuf > 6)
                                StartExtIndex = 6;
                        }

                        if (StartExtIndex > 0) {
                            // For example, PIBMED12 gives suffix 12 and paraID 12, while a
                            // non-numeric suffix leaves paraID at the value from the previous
                            // bookmark.
                            string xbuf = xx.Substring(StartExtIndex, lenBuf - StartExtIndex);

                            if (xbuf.IsNumeric()) {
                                paraID = Convert.ToInt32(xbuf);
                            }
                        }
                        else {
                            // A bare six-letter prefix falls back to id 0.
                            paraID = 0;
                        }

                        // Set new start position
                        if (startPy > 0) {
                            // Start and end bookmarks with the same id merge into one entry, so
                            // PIBMST4 and PIBMED4 fill both halves of key 4.
                            sections = SectionsData.bookmarkRanges.Set(sections.BookmarkRanges.AddOrUpdateStartRange(BookmarkKey.New(paraID), TextPosition.New(startPy)), sections);
                        }

                        // Set new end position
                        if (endPy > 0) {
                            sections = SectionsData.bookmarkRanges.Set(sections.BookmarkRanges.AddOrUpdateEndRange(BookmarkKey.New(paraID), TextPosition.New(endPy)), sections);
                        }

                        // Reset for each bookmark so that a position never carries over into the
                        // next one.
                        startPy = 0;
                        endPy = 0;
                    }
                    catch (Exception) {
                    }
                }

                // Check for any ranges without both starts and ends.
                sections = SectionsData.bookmarkRanges.Set(sections.BookmarkRanges.Filter((_, m) => m.HasStart && m.HasEnd), sections);
                ret = sections;
            }
            catch (System.Exception ex) { 
                logger.TraceLeave(nameof(PopulateBookmarks), null, sw, Stopwatch.GetTimestamp()
                    , new[] { "exception" }, new object[] { ex }
                );
                throw;
            }

            logger.TraceLeave(nameof(PopulateBookmarks), null, sw, Stopwatch.GetTimestamp()
                , new string[] { null }, new object[] { ret }
            );
            return ret;
        }
		
        public static SectionsData PrepareReferences(this SectionsData sections, CheckType checkType, StyleDefinition currentStyle, GatherData gatherData) {
            logger.TraceEnter(nameof(PrepareReferences), null
                , new[] { "sections", "checkType", "currentStyle", "gatherData" }
                , new object[] { sections, checkType, currentStyle, gatherData });

            long sw = System.Diagnostics.Stopwatch.GetTimestamp();
            SectionsData ret = default(SectionsData);

            try {
                // Without gathered data there are no paragraph types to work from, so sections is
                // returned as is.
                if (gatherData == null) {
                    ret = sections;
                }
                else {
                    // When references are ignored, each flag returned by
                    // MakeDocArryToRemoveReferencesList is stored under its position: flags
                    // [false, true] give ParagraphKey 0 mapped to false and 1 mapped to true. If
                    // either gathered array is null, the map is empty.
                    if (currentStyle.GlobalSettings.GetIgnoreReferences()) {
                        var len = gatherData?.arrExpectedParaTypes?.Length ?? 0;
                        var arrExpectedParaTypesOut = new int[len];
                        var removeTagsMap =
                            (gatherData.arrExpectedParaTypes != null && gatherData.arrParagraphStrings != null)
								? ((IEnumerable<bool>)GatherFromString.MakeDocArryToRemoveReferencesList(gatherData.arrExpectedParaTypes,
                                    gatherData.arrParagraphStrings, arrExpectedParaTypesOut))
                                .Map((e, m) => (ParagraphKey.New(e), m)).ToMap()
                            : Map<ParagraphKey, bool>.Empty;

                        // The map fills the tenth With slot, and reference ranges are then filled
                        // from the expected paragraph types; the flag passed is true only for the
                        // AbbrevInTwoForms check.
                        ret = sections.With(null, null, null, null, null, null, null, null, null, removeTagsMap)
												.FillReferenceRanges(gatherData.arrExpectedParaTypes, checkType == CheckTypes.AbbrevInTwoForms);
                    }
                    else if (checkType == CheckTypes.AbbrevInTwoForms) {
                        // AbbrevInTwoForms still has its reference ranges filled when references
                        // are not ignored, but with an empty remove map.
                        ret = sections.With(null, null, null, null, null, null, null, null, null, Map<ParagraphKey, bool>.Empty)
												.FillReferenceRanges(gatherData.arrExpectedParaTypes, true);
                    }
                    else {
                        // Any other check with references not ignored leaves sections unchanged.
                        ret = sections;
                    }
                }
            }
            catch (System.Exception ex) { 
                logger.TraceLeave(nameof(PrepareReferences), null, sw, System.Diagnostics.Stopwatch.GetTimestamp()
                    , new[] { "exception" }, new object[] { ex }
                );
                throw;
            }

            logger.TraceLeave(nameof(PrepareReferences), null, sw, Stopwatch.GetTimestamp()
                , new string[] { null }, new object[] { ret }
            );
            return ret;
        }


        /// <summary>
        /// Collects the result ranges of cross-reference add-in fields into a map keyed by match
        /// order.
        /// </summary>
        public static SectionsData PrepareReferencesForEndnote(this SectionsData sections, Fields fields) {
            logger.TraceEnter(nameof(PrepareReferencesForEndnote), null
                , new[] { "sections", "fields" }
                , new object[] { sections, fields }
            );

            long sw = System.Diagnostics.Stopwatch.GetTimestamp();
            SectionsData ret = default(SectionsData);

            try {
                var removeTagsMap = Map<FieldKey, TextBounds>.Empty;
                bool noFields = false;

                // A failure while walking the collection keeps whatever map had been built up to
                // that point.
                try {
                    // A null or empty field collection sets noFields, so sections is returned
                    // unchanged instead of being given an empty map.
                    if (fields == null || fields.Count <= 0) {
                        noFields = true;
                    }
                    else {
                        // fieldIndex counts only matching fields, so keys run 0, 1, 2 with no gaps
                        // even when other fields lie between matches.
                        int fieldIndex = 0;

                        foreach (Field field in fields) {
                            // A field that throws while being read is skipped.
                            try {
                                // Only add-in fields whose code text contains REF _Ref or Ref _Ref
                                // are kept, and the stored bounds are those of the field's result
                                // text rather than its code.
                                if (field.Type == WdFieldType.wdFieldAddin && !string.IsNullOrEmpty(field.Code.Text) && (field.Code.Text.Contains("REF _Ref") || field.Code.Text.Contains("Ref _Ref"))) {
                                    var rangeBounds = TextBounds.New(field.Result.Start, field.Result.End);

                                    // Now add to the map.
                                    removeTagsMap = removeTagsMap.AddOrUpdate(FieldKey.New(fieldIndex), rangeBounds);
                                    fieldIndex++;
                                }
                            }
                            catch {
                            }
                        }
                    }
                }
                catch {
                }

                // When fields exist, the map fills the eighth With slot even if no field matched,
                // in which case the map is empty.
                ret = noFields
                    ? sections
                    : sections.With(
													null,
													null,
													null,
													null,
													null,
													null,
													null,
													removeTagsMap
												);
            }
            catch (System.Exception ex) { 

				logger.TraceLeave(nameof(PrepareReferencesForEndnote), null, sw, Stopwatch.GetTimestamp()
					, new[] { "exception" }, new object[] { ex }
				);
                throw;
            }

            logger.TraceLeave(nameof(PrepareReferencesForEndnote), null, sw, Stopwatch.GetTimestamp()
                , new string[] { null }, new object[] { ret }
            );
            return ret;
        }

    }
}
