/*
 * Re-maps per-paragraph classification data, computed for an earlier state of a Word document,
 * onto the paragraphs the document has now. The instance entry point reads each current
 * paragraph's position, text, table count, border and list settings, then passes them to the
 * static overload, which does the matching without touching Word. Old and current paragraphs are
 * paired by word count and upper-cased first word. Several passes follow: an offset walk, a repair
 * of equally spaced gaps, a search for runs of three, and a ±2 neighbour search. The assigned type
 * codes are then checked against each paragraph's formatting and back-filled. The result is a new
 * ParagraphAdjustmentData together with a SectionsData whose paragraph ranges are rewritten from
 * the current paragraph bounds.
 */
using System;
using System.Linq;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Services;
using static TorvoTor.PerfectIt.Core.Services.TextAdjuster;
using TorvoTor.PerfectIt.Gather.DataTypes;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Gather.Dynamic;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using static TorvoTor.Utilities.ArrayExtensions;
using static TorvoTor.Utilities.StringExtensions;
using TorvoTor.PerfectIt.DataTypes.Sections;

namespace PerfectIt
{
	/// <summary>
	/// WordArray paragraph adjuster
	/// </summary>
	public class VSTOInterParagraphChangeAdjuster : IInterParagraphChangeAdjuster
	{
	    /// <summary>
	    /// Paragraphs are read from this document at each AdjustFor call, not at construction, so
	    /// every call sees the document as it is then.
	    /// </summary>
	    private readonly Document docTesting;

	    public VSTOInterParagraphChangeAdjuster(Document docTesting)
	    {
	        this.docTesting = docTesting;
	    }

	    /// <summary>
	    /// Re-maps the paragraph adjustment data and the paragraph ranges onto the paragraphs currently in the document.
	    /// </summary>
	    /// <param name="data">Data</param>
	    public (ParagraphAdjustmentData, SectionsData) AdjustFor(ParagraphAdjustmentData data, SectionsData sections)
	    {
	        // The paragraph snapshot is taken first and then handed to the static overload through
	        // Apply, so all matching logic runs on plain values.
	        return
	            ExtractParagraphDetails(docTesting)
	            .Apply(paras => AdjustFor(data, sections, paras));
	    }

	    /// <summary>
	    /// Yields one detail record per paragraph in document order; the static overload numbers
	    /// them from 1 in that order, and that number becomes both the array index and the
	    /// paragraph key.
	    /// </summary>
	    private static Seq<VstoParagraphAdjustmentDetails> ExtractParagraphDetails(Document document)
	    {
	        return document.Paragraphs
	            .Map(ExtractParagraphDetails)
	            .ToSeq();
	    }

	    private static VstoParagraphAdjustmentDetails ExtractParagraphDetails(Paragraph paragraph)
	    {
	        return ExtractParagraphDetails(paragraph.Range);
	    }

	    private static VstoParagraphAdjustmentDetails ExtractParagraphDetails(Range range)
	    {
	        // Only these seven values are read from Word, with the enum-typed border and list
	        // properties cast to int, so the static overload can compare them as plain numbers.
	        return new VstoParagraphAdjustmentDetails(range.Start,
	            range.End,
	            range.Text,
	            range.Tables.Count,
	            (int)range.Borders.OutsideLineStyle,
	            (int)range.Borders.OutsideColorIndex,
	            (int)range.ListFormat.ListType);
	    }

