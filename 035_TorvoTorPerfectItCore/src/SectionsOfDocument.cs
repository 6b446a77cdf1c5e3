/*
 * Records the character ranges of one document that checks must skip or stay within, each as an
 * n-by-2 array whose row i holds its start at [i,0] and its end at [i,1]. Callers set the bounds,
 * paragraph ranges and skip lists, call the Fill methods to derive header and reference rows from
 * per-paragraph type codes, then ask the IsRange methods about each candidate span. A span counts
 * as inside a row only when it lies wholly within it, so a span that merely overlaps a row is
 * treated as outside.
 */
using TorvoTor.PerfectIt.Core.Resources;

namespace TorvoTor.PerfectIt.Core
{
    /// <summary>
    /// Storage class for the ranges of a document that are or are not to be checked
    /// </summary>
    public class SectionsOfDocument
    {
        /// <summary>
        /// Bounds of the part being checked; an EndPoint of zero means no upper limit.
        /// </summary>
        public int StartPoint;
        public int EndPoint;
        public int[,] arrQuoteRanges = null;
        public int[,] arrBookmarkRanges = null;
        public int[,] arrParagraphRanges = null;
        /// <summary>
        /// Filled by FillHeaderRanges and FillReferenceRanges with one row per paragraph; rows for
        /// paragraphs that don't qualify stay at zero.
        /// </summary>
        public int[,] arrHeaderRanges;
        public int[,] arrReferenceRanges;

        public int[,] arrFieldsNotToCheck;
        public int[,] arrSectionsNotToCheck;
        /// <summary>
        /// One flag per paragraph, indexed like arrParagraphRanges, marking the paragraphs whose
        /// ranges FillReferenceRanges copies.
        /// </summary>
        public bool[] arrParasToRemoveForRefs;

        /// <summary>
        /// Tests the span against the document window, then against the section, field and quote
        /// skip lists, any of which excludes it, and last against the bookmark rows, which admit
        /// only spans lying inside a bookmark.
        /// </summary>
        public bool IsRangeAllowed(int iStartOfRange, int iEndOfRange)
        {
            var blnAppliesToSection = true;

            //First check section / fields against document start / end points
            if (iStartOfRange < StartPoint | (iEndOfRange > EndPoint && EndPoint != 0))
            {
                blnAppliesToSection = false;
            }

            if (blnAppliesToSection)
            {
                if (arrSectionsNotToCheck != null)
                {
                    for (var i = 0; i <= arrSectionsNotToCheck.GetUpperBound(0); i++)
                    {
                        if (iEndOfRange <= arrSectionsNotToCheck[i, 1] && iStartOfRange >= arrSectionsNotToCheck[i, 0])
                        {
                            blnAppliesToSection = false;
                            break;
                        }
                    }
                }

                if (arrFieldsNotToCheck != null)
                {
                    for (var i = 0; i <= arrFieldsNotToCheck.GetUpperBound(0); i++)
                    {
                        if (iEndOfRange <= arrFieldsNotToCheck[i, 1] && iStartOfRange >= arrFieldsNotToCheck[i, 0])
                        {
                            blnAppliesToSection = false;
                            break;
                        }
                    }
                }

                if (arrQuoteRanges != null)
                {
                    for (var i = 0; i <= arrQuoteRanges.GetUpperBound(0); i++)
                    {
                        if (iEndOfRange <= arrQuoteRanges[i, 1] && iStartOfRange >= arrQuoteRanges[i, 0])
                        {
                            blnAppliesToSection = false;
                            break;
                        }
                    }
                }

                // Bookmarks restrict only when there are at least two rows, since an upper bound
                // of zero means one row. With rows 10-50 and 80-120, a span from 20 to 40 passes
                // and 45 to 60 fails.
                if (arrBookmarkRanges != null && arrBookmarkRanges.GetUpperBound(0) > 0)
                {
                    blnAppliesToSection = false;
                    for (var i = 0; i <= arrBookmarkRanges.GetUpperBound(0); i++)
                    {
                        if (iEndOfRange <= arrBookmarkRanges[i, 1] && iStartOfRange >= arrBookmarkRanges[i, 0])
                        {
                            blnAppliesToSection = true;
                            break;
                        }
                    }
                }
            }

            return blnAppliesToSection;
        }

        /// <summary>
        /// False only when the span lies wholly inside some header row.
        /// </summary>
        public bool IsRangeOutsideOfHeaders(int iStartOfRange, int iEndOfRange)
        {
            bool blnOutsideOfHeaders = true;
            if (arrHeaderRanges != null)
            {
                for (int i = 0; i <= arrHeaderRanges.GetUpperBound(0); i++)
                {
                    if (iEndOfRange <= arrHeaderRanges[i, 1] && iStartOfRange >= arrHeaderRanges[i, 0])
                    {
                        blnOutsideOfHeaders = false;
                        break;
                    }
                }
            }
            return blnOutsideOfHeaders;
        }

