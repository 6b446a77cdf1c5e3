/*
 * Records the text ranges that later checks should skip: quoted passages, paired PSTART/PEND
 * bookmarks, reference lists, citation fields, tables, figure titles and abstracts. Each extension
 * method takes a SectionsData, replaces one or more of its range maps through With, and returns
 * the result. Callers must keep the returned value, and the methods can be chained. Style settings
 * and the check type decide whether a range map is filled from document data or reset to an empty
 * map.
 */
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using System;
using System.Linq;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Core.Helpers;
using static LanguageExt.Prelude;

namespace PerfectIt.Helpers;

public static class SectionsDataExtensions
{
    /// <summary>
    /// Each non-null range is stored under a QuoteKey equal to its array index, so a null entry
    /// leaves a gap in the keys. Keys that already exist are overwritten. A null array returns the
    /// input unchanged.
    /// </summary>
    public static SectionsData UpdateQuoteRanges(this SectionsData sections, TorvoTor.PerfectIt.Interop.Word.Range[] quoteRangesToSkip)
    {
        if (quoteRangesToSkip == null)
        {
            return sections;
        }

        for (int i = 0; i < quoteRangesToSkip.GetLength(0); i++)
        {
            if (quoteRangesToSkip[i] == null)
            {
                continue;
            }

            TextBounds value = TextBounds.New(quoteRangesToSkip[i].Start, quoteRangesToSkip[i].End);

            sections = sections.With(QuoteRanges: sections.QuoteRanges.AddOrUpdate(QuoteKey.New(i), value));
        }

        return sections;
    }
    /// <summary>
    /// Clears the bookmark map, then pairs bookmarks by the number after their prefix, e.g.
    /// "pstart12" and "PEND12" both map to key 12. Names are upper-cased first, so the prefix match
    /// ignores case.
    /// </summary>
    public static SectionsData PopulateBookmarks(this SectionsData sections, TorvoTor.PerfectIt.Interop.Word.Bookmarks bookmarks)
    {
        // nBookmarkID is declared outside the loop. A PSTART/PEND name with a non-numeric suffix
        // therefore keeps the ID of the previous bookmark, while a bare "PSTART" or "PEND" name
        // gets ID 0.
        int nBookmarkID = 0, nStart = 0, nEnd = 0;

        sections = sections.With(BookmarkRanges: LanguageExt.Map<BookmarkKey, TextBounds>.Empty);

        foreach (Bookmark bookmark in bookmarks)
        {
            // An exception while reading one bookmark drops only that bookmark, and the loop moves
            // on.
            try
            {
                var sName       = bookmark.Name.ToUpper();
                var nNameLength = sName.Length;
                var nOffset     = 0;

                if (nNameLength >= 6 && sName.Substring(0, 6) == "PSTART")
                {
                    nStart = bookmark.Start;

                    // A start at position 0 is moved to 1, because the nStart > 0 test below
                    // treats 0 as "no start".
                    if (nStart == 0)
                        nStart = 1;

                    if (nNameLength > 6) nOffset = 6;
                }
                else if (nNameLength >= 4 && sName.Substring(0, 4) == "PEND")
                {
                    nEnd = bookmark.End;
                    if (nNameLength > 4) nOffset = 4;
                }

                if (nOffset > 0)
                {
                    // With "PSTART12", nOffset is 6 and the length is 8, so sID is "12".
                    var sID = sName.Substring(nOffset, nNameLength - nOffset);
                    if (sID.IsNumeric())
                    {
                        nBookmarkID = Convert.ToInt32(sID);
                    }
                }
                else
                {
                    nBookmarkID = 0;
                }

                if (nStart > 0)
                {
                    sections = sections.With(BookmarkRanges: sections.BookmarkRanges.AddOrUpdateStartRange(BookmarkKey.New(nBookmarkID), TextPosition.New(nStart)));
                }

                if (nEnd > 0)
                {
                    sections = sections.With(BookmarkRanges: sections.BookmarkRanges.AddOrUpdateEndRange(BookmarkKey.New(nBookmarkID), TextPosition.New(nEnd)));
                }

                // These are reset after every bookmark so that a PSTART bookmark never also
                // records a stale end, and the reverse.
                nStart = 0;
                nEnd = 0;
            }
            catch (Exception)
            {
            }
        }

        // Remove any bookmarks without start and end
        sections = sections.With(BookmarkRanges: sections.BookmarkRanges.Filter((key, value) => value.Start.IsSome && value.End.IsSome));

        return sections;
    }
    /// <summary>
    /// A null gatherData returns the sections unchanged. With "ignore references" on, it builds a
    /// per-paragraph removal map and fills the reference ranges, adding addresses only for the
    /// AbbrevInTwoForms check. With the setting off, only AbbrevInTwoForms gets reference ranges,
    /// with an empty removal map. Every other check type is returned unchanged.
    /// </summary>
    public static SectionsData PrepareReferences(this SectionsData sections, CheckType checkType, StyleDefinition currentStyle, TorvoTor.PerfectIt.Core.DataTypes.GatherData gatherData)
    {
        if (gatherData is null)
        {
            return sections;
        }

        if (currentStyle.GlobalSettings.GetIgnoreReferences() == true)
            // Create a bool[] of all paragraph indexes which will be used to remove any references and matching list items (if MS).
            // Use the strings as well as the indexes as bookmarks etc. hold the index order of the document as we step through the document.
        {
            // The int buffer matches the paragraph-type array in length and is handed to the
            // gather routine together with the paragraph strings.
            int nLen = gatherData?.arrExpectedParaTypes?.Length ?? 0;
            int[] arrIgnoreThisParaIfFalse = new int[nLen];

            Map<ParagraphKey, bool> arrExpectedParaTypesToRemove =
                    gatherData.arrExpectedParaTypes is not null
                &&  gatherData.arrParagraphStrings is not null
                ? GatherFromString.MakeDocArryToRemoveReferencesList(
                    gatherData.arrExpectedParaTypes,
                    gatherData.arrParagraphStrings,
                    arrIgnoreThisParaIfFalse)
                    .Map((i, x) => (ParagraphKey.New(i), x))
                    .ToMap()
                : LanguageExt.Map<ParagraphKey, bool>.Empty;

            // The removal map is the thirteenth positional argument of With, after twelve null
            // arguments.
            sections = sections
                .With(null, null, null, null, null, null, null, null, null, null, null, null, arrExpectedParaTypesToRemove)
                .FillReferenceRanges(gatherData.arrExpectedParaTypes,
                    includeAddresses: checkType == CheckTypes.AbbrevInTwoForms);
        }
        else if (checkType == CheckTypes.AbbrevInTwoForms)
        {
            sections = sections
                .With(null, null, null, null, null, null, null, null, null, null, null, null, LanguageExt.Map<ParagraphKey, bool>.Empty)
                .FillReferenceRanges(gatherData.arrExpectedParaTypes, includeAddresses: true);
        }

        return sections;
    }
    /// <summary>
    /// Collects the result ranges of add-in fields whose code text contains "REFLIST" or
    /// "CITATIONS", a case-sensitive match. When fields is null or empty, the existing
    /// FieldsNotToCheck map is kept. Otherwise it is replaced, even by an empty map.
    /// </summary>
    public static SectionsData PrepareReferencesForEndnote(this SectionsData sections, TorvoTor.PerfectIt.Interop.Word.Fields fields)
    {
        var builder = LanguageExt.Map<FieldKey, TextBounds>.Empty;
        int i = 0;

        // If enumerating the fields throws, the matches gathered up to that point are still stored
        // below.
        try
        {
            if (fields is null || fields.Count <= 0)
            {
                return sections;
            }

            foreach (Field field in fields)
            {
                try
                {
                    if (field.Type != WdFieldType.wdFieldAddin)
                        continue;

                    if (string.IsNullOrEmpty(field.Code.Text))
                        continue;

                    if (false == field.Code.Text.Contains("REFLIST")
                    &&  false == field.Code.Text.Contains("CITATIONS"))
                    {
                        continue;
                    }

                    var value = TextBounds.New(field.Result.Start, field.Result.End);
                    builder = builder.AddOrUpdate(FieldKey.New(i), value);

                    // The counter moves only after a match, so keys run 0, 1, 2 over matching
                    // fields only.
                    i++;
                }
                catch
                {
                }
            }
        }
        catch
        {
        }

        sections = sections.With(FieldsNotToCheck: builder);

        return sections;
    }
    /// <summary>
    /// Table ranges are filled from arrExpected when the global "ignore tables" setting is on, or
    /// when this check's style says to ignore abbreviations in tables. Otherwise the map is
    /// cleared.
    /// </summary>
    public static SectionsData PrepareTables(this SectionsData sections, CheckType checkType, StyleDefinition style, int[] arrExpected)
    {
        return
            !style.GlobalSettings.GetIgnoreTables() && !CheckIgnoreAbbreviations(checkType, style)
          ? sections.With(TableRanges: LanguageExt.Map<TableKey, TextBounds>.Empty)
          : sections.FillTableRanges(arrExpected);
    }
    /// <summary>
    /// Scans the rows of the check's settings grid, where column 0 holds the setting label and
    /// column 3 the chosen value. It returns true on the first exact, case-sensitive match. It
    /// returns false when the style has no settings for this check.
    /// </summary>
    private static bool CheckIgnoreAbbreviations(CheckType checkType, StyleDefinition style)
    {
        Option<StyleResults> styleSettingsType = style.GetStyleResultsForCheck(checkType);
        bool bIgnore = styleSettingsType.Match(styleResults =>
        {
            string[,] results = styleResults.Settings;
            for (int i = 0; i <= results.GetUpperBound(0); i++)
            {
                if (results[i, 0] == "Abbreviations in tables" && results[i, 3] == "Ignore abbreviations")
                {
                    return true;
                }
            }
            return false;
        }, () => false);
        return bIgnore;
    }
    /// <summary>
    /// Same rule as for tables: figure-title ranges are filled if either the global setting or the
    /// check-level "ignore abbreviations" option asks for it, and cleared otherwise.
    /// </summary>
    public static SectionsData PrepareFigureTitles(this SectionsData sections, CheckType checkType, StyleDefinition style, int[] arrExpected)
    {
        return
            !style.GlobalSettings.GetIgnoreTableBoxFigureTitles() && !CheckIgnoreFigureTitles(checkType, style)
          ? sections.With(FigureTitleRanges: LanguageExt.Map<FigureTitleKey, TextBounds>.Empty)
          : sections.FillFigureTitleRanges(arrExpected);
    }
    /// <summary>
    /// Mirrors CheckIgnoreAbbreviations, but looks for the "Abbreviations in table/box/figure
    /// titles" row instead.
    /// </summary>
    private static bool CheckIgnoreFigureTitles(CheckType checkType, StyleDefinition style)
    {
        Option<StyleResults> styleSettingsType = style.GetStyleResultsForCheck(checkType);
        bool bIgnore = styleSettingsType.Match(styleResults =>
        {
            string[,] results = styleResults.Settings;
            for (int i = 0; i <= results.GetUpperBound(0); i++)
            {
                if (results[i, 0] == "Abbreviations in table/box/figure titles" && results[i, 3] == "Ignore abbreviations")
                {
                    return true;
                }
            }
            return false;
        }, () => false);
        return bIgnore;
    }
    /// <summary>
    /// Abstract ranges depend only on the global ignore-abstracts setting. They are built from the
    /// per-paragraph arrIsAbstract flags, or cleared when the setting is off.
    /// </summary>
    public static SectionsData PrepareAbstracts(this SectionsData sections, CheckType checkType, StyleDefinition style, bool[] arrIsAbstract)
    {
        return
            !style.GlobalSettings.GetIgnoreAbstracts()
          ? sections.With(AbstractRanges: LanguageExt.Map<AbstractKey, TextBounds>.Empty)
          : sections.FillAbstractRanges(arrIsAbstract);
    }
}
