/*
 * Decides whether a span of document text may be analysed by testing it against the range maps
 * held in SectionsData, and builds several of those maps from per-paragraph data. The Fill methods
 * take an array indexed by paragraph, where each element is a type code or a flag. For each
 * paragraph whose element qualifies, they keep that paragraph's ParagraphRanges entry, drop empty
 * results and store the new map through With. Because they read ParagraphRanges, that map has to
 * be filled before they run, or every result is empty. BlankExpectedParasOutsideOfRange rewrites
 * codes for paragraphs outside the StartPoint/EndPoint window and returns an array of the same
 * shape. InsertParagraphRange and RemoveParagraphRange renumber ParagraphRanges keys and shift
 * offsets when a paragraph is added or dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using LanguageExt.UnsafeValueAccess;
using static LanguageExt.Prelude;

namespace TorvoTor.PerfectIt.Core.Helpers
{
    using TorvoTor.PerfectIt.DataTypes.Sections;

    /// <summary>
    /// Extension methods on PerfectIt.DataTypes.Sections.SectionsData
    /// </summary>
    public static class SectionsDataExtensions
    {
        /// <summary>
        /// Checks a range of text to see if it is allowed to be analysed, i.e. is inside the contentStart/End region,
        /// is not explicitly marked "No PerfectIt" by the user, and is not in a table or figure caption.
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRangeAllowed(this SectionsData sections, TextBounds value)
        {
            // Must be in the document bounds region:
            if (!sections.IsRangeInSection(value))
            {
                // Each test returns false at its first failure and all are plain predicates, so
                // the order changes only how much work is done, not the result.
                return false;
            }
            // Exclude explicit, user-defined "No PerfectIt" regions:
            if (!sections.IsRangeOutsideOfSectionsNotToCheck(value))
            {
                return false;
            }
            // Exclude fields marked "No PerfectIt":
            if (!sections.IsRangeOutsideOfFieldsNotToCheck(value))
            {
                return false;
            }
            // Exclude quotes:
            if (!sections.IsRangeOutsideOfQuotes(value))
            {
                return false;
            }
            // Exclude tables:
            if (!sections.IsRangeOutsideOfTables(value))
            {
                return false;
            }
            // Exclude abstracts:
            if (!sections.IsRangeOutsideOfAbstracts(value))
            {
                return false;
            }
            // Exclude figure titles:
            if (!sections.IsRangeOutsideOfFigureTitles(value))
            {
                return false;
            }
            //if text is not in bookmark range, then exclude it
            if (sections.BookmarkRanges.Count > 0 && sections.IsRangeInBookmarks(value) == false)
            {
                // An empty BookmarkRanges places no restriction. Once any bookmark exists, text
                // must lie wholly inside one of them.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Start must be at or after StartPoint, and an EndPoint of zero removes the upper bound.
        /// With StartPoint 100, a range [150,900] passes when EndPoint is 0 but fails when EndPoint
        /// is 500, since 900 &gt; 500.
        /// </summary>
        public static bool IsRangeInSection(this SectionsData sections, TextBounds value) =>
            value.Start >= sections.StartPoint
        &&
            (value.End <= sections.EndPoint || sections.EndPoint == TextPosition.New(0));

        /// <summary>
        /// Is the text range inside one of the bookmark ranges?
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRangeInBookmarks(this SectionsData sections, TextBounds value) =>
            sections.BookmarkRanges.Any(a => a.Item2.Contains(value));

        /// <summary>
        /// Is the text range outside all of the bookmark ranges?
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRangeOutsideOfBookmarks(this SectionsData sections, TextBounds value) =>
            !IsRangeInBookmarks(sections, value);

        /// <summary>
        /// Each In test is true when any entry's bounds (Item2) contain the whole given range, and
        /// the key (Item1) is ignored. An empty map gives false, so the matching Outside test gives
        /// true.
        /// </summary>
        public static bool IsRangeInQuotes(this SectionsData sections, TextBounds value) =>
            sections.QuoteRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfQuotes(this SectionsData sections, TextBounds value) =>
            !IsRangeInQuotes(sections, value);

        public static bool IsRangeInSectionsNotToCheck(this SectionsData sections, TextBounds value) =>
            sections.SectionsNotToCheck.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfSectionsNotToCheck(this SectionsData sections, TextBounds value) =>
            !IsRangeInSectionsNotToCheck(sections, value);

        public static bool IsRangeInFieldsNotToCheck(this SectionsData sections, TextBounds value) =>
            sections.FieldsNotToCheck.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfFieldsNotToCheck(this SectionsData sections, TextBounds value) =>
            !IsRangeInFieldsNotToCheck(sections, value);

        /// <summary>
        /// Is the text range inside one of the header ranges?
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsRangeInHeaders(this SectionsData sections, TextBounds value) =>
            sections.HeaderRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfHeaders(this SectionsData sections, TextBounds value) =>
            !IsRangeInHeaders(sections, value);

        public static bool IsRangeInReferences(this SectionsData sections, TextBounds value) =>
            sections.ReferenceRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfReferences(this SectionsData sections, TextBounds value) =>
            !IsRangeInReferences(sections, value);

        public static bool IsRangeInTables(this SectionsData sections, TextBounds value) =>
            sections.TableRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfTables(this SectionsData sections, TextBounds value) =>
            !IsRangeInTables(sections, value);

        public static bool IsRangeInAbstracts(this SectionsData sections, TextBounds value) =>
            sections.AbstractRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfAbstracts(this SectionsData sections, TextBounds value) =>
            !IsRangeInAbstracts(sections, value);

        public static bool IsRangeInFigureTitles(this SectionsData sections, TextBounds value) =>
            sections.FigureTitleRanges.Any(a => a.Item2.Contains(value));

        public static bool IsRangeOutsideOfFigureTitles(this SectionsData sections, TextBounds value) =>
            !IsRangeInFigureTitles(sections, value);

        #region From dotNetWriter

        /// <summary>
        /// The position of each element in arrExpected is the paragraph index, used both as the
        /// HeaderKey and as the ParagraphKey looked up, and the element is its type code. Blanked
        /// paragraphs and paragraphs missing from ParagraphRanges are filtered out, so keys can
        /// have gaps. A null array leaves any existing HeaderRanges untouched.
        /// </summary>
        public static SectionsData FillHeaderRanges(this SectionsData sections, int[] arrExpected)
        {
            if (arrExpected != null)
            {
                return sections.With(
                    HeaderRanges: arrExpected
                        .Map((n, type) => (HeaderKey.New(n), BlankNormalHeaderIndexRanges(ParagraphKey.New(n), type, sections)))
                        .Filter(m => m.Item2 != TextBounds.Empty)
                        .ToMap());
            }
            else
            {
                return sections;
            }
        }

        private static TextBounds BlankNormalHeaderIndexRanges(ParagraphKey n, int type, SectionsData paraRanges)
        {
            // These seven codes never yield a header range, and every other code keeps the
            // paragraph's bounds. A code 3 paragraph at [40,60] becomes header range [40,60].
            if (type == 10 || type == 6 || type == 7 || type == 12 || type == 35 || type == 32 || type == 34)
            {
                return TextBounds.Empty;
            }

            return paraRanges.ParagraphRanges.Find(n).IfNone(TextBounds.Empty);
        }

        #endregion From dotNetWriter

        #region From dotNetWriter

        /// <summary>
        /// Uses the same index-to-key scheme as FillHeaderRanges. Here a paragraph qualifies
        /// through ParasToRemoveForRefs or the address rule rather than a code list alone.
        /// </summary>
        public static SectionsData FillReferenceRanges(
            this SectionsData sections,
            int[] arrExpected,
            bool includeAddresses)
        {
            if (arrExpected != null)
            {
                return sections.With(
                    ReferenceRanges: arrExpected
                        .Map((n, type) => (ReferenceKey.New(n),
                            TransformReferenceRangeIndexes(ParagraphKey.New(n), type, sections, includeAddresses)))
                        .Filter(m => m.Item2 != TextBounds.Empty)
                        .ToMap());
            }
            else
            {
                return sections;
            }
        }

        private static TextBounds TransformReferenceRangeIndexes(
            ParagraphKey p,
            int type,
            SectionsData sections,
            bool includeAddresses)
        {
            // Code 28 paragraphs qualify through this rule only when the caller passes
            // includeAddresses as true.
            var referenceAddressesIncluded = includeAddresses && type == 28;

            // A paragraph with no entry in ParasToRemoveForRefs counts as false. With
            // includeAddresses false, a code 28 paragraph without an entry is blanked.
            if (!(sections.ParasToRemoveForRefs.Find(p).IfNone(false) | referenceAddressesIncluded))
            {
                return TextBounds.Empty;
            }

            return sections.ParagraphRanges.Find(p).IfNone(TextBounds.Empty);
        }
        #endregion From dotNetWriter

        #region From dotNetWriter
        /// <summary>
        /// Returns the codes with 17 put in place of the code of each paragraph that lies outside
        /// the StartPoint/EndPoint window. Paragraphs with no ParagraphRanges entry keep their
        /// code.
        /// </summary>
        public static int[] BlankExpectedParasOutsideOfRange(this int[] arrExpected, SectionsData sections)
        {
            // With both bounds at or below zero the input array itself is returned, not a
            // rewritten one.
            if (sections.StartPoint <= TextPosition.New(0) && sections.EndPoint <= TextPosition.New(0))
            {
                return arrExpected;
            }

            // A null array or an empty ParagraphRanges also gets the input back as it is.
            if (arrExpected != null && sections.ParagraphRanges.Count > 0)
            {
                // An EndPoint of zero is passed as None instead of a zero position, matching how
                // IsRangeInSection treats a zero end.
                var worker = TextBounds.New(
                    sections.StartPoint,
                    sections.EndPoint == TextPosition.New(0) ? Option<TextPosition>.None : sections.EndPoint);

                // Map supplies the index first, so p here is the paragraph's position in the array
                // and i is its type code.
                return arrExpected.Map((p, i) => CorrectRangeExpectedPara(ParagraphKey.New(p), i, sections, worker)).ToArray();
            }

            return arrExpected;
        }

        /// <summary>
        /// A paragraph whose bounds lie inside contentRange keeps its code. Against a window
        /// [100,500], a paragraph at [480,520] becomes 17.
        /// </summary>
        static int CorrectRangeExpectedPara(ParagraphKey paraKey, int type, SectionsData sections, TextBounds contentRange) =>
            sections.ParagraphRanges.Find(paraKey).Match(
                para => contentRange.Contains(para) ? type : 17,
                type);
        #endregion From dotNetWriter

        /// <summary>
        /// Removes the ParagraphRange from the Sections.ParagraphRanges
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="paragraph"></param>
        /// <returns></returns>
        public static SectionsData RemoveParagraphRange(this SectionsData sections, ParagraphKey paragraph)
        {
            // The value named index is the removed paragraph's Length, which is subtracted from
            // every later range. If the paragraph is missing or Length gives None, sections come
            // back unchanged.
            return sections.ParagraphRanges
                .Find(paragraph)
                .Bind(m => m.Length())
                .Match(
                    index =>
                    {
                        var r = Map<ParagraphKey, TextBounds>();

                        // Lower keys are copied, the removed key is skipped, and higher keys drop
                        // by one. From 0:[0,10], 1:[10,25], 2:[25,40], removing paragraph 1 of
                        // length 15 gives 0:[0,10], 1:[10,25], the new 1 being the old 2 moved
                        // back.
                        foreach (var m in sections.ParagraphRanges)
                        {
                            var p = m.Item1;
                            var tr = m.Item2;

                            // A shifted key p-1 is at least the removed key, so it never clashes
                            // with a copied lower key when added to the map.
                            if (p < paragraph)
                            {
                                r = r.Add(p, tr);
                            }
                            else if (p > paragraph)
                            {
                                // Repop with p-1 key
                                r = r.Add(
                                    new ParagraphKey(p.Value - 1),
                                    new TextBounds(
                                        new TextPosition(tr.Start.ValueUnsafe().Value - index),
                                        new TextPosition(tr.End.ValueUnsafe().Value - index)));
                            }
                        }

                        // Only ParagraphRanges is replaced, so keys in the header, table,
                        // reference and other derived maps are not renumbered here.
                        return sections.With(ParagraphRanges: r);
                    },
                    () => sections);
        }

        /// <summary>
        /// Inserts a new paragraph range into the SectionsData.ParagraphRanges collection
        /// which must be properly ordered for the doc scanner state to work correctly.
        /// </summary>
        /// <param name="sections"></param>
        /// <param name="indexToInsert"></param>
        /// <param name="paragraphText"></param>
        /// <returns></returns>
        public static SectionsData InsertParagraphRange(
            this SectionsData sections,
            ParagraphKey indexToInsert,
            string paragraphText)
        {
            // Keys at or after indexToInsert move up by one and their offsets move right by the
            // text's length, which frees the slot for the new paragraph.
            var ranges = Map<ParagraphKey, TextBounds>();

            foreach (var m in sections.ParagraphRanges)
            {
                var p = m.Item1;
                var tr = m.Item2;

                if (p < indexToInsert)
                {
                    ranges = ranges.Add(p, tr);
                }
                else
                {
                    // Each shifted range must have both Start and End set, since their values are
                    // read directly.
                    ranges = ranges.Add(
                        new ParagraphKey(p.Value + 1),
                        new TextBounds(
                            new TextPosition(tr.Start.ValueUnsafe().Value + paragraphText.Length),
                            new TextPosition(tr.End.ValueUnsafe().Value + paragraphText.Length)));
                }
            }

            // The new paragraph starts where paragraph indexToInsert-1 ends, or at 0 when that key
            // is absent, as when inserting at key 0.
            var r = ranges.Find(new ParagraphKey(indexToInsert.Value - 1))
                .Bind(m => m.End)
                .Map(m => m.Value)
                .IfNone(0);

            // From 0:[0,10], 1:[10,25], inserting 5 characters at key 1 turns the old 1 into
            // 2:[15,30] and makes the new 1 [10,15].
            var t = new TextBounds(
                Some(new TextPosition(r)),
                Some(new TextPosition(r + paragraphText.Length)));

            // No rebuilt key equals indexToInsert, since lower keys stay below it and shifted keys
            // sit above it, so this Add cannot clash. The other range maps are left unadjusted.
            return sections.With(ParagraphRanges: ranges.Add(indexToInsert, t));
        }

        #region From dotNetWriter

        /// <summary>
        /// Follows the FillHeaderRanges scheme, but as an allow list: only the codes in
        /// BlankNormalTableIndexRanges produce table ranges.
        /// </summary>
        public static SectionsData FillTableRanges(this SectionsData sections, int[] arrExpected)
        {
            if (arrExpected != null)
            {
                return sections.With(
                    TableRanges: arrExpected
                        .Map((n, type) => (TableKey.New(n), BlankNormalTableIndexRanges(ParagraphKey.New(n), type, sections)))
                        .Filter(m => m.Item2 != TextBounds.Empty)
                        .ToMap());
            }
            else { return sections; }
        }

        // This is how we remove text that Word cannot tell us is not in a TABLE:
        private static TextBounds BlankNormalTableIndexRanges(ParagraphKey p, int type, SectionsData paraRanges)
        {
            // The twelve listed codes keep the paragraph's bounds when ParagraphRanges has them,
            // and any other code is blanked. Codes 12 and 32 also appear in the header exclusion
            // list, so such paragraphs become table ranges and never header ranges.
            switch (type)
            {
                case 16:
                case 33:
                case 31:
                case 12:
                case 41:
                case 32:
                case 9:
                case 40:
                case 37:
                case 39:
                case 38:
                case 36:
                    return paraRanges.ParagraphRanges.Find(p).IfNone(TextBounds.Empty);

                default:
                    return TextBounds.Empty;
            }
        }
        #endregion From dotNetWriter

        #region From dotNetWriter

        /// <summary>
        /// Only paragraphs with code 8 become figure title ranges, keyed by paragraph index. A null
        /// array keeps the existing map.
        /// </summary>
        public static SectionsData FillFigureTitleRanges(this SectionsData sections, int[] arrExpected)
        {
            if (arrExpected != null)
            {
                return sections.With(
                    FigureTitleRanges: arrExpected
                        .Map((n, x) => (FigureTitleKey.New(n), BlankNormalFigureTitleIndexRanges(ParagraphKey.New(n), x, sections)))
                        .Filter(m => m.Item2 != TextBounds.Empty)
                        .ToMap());
            }
            else
            {
                return sections;
            }
        }

        // This is how we remove text that Word cannot tell us is not part of a
        // Figure title:
        private static TextBounds BlankNormalFigureTitleIndexRanges(ParagraphKey p, int type, SectionsData paraRanges)
        {
            if (type == 8)
            {
                return paraRanges.ParagraphRanges.Find(p).IfNone(TextBounds.Empty);
            }
            else
            {
                return TextBounds.Empty;
            }
        }
        #endregion From dotNetWriter

        #region From dotNetWriter
        /// <summary>
        /// Takes one flag per paragraph instead of a code, and a null array keeps the existing
        /// AbstractRanges.
        /// </summary>
        public static SectionsData FillAbstractRanges(this SectionsData sections, bool[] arrIsAbstract)
        {
            if (arrIsAbstract != null)
            {
                return sections.With(AbstractRanges: arrIsAbstract.AbstractMap(sections));
            }
            return sections;
        }
        #endregion From dotNetWriter

        /// <summary>
        /// First collects the indices whose flag is true, then keeps a paragraph's bounds only for
        /// collected indices. For flags [false,true,true], AbstractKey 1 and AbstractKey 2 get the
        /// bounds of paragraphs 1 and 2.
        /// </summary>
        private static LanguageExt.Map<AbstractKey, TextBounds> AbstractMap(this bool[] a, SectionsData b)
        {
            List<int> abstratParaSet = new List<int>();

            int paraIndex = -1;
            foreach (bool paragraph in a)
            {
                paraIndex++;
                if (paragraph == true)
                {
                    abstratParaSet.Add(paraIndex);
                }
            }

            // Keys come from each paragraph's position in the array. The list lookup scans the
            // collected indices once per paragraph, so cost grows with paragraphs times abstract
            // paragraphs.
            return a
                .Map((n, paragraph) =>
                    (AbstractKey.New(n), BlankNonAbstractIndexRanges(ParagraphKey.New(n), abstratParaSet, b, n)))
                .Filter(m => m.Item2 != TextBounds.Empty).ToMap();
        }

        // This is how we remove text that Word cannot tell us is not part of an Abstract:
        private static TextBounds BlankNonAbstractIndexRanges(
            ParagraphKey p, List<int> abstracts, SectionsData paraRanges, int index) =>
            abstracts.Contains(index) ? paraRanges.ParagraphRanges.Find(p).IfNone(TextBounds.Empty) : TextBounds.Empty;
    }
}