        /// <summary>
        /// Same containment test, applied to the reference rows.
        /// </summary>
        public bool IsRangeOutsideOfReferences(int iStartOfRange, int iEndOfRange)
        {
            bool blnOutsideOfRefs = true;
            if (arrReferenceRanges != null)
            {
                for (int i = 0; i <= arrReferenceRanges.GetUpperBound(0); i++)
                {
                    if (iEndOfRange <= arrReferenceRanges[i, 1] && iStartOfRange >= arrReferenceRanges[i, 0])
                    {
                        blnOutsideOfRefs = false;
                        break;
                    }
                }
            }
            return blnOutsideOfRefs;
        }

        /// <summary>
        /// Needs arrParagraphRanges set first. Rows run to the paragraph count, but the loop stops
        /// at the shorter of the two arrays, so paragraphs beyond arrExpected keep zero rows.
        /// </summary>
        public void FillHeaderRanges(int[] arrExpected)
        {
            arrHeaderRanges = new int[arrParagraphRanges.GetUpperBound(0) + 1, 2];

            int intLocal = arrParagraphRanges.GetUpperBound(0);
            if (arrExpected.GetUpperBound(0) < intLocal)
            {
                intLocal = arrExpected.GetUpperBound(0);
            }

            for (var i = 0; i <= intLocal; i++)
            {
                var blnHeader = false;
                switch (arrExpected[i])
                {
                    // These type codes count as header-like; any other code leaves the paragraph's
                    // row at zero.
                    case (int)Constants.ParaType.IsTitle:
                    case (int)Constants.ParaType.IsSubTitle:
                    case (int)Constants.ParaType.IsHeading:
                    case (int)Constants.ParaType.isChapterHeading:
                    case (int)Constants.ParaType.IsAbstract:
                    case (int)Constants.ParaType.IsFootnote:
                    case (int)Constants.ParaType.IsHeader:
                    case (int)Constants.ParaType.IsCaption:
                    case (int)Constants.ParaType.IsTableHeading:
                        blnHeader = true;
                        break;
                }

                if (blnHeader)
                {
                    arrHeaderRanges[i, 0] = (int)arrParagraphRanges.GetValue(i, 0);
                    arrHeaderRanges[i, 1] = (int)arrParagraphRanges.GetValue(i, 1);
                }
            }
        }

        /// <summary>
        /// Copies a paragraph's range when arrParasToRemoveForRefs flags it or, if
        /// blnIncludeAddresses is true, when its type code is isAddress.
        /// </summary>
        public void FillReferenceRanges(int[] arrExpected, bool blnIncludeAddresses)
        {
            var blnInclude = true;

            arrReferenceRanges = new int[arrParagraphRanges.GetUpperBound(0) + 1, 2];

            int intLocal = arrParagraphRanges.GetUpperBound(0);
            if (arrExpected.GetUpperBound(0) < intLocal)
            {
                intLocal = arrExpected.GetUpperBound(0);
            }

            for (var i = 0; i <= intLocal; i++)
            {
                blnInclude = false;

                if (blnIncludeAddresses)
                {
                    if (arrExpected[i] == (int)Constants.ParaType.isAddress)
                    {
                        blnInclude = true;
                    }
                }

                // The non-short-circuit | always reads the flag, so arrParasToRemoveForRefs must
                // cover every index the loop reaches.
                if (arrParasToRemoveForRefs[i] | blnInclude)
                {
                    arrReferenceRanges[i, 0] = (int)arrParagraphRanges.GetValue(new int[] { i, 0 });
                    arrReferenceRanges[i, 1] = (int)arrParagraphRanges.GetValue(new int[] { i, 1 });
                }
            }
        }

        /// <summary>
        /// Marks as blank every paragraph ending before StartPoint or, when EndPoint is positive,
        /// starting after EndPoint. The array is changed in place and also returned. With
        /// StartPoint 200 and EndPoint 0, a paragraph spanning 150 to 190 is blanked and one
        /// spanning 190 to 260 is kept.
        /// </summary>
        public int[] BlankExpectedParasOutsideOfRange(int[] arrExpected)
        {
            // With neither bound set, every type code stays as it was.
            if (StartPoint > 0 | EndPoint > 0)
            {
                int intLocal = arrParagraphRanges.GetUpperBound(0);
                if (arrExpected.GetUpperBound(0) < intLocal)
                {
                    intLocal = arrExpected.GetUpperBound(0);
                }

                for (var i = 0; i <= intLocal; i++)
                {
                    if (arrParagraphRanges[i, 1] < StartPoint)
                    {
                        arrExpected[i] = (int)Constants.ParaType.blank;
                    }
                    else
                    {
                        if (arrParagraphRanges[i, 0] > EndPoint && EndPoint > 0)
                        {
                            arrExpected[i] = (int)Constants.ParaType.blank;
                        }
                    }
                }
            }
            return arrExpected;
        }
    }
}