	    /// <summary>
	    /// Re-maps the paragraph adjustment data and the paragraph ranges onto the given paragraph details.
	    /// </summary>
	    /// <param name="data">Data</param>
	    public static (ParagraphAdjustmentData, SectionsData) AdjustFor(ParagraphAdjustmentData data,
	        SectionsData sections,
	        Seq<VstoParagraphAdjustmentDetails> paras)
	    {
	        (ParagraphAdjustmentData, SectionsData) result;

	        int lngCurrParaCount = paras.Count;
	        // Old arrays hold two slots beyond the paragraph count, and paragraphs are numbered
	        // from 1, so subtracting 2 gives the old count; the new expected-type array below is
	        // built with the same +2 length.
	        int lngOldParaCount = data.ExpectedTypes.Length() - 2;
	        // Positive when paragraphs were removed and negative when added. For example, 10 old
	        // and 8 current gives 2, which bounds how far the first matching loop may shift its
	        // offset.
	        int ldiff = lngOldParaCount - lngCurrParaCount;
	        int lngMinParaCount = lngOldParaCount <= lngCurrParaCount ? lngOldParaCount : lngCurrParaCount;

	        // arrays initialized here are the new ones after the document has been modified...
	        int[] arrOldExpectedParaType = data.ExpectedTypes.ToArray();
	        // Working copies of the old per-paragraph data, read by old paragraph number in every
	        // matching pass below.
	        bool[] arrOldIsAbstract = data.IsAbstract.ToArray();
	        int[] arrWordsPerPara = data.WordCountPerParagraph.ToArray();
	        string[] arrSplitStrFirstWord = data.UpperCaseFirstWords.ToArray();
	        int[] oldFigurePoints = data.FigurePoints.ToArray();
	        int[] oldSimpleHeadingCase = data.SimpleHeadingCase.ToArray();
	        
	        // but we need to create new arrays to cope with the new length of the word array...
	        bool[] arrBlnBlank = new bool[lngCurrParaCount + 1]; // true = blank
	        // The new per-paragraph arrays are indexed by current paragraph number from 1. The +2
	        // arrays let the last paragraph's successor be read in the sixth loop without leaving
	        // the array.
	        int[] arrInTable = new int[lngCurrParaCount + 1]; // 0 = n/a; 1 = is in table
	        int[] arrLngInABorder = new int[lngCurrParaCount + 1]; // 0 = n/a; 1 = borders outside are set
	        int[] arrListFormat = new int[lngCurrParaCount + 1]; // 0 = n/a; 3 = WdListType.wdListBullet
	        string[] newArrString = new string[lngCurrParaCount + 1];
	        bool[] newArrIsAbstract = new bool[lngCurrParaCount + 1];
	        int[] NewarrExpected = new Int32[lngCurrParaCount + 2]; // 0 = n/a;
	        string[] newArrParas = new string[lngCurrParaCount + 1];
	        int[] figurePoints = new Int32[lngCurrParaCount + 2];
	        int[] simpleHeadingCase = new Int32[lngCurrParaCount + 2];
	        int[] NewArrInteger = new Int32[lngCurrParaCount + 1];
	        // Indexed by old paragraph number; column 1 holds the current paragraph number it was
	        // matched to, and 0 means unmatched. Rows are sized to the larger count so either
	        // numbering fits.
	        int[,] arrHowAssignmentsWent = lngCurrParaCount > lngOldParaCount
	            ? new int[lngCurrParaCount + 1, 3]
	            : new int[lngOldParaCount + 1, 3];
	        
	        int lngParaCount = 0;

	        // Builds every current-paragraph fact used later: word count, raw text, upper-cased
	        // first word, blankness, table count, border flag and list type. It also rewrites the
	        // section range for each paragraph.
	        foreach (VstoParagraphAdjustmentDetails item in paras)
	        {
	            lngParaCount++;

	            // get number of words in para
	            string strText = item.Text;
	            if (strText.IsNotEmpty())
	            {
	                // Stores the token count minus one. For example, "Hello big world\r" trims to
	                // three space-separated tokens and stores 2. The old WordCountPerParagraph
	                // values are compared against these as is.
	                string[] splitStr = item.Text.Trim().Split(' ');
	                NewArrInteger.SetElementAtOrError(lngParaCount, splitStr.Length - 1);
	            }
	            
	            // the sections (and ranges) have been generated before any modification
	            // so they are completely off base now.
	            // we will re-calc on the fly for now. Ranges and sections will be recalculated at the end
	            // of the PerfectIt run
	            var bounds = TextBounds.New(item.Start, item.End);
	            int key = lngParaCount;
	            // The optics setter returns an updated SectionsData, so sections is reassigned;
	            // paragraph n gets the current Start/End bounds of the n-th paragraph.
	            sections = SectionsDataOptics.paragraphRange(ParagraphKey.New(key)).Set(sections, bounds);

	            if (strText.IsNotEmpty())
	            {
	                // The raw text is saved before cleaning so the stored paragraph text is the
	                // unmodified Word text.
	                newArrParas.SetElementAtOrError(lngParaCount, string.Copy(strText));
	                // Blankness and the first word come from the cleaned text, so a paragraph
	                // whose cleaned text is empty counts as blank even when its raw text is not.
	                strText = TextAdjuster.CleanUpParaText(strText, false);
	            }

	            if (strText.IsNotEmpty())
	            {
	                string[] strSplits = strText.Split();
	                string strFirstWord = strSplits.GetStrFirstWordFromSplit();
	                newArrString.SetElementAtOrError(lngParaCount, strFirstWord.ToUpper());
	            }
	            else
	            {
	                // Blank covers both an empty raw text and a cleaned text that became empty.
	                arrBlnBlank.SetElementAtOrError(lngParaCount, true);
	            }

	            // Stores the table count rather than a 0/1 flag; later checks only test for zero
	            // against non-zero.
	            arrInTable.SetElementAtOrError(lngParaCount, item.TablesCount);

	            // The border flag is set only outside tables, and only for this exact line-style
	            // and colour-index pair.
	            if (arrInTable.ElementAtOrError(lngParaCount) == 0
	                && item.BordersOutsideLineStyle == 1
	                && item.BordersOutsideColorIndex == 0)
	            {
	                arrLngInABorder.SetElementAtOrError(lngParaCount, 1);
	            }

	            arrListFormat.SetElementAtOrError(lngParaCount, item.ListType);
	        }

	        // The offset is added to the current paragraph number to get the old paragraph
	        // compared against it; lblnJigNext defers each shift by one iteration.
	        int lngOffset = 0;
	        int lngCurrWordsCurPara = 0;
	        bool lblnJigNext = false;

	        // First loop. For example, with old paragraphs 1–5 and old 2 deleted (ldiff 1), old 1
	        // matches new 1. Old 2 fails against new 2 and sets the jig, so new 3 is compared with
	        // old 4 and new 4 with old 5. Old 2 and old 3 are left unmatched.
	        for (var pair = 1; pair <= lngMinParaCount; pair++)
	        {
	            if (lblnJigNext)
	            {
	                // The offset steps by one toward ldiff and never passes it, so it can grow to
	                // at most the number of paragraphs removed, or shrink to at most the number
	                // added.
	                if (ldiff > 0 && lngOffset < ldiff)
	                {
	                    lngOffset += 1;
	                }
	                else if (ldiff < 0 && lngOffset > ldiff)
	                {
	                    lngOffset -= 1;
	                }

	                lblnJigNext = false;
	            }

	            lngCurrWordsCurPara = pair + lngOffset;

	            // When paragraphs were removed, a positive offset can push the old index past the
	            // old count; those pairs are skipped.
	            if (lngCurrWordsCurPara <= lngOldParaCount)
	            {
	                // if the new and old formulas have the same word count, it's probably a match (risky)
	                if (arrWordsPerPara.ElementAtOrError(lngCurrWordsCurPara)
	                    == NewArrInteger.ElementAtOrError(pair))
	                {
	                    // now check for the first word...
	                    if (arrSplitStrFirstWord.ElementAtOrError(lngCurrWordsCurPara)
	                        == newArrString.ElementAtOrError(pair))
	                    {
	                        // so it's probably a match - just copy across the values...
	                        NewarrExpected.SetElementAtOrError(pair,
	                            arrOldExpectedParaType.ElementAtOrError(lngCurrWordsCurPara));

	                        newArrIsAbstract.SetElementAtOrError(pair,
	                            arrOldIsAbstract.ElementAtOrError(lngCurrWordsCurPara));
	                        
	                        figurePoints.SetElementAtOrError(pair,
	                            oldFigurePoints.ElementAtOrError(lngCurrWordsCurPara));
	                        
	                        simpleHeadingCase.SetElementAtOrError(pair,
	                            oldSimpleHeadingCase.ElementAtOrError(lngCurrWordsCurPara));

	                        // Records old to new, so later passes can see which old paragraphs are
	                        // already placed and where.
	                        arrHowAssignmentsWent.SetElementAtOrError(lngCurrWordsCurPara, 1, pair);
	                    }
	                }
	                else
	                {
	                    // if the new and old formulas don't have the same word count, it's probably not a match (risky)
	                    if (arrSplitStrFirstWord.ElementAtOrError(lngCurrWordsCurPara)
	                        != newArrString.ElementAtOrError(pair)
	                        && ldiff != 0)
	                    {
	                        // A jig is only requested when both word count and first word differ
	                        // and the counts changed. Equal word counts with a different first
	                        // word produce neither a match nor a jig.
	                        lblnJigNext = true;
	                    }
	                }
	            }
	        }

	        // second loop - repair the holes in the detection caused above...
	        for (var pair = 1; pair <= lngMinParaCount; pair++)
	        {
	            // Second loop. For example, with 5 paragraphs before and after and old 3 edited,
	            // old 2→2 and old 4→4 give currHolder 4 = 2 + 1 + 1. Old 3 is therefore placed at
	            // new 3 even though its text no longer matches.
	            if (arrHowAssignmentsWent.ElementAtOrError(pair, 1) < 1)
	            {
	                for (var pairb = 1; pairb <= 5; pairb++)
	                {
	                    int pairNext = pair + pairb;

	                    if (pairNext <= lngOldParaCount)
	                    {
	                        // Paragraph 1 has no predecessor to anchor on, so the search for it
	                        // stops at once.
	                        if (pair - 1 > 0)
	                        {
	                            int currHolder = arrHowAssignmentsWent.ElementAtOrError(pairNext, 1);
	                            int prevHolder = arrHowAssignmentsWent.ElementAtOrError(pair - 1, 1);

	                            if (prevHolder > 0 && currHolder > 0)
	                            {
	                                // Accepts only when the new spacing between the two anchors
	                                // equals the old spacing, pairb + 1. The unmatched paragraph
	                                // then takes the slot right after the previous anchor.
	                                if (currHolder == prevHolder + 1 + pairb)
	                                {
	                                    figurePoints.SetElementAtOrError(prevHolder + 1,
	                                        oldFigurePoints.ElementAtOrError(pair));
	                                    simpleHeadingCase.SetElementAtOrError(prevHolder + 1,
	                                        oldSimpleHeadingCase.ElementAtOrError(pair));
	                                    newArrIsAbstract.SetElementAtOrError(prevHolder + 1,
	                                        arrOldIsAbstract.ElementAtOrError(pair));
	                                    NewarrExpected.SetElementAtOrError(prevHolder + 1,
	                                        arrOldExpectedParaType.ElementAtOrError(pair));

	                                    arrHowAssignmentsWent.SetElementAtOrError(pair, 1, prevHolder + 1);

	                                    break;
	                                }
	                            }
	                        }
	                        else
	                        {
	                            break;
	                        }
	                    }
	                    else
	                    {
	                        break;
	                    }
	                }
	            }
	        }

	        // now we go through the old array selecting the things to attempt to repeat onto the new.

	        // third loop - look forward through the old supplied data values to see if anything looks like it
	        // has been matched as structure and that it matches the new ones, in particular by text.
	        // in theory, the two distances to the next identified structural element are the same.

	        bool blnCommit = false;
	        int runs = 0;
	        int distance = 0;
	        int nextup = 0;
	        bool blnFire = false;

	        int holds = 0;

	        // Counts old paragraphs still unmatched after the first two passes.
	        for (var i = 1; i <= lngOldParaCount; i++)
	        {
	            if (arrHowAssignmentsWent.ElementAtOrError(i, 1) < 1)
	                holds++;
	        }

	        // The run-of-three search runs only when some old paragraphs are unmatched and their
	        // number differs from ldiff. In the deletion example, two unmatched against ldiff 1
	        // turns it on, while exactly one unmatched after one deletion does not.
	        if (holds == 0)
	            blnCommit = false;
	        else if (holds == ldiff)
	            blnCommit = false;
	        else
	            blnCommit = true;


	        // it is only intended to be applied, now, to small reorganisations of paras.

	        if (blnCommit)
	        {
	            // check the forwards paragraphs; shift back from any past the old length...
	            int fwdPara = 0;
	            for (var pairc = 1; pairc <= lngOldParaCount; pairc++)
	            {
	                if (arrHowAssignmentsWent.ElementAtOrError(pairc, 1) < 1)
	                {
	                    // Walks back from the unmatched paragraph to the nearest earlier matched
	                    // one; its new number becomes the anchor fwdPara. If none is found,
	                    // fwdPara ends at 0 and the block is skipped.
	                    for (int pairCheck = 1; pairCheck <= pairc; pairCheck++)
	                    {
	                        int check = pairc - pairCheck;
	                        fwdPara = arrHowAssignmentsWent.ElementAtOrError(check, 1);

	                        if (fwdPara < 1)
	                        {
	                            // move on because it hasn't matched
	                        }
	                        else
	                        {
	                            break;
	                        }
	                    }

	                    if (fwdPara > 0)
	                    {
	                        // now compare from the head of unmatched to the head of matched,
	                        // but only look for a full match close...

	                        int i = pairc;
	                        // nextup becomes the first matched old paragraph at or after pairc. If
	                        // there is none, nextup keeps its earlier value, which starts at 0.
	                        for (; i <= lngOldParaCount; i++)
	                        {
	                            if (arrHowAssignmentsWent.ElementAtOrError(i, 1)
	                                < 1)
	                            {
	                                // move on because it hasn't matched
	                            }
	                            else
	                            {
	                                nextup = i;
	                                distance = arrHowAssignmentsWent.ElementAtOrError(i, 1);
	                                break;
	                            }
	                        }

	                        // Needs at least three old paragraphs between the unmatched head and
	                        // the next match, so a full run of three fits in the gap.
	                        if (nextup - pairc > 2)
	                        {
	                            for (var y = pairc; y <= nextup - 2; y++)
	                            {
	                                runs = 0;

	                                int offset = 0;
	                                int x = 0;

	                                // Tries new start positions fwdPara through fwdPara + 15. For
	                                // example, with anchor new 1 and old 2–4 unmatched, old 2, 3,
	                                // 4 would be placed at new 3, 4, 5 if offset 2 is the first
	                                // where all three match.
	                                for (; x <= 15; x++)
	                                {
	                                    offset = x;

	                                    for (var xx = 0; xx <= 2; xx++)
	                                    {
	                                        // Each of the three old paragraphs must be unmatched,
	                                        // the new index must be in range, and word count and
	                                        // first word must both agree. Any miss resets the run
	                                        // and moves to the next offset.
	                                        if (arrHowAssignmentsWent.ElementAtOrError(y + xx, 1) < 1
	                                            && fwdPara + x + xx <= NewArrInteger.GetUpperBound(0)
	                                            && arrWordsPerPara.ElementAtOrError(y + xx)
	                                            == NewArrInteger.ElementAtOrError(fwdPara + x + xx)
	                                            && arrSplitStrFirstWord.ElementAtOrError(y + xx)
	                                            == newArrString.ElementAtOrError(fwdPara + x + xx))
	                                        {
	                                            runs++;

	                                            blnFire = true;

	                                            if (runs == 3)
	                                                break;
	                                        }
	                                        else
	                                        {
	                                            runs = 0;
	                                            blnFire = false;
	                                            break;
	                                        }
	                                    }

	                                    if (blnFire)
	                                    {
	                                        if (runs == 3)
	                                            break;
	                                    }
	                                }


	                                // blnFire stays true only when the last offset tried reached a
	                                // run of three; an exhausted offset search leaves it false.
	                                if (blnFire)
	                                {
	                                    // Copies the run into the new arrays, skipping new slots
	                                    // that already hold a type, and records each placed old
	                                    // paragraph.
	                                    for (var xx = 0; xx <= 2; xx++)
	                                    {
	                                        // don't copy over anything already existing when you work backwards....
	                                        if (NewarrExpected.ElementAtOrError(fwdPara + offset + xx) < 1)
	                                        {
	                                            NewarrExpected.SetElementAtOrError(fwdPara + offset + xx,
	                                                arrOldExpectedParaType.ElementAtOrError(y + xx),
	                                                "NewarrExpected",
	                                                417);
	                                            newArrIsAbstract.SetElementAtOrError(fwdPara + offset + xx,
	                                                arrOldIsAbstract.ElementAtOrError(y + xx),
	                                                "newArrIsAbstract",
	                                                421);
	                                            figurePoints.SetElementAtOrError(fwdPara + offset + xx,
	                                                oldFigurePoints.ElementAtOrError(y + xx),
	                                                "figurePoints",
	                                                425);
	                                            simpleHeadingCase.SetElementAtOrError(fwdPara + offset + xx,
	                                                oldSimpleHeadingCase.ElementAtOrError(y + xx),
	                                                "simpleHeadingCase",
	                                                428);

	                                            arrHowAssignmentsWent.SetElementAtOrError(y + xx,
	                                                1,
	                                                fwdPara + offset + xx);
	                                        }
	                                    }

	                                    // Only the first successful run per unmatched head is
	                                    // applied.
	                                    break;
	                                }
	                            }
	                        }
	                    }
	                }
	            }
	        }

	        // now check for paragraphs to add to the word function word count...
	        for (var j = 1; j <= lngMinParaCount; j++)
	        {
	            // Fourth loop: each new paragraph still without a type looks for an unmatched old
	            // paragraph within two positions, j − 2 to j + 2, with equal word count and first
	            // word.
	            if (NewarrExpected.ElementAtOrError(j) < 1)
	            {
	                int backwardsUnit;
	                // The loop does not stop at the first hit, so a later k that also matches
	                // overwrites the copied values, and both old paragraphs are recorded as mapped
	                // to j.
	                for (var k = -2; k <= 2; k++)
	                {
	                    backwardsUnit = j - k;
	                    // backwardsUnit is used only here, to skip k values that would make j − k
	                    // zero or negative.
	                    if (backwardsUnit <= 0)
	                        continue;

	                    if (j + k <= lngOldParaCount && j + k >= 0)
	                    {
	                        if (arrHowAssignmentsWent.ElementAtOrError(j + k, 1) < 1
	                            && arrWordsPerPara.ElementAtOrError(j + k)
	                            == NewArrInteger.ElementAtOrError(j)
	                            && arrSplitStrFirstWord.ElementAtOrError(j + k)
	                            == newArrString.ElementAtOrError(j))
	                        {
	                            NewarrExpected.SetElementAtOrError(j, arrOldExpectedParaType.ElementAtOrError(j + k));
	                            newArrIsAbstract.SetElementAtOrError(j,
	                                arrOldIsAbstract.ElementAtOrError(j + k));
	                            figurePoints.SetElementAtOrError(j, oldFigurePoints.ElementAtOrError(j + k));
	                            simpleHeadingCase.SetElementAtOrError(j,
	                                oldSimpleHeadingCase.ElementAtOrError(j + k));

	                            arrHowAssignmentsWent.SetElementAtOrError(j + k, 1, j);
	                        }
	                    }
	                }
	            }
	        }

	        // fifth loop - check the assignments so far for quirks/unusual cases 
	        // (like figure points being assigned to a list paragraph, or an empty paragraph marked up
	        // as an intro; or a bullet point listed as a style...) and set 'em to wrong...

	        // note that because the data comes from a system which allows for part matching, a lot of
	        // data will not actually be matched here. That's why the first word is reiterated.

	        for (var c = 1; c <= lngCurrParaCount; c++)
	        {
	            // Fifth loop: each assigned type code is checked against the current paragraph's
	            // blankness, table count and list type. A failed check clears the code, figure
	            // points and heading case, but leaves the abstract flag as copied.
	            bool blnGood = true;
	            switch (NewarrExpected.ElementAtOrError(c))
	            {
	                // Code 6 survives only when the list type is wdListBullet or 6.
	                case 6:
	                    if (arrListFormat.ElementAtOrError(c) != WdListType.wdListBullet)
	                    {
	                        if (arrListFormat.ElementAtOrError(c) != 6)
	                            blnGood = false;
	                    }

	                    break;
	                case 7:
	                    if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 8:
	                    if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 9:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 10:
	                    if (arrInTable.ElementAtOrError(c) > 0) blnGood = false;
	                    else if (arrListFormat.ElementAtOrError(c) == WdListType.wdListBullet) blnGood = false;
	                    else if (arrBlnBlank.ElementAtOrError(c)) blnGood = false;
	                    break;
	                case 12:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    break;
	                // Codes 17 and 88 are the only ones here that require the paragraph to be
	                // blank.
	                case 17:
	                case 88:
	                    if (!arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 31:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    else if (arrListFormat.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    break;
	                case 32:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    else if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 33:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    break;
	                case 34:
	                    if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 35:
	                    if (arrListFormat.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    else if (arrBlnBlank.ElementAtOrError(c))
	                        blnGood = false;
	                    break;
	                case 36:
	                case 37:
	                case 38:
	                case 39:
	                case 40:
	                case 41:
	                    if (arrInTable.ElementAtOrError(c) == 0)
	                        blnGood = false;
	                    break;
	                // Unlisted codes below 100, including 0, pass unchecked; codes of 100 or more
	                // must not be blank.
	                default:
	                    if (NewarrExpected.ElementAtOrError(c) >= 100)
	                    {
	                        if (arrBlnBlank.ElementAtOrError(c))
	                        {
	                            blnGood = false;
	                        }
	                    }

	                    break;
	            }


	            if (!blnGood)
	            {
	                NewarrExpected.SetElementAtOrError(c, 0);
	                figurePoints.SetElementAtOrError(c, 0, "NewarrExpected");
	                simpleHeadingCase.SetElementAtOrError(c, 0, "NewarrExpected");
	            }
	        }

	        // sixth loop - fix the blank-ness of headings in view of that matching
	        for (var c = 1; c <= lngCurrParaCount; c++)
	        {
	            // Sixth loop: fills still-unassigned paragraphs from their formatting alone, for
	            // example code 17 for a blank paragraph outside a table.
	            if (NewarrExpected.ElementAtOrError(c) < 1)
	            {
	                if (arrInTable.ElementAtOrError(c) == 0)
	                {
	                    if (arrBlnBlank.ElementAtOrError(c))
	                        NewarrExpected.SetElementAtOrError(c, 17);
	                }

	                // The list check runs after the blank check, so a blank bullet paragraph ends
	                // with 6, not 17.
	                if (arrListFormat.ElementAtOrError(c) == WdListType.wdListBullet)
	                    NewarrExpected.SetElementAtOrError(c, 6);
	                else if (arrListFormat.ElementAtOrError(c) == 6)
	                    NewarrExpected.SetElementAtOrError(c, 6);

	                if (NewarrExpected.ElementAtOrError(c) < 1)
	                {
	                    if (arrInTable.ElementAtOrError(c) > 0)
	                    {
	                        // A table paragraph with no code inherits its neighbours' code only
	                        // when the previous and next paragraphs share the same positive code.
	                        // For paragraph 1 the previous slot read is index 0.
	                        if (NewarrExpected.ElementAtOrError(c - 1) > 0)
	                        {
	                            if (NewarrExpected.ElementAtOrError(c - 1)
	                                == NewarrExpected.ElementAtOrError(c + 1))
	                                NewarrExpected.SetElementAtOrError(c, NewarrExpected.ElementAtOrError(c - 1));
	                        }
	                    }
	                }
	            }
	        }

	        ParagraphAdjustmentData oldData = data;

	        // Only word counts, first words and raw texts are supplied in this first With; the
	        // type-related arrays follow after the abstract pass.
	        data = oldData.With(null,
	            null,
	            NewArrInteger.ToSeq(),
	            null,
	            null,
	            newArrString.ToSeq(),
	            newArrParas.ToSeq());

	        // This pass compares old and new types at the same index, so it is limited to the
	        // shorter array.
	        int abstractPos = Math.Min(NewarrExpected.Length, arrOldExpectedParaType.Length);

	        for (int i = 1; i < abstractPos; i++)
	        {
	            // A gap starts where the new type is 0, the old type is non-zero and the previous
	            // index still agrees between old and new.
	            if (NewarrExpected.ElementAtOrError(i) == 0 &&
	                arrOldExpectedParaType.ElementAtOrError(i) != 0 &&
	                NewarrExpected.ElementAtOrError(i - 1) == arrOldExpectedParaType.ElementAtOrError(i - 1))
	            {
	                // Could be abstract block depending on the next paragraphs
	                var j = i;
	                // j ends at the first index after the gap, where the new type is non-zero or
	                // the old type is 0.
	                while (j < abstractPos && NewarrExpected.ElementAtOrError(j) == 0 &&
	                       arrOldExpectedParaType.ElementAtOrError(j) != 0)
	                {
	                    j++;
	                }

	                var count = j;
	                // Counts agreement between old and new from j onward, capped at six
	                // paragraphs.
	                while (count < abstractPos && NewarrExpected.ElementAtOrError(count)
	                       == arrOldExpectedParaType.ElementAtOrError(count)
	                       && count < j + 6)
	                {
	                    count++;
	                }

	                // Restores the gap only when at least five paragraphs after it agree. For
	                // example, old [_,3,5,5,5,5,5,5,5] against new [_,3,0,5,5,5,5,5,5] at i = 2
	                // gives j = 3 and count 9. That is at least 8, so new[2] becomes 5.
	                if (count >= j + 5)
	                {
	                    // This loop advances the outer i past j as well, so the outer scan resumes
	                    // after the restored block. Only expected types are restored here, not
	                    // abstract flags, figure points or heading case.
	                    for (; i <= j; i++)
	                    {
	                        NewarrExpected.SetElementAtOrError(
	                            i,
	                            arrOldExpectedParaType.ElementAtOrError(i),
	                            "NewarrExpected",
	                            722);
	                    }
	                }
	            }
	        }

	        oldData = data;

	        // Supplies the re-mapped expected types, abstract flags, figure points and heading
	        // case; word counts and texts were set by the earlier With.
	        data = oldData.With(NewarrExpected.ToSeq(),
	            newArrIsAbstract.ToSeq(),
	            null,
	            figurePoints.ToSeq(),
	            simpleHeadingCase.ToSeq(),
	            null,
	            null);

	        // The returned sections carry the current paragraph bounds written in the first loop,
	        // keyed 1 to the current paragraph count.
	        result = (data, sections);

	        return result;
	    }
	}
}
