/*
 * Reads a Word document, or the current selection, into the parallel arrays of a GatherData, one
 * slot per paragraph, with slot 0 left blank so paragraph n sits at index n. GetDocumentInfo runs
 * the full gather. It fills text, first words, word counts and an expected type for every
 * paragraph, and scans the first words for abbreviation, glossary and reference headers. It then
 * adds the note text and whole-document text and passes everything to GatherAligner, whose result
 * supplies the draft, the sections and QuoteRangesToSkip. The other public methods refresh one
 * slice of an existing GatherData for a single check. Most call getDocumentStrings first, which
 * replaces the string arrays, then add heading case, outline headings, list labels or punctuation
 * codes. Every method rereads the paragraphs from Word, so slot i always matches the i-th
 * paragraph of the range as it stands at that call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanguageExt;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using TorvoTor.Spelling;
using PerfectIt.Services;
using PerfectIt.Shared.Preferences;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt
{
    /// <summary>
    /// Gathers a Word document for the checks: one slot a paragraph, slot 0 blank, as the legacy
    /// arrays of <see cref="GatherData"/> hold them. The paragraph ranges and the quote ranges come
    /// from <see cref="GatherAligner"/>.
    /// </summary>
    public class GatherInfo
    {
        /// <summary>
        /// GetDocumentInfo raises this once as (0, length, 40, 0) before the loop and then as (1)
        /// for each paragraph; the defaults let callers pass only the first argument.
        /// </summary>
        public delegate void UpdateFormHandler(int count = 0, int topValue = 0, int proportionOfBar = 0, int countDirect = 0);

        public event UpdateFormHandler UpdateForm;

        private readonly Document document;
        private readonly ISpellingService spellingService;
        private readonly ILoggerService logger;

        public IProgressUpdateService progressUpdateService { get; set; }

        public Application WordApp { get; set; }

        /// <summary>
        /// Set to true only by the catch in GetDocumentInfo; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool HitError { get; set; }

        public IUserPreferences oPrefs { get; set; }

        /// <summary>
        /// When true and WordApp is set, GatherParagraphs reads the selection's paragraphs instead
        /// of the whole document content.
        /// </summary>
        public bool useSelectionText { get; set; }

        /// <summary>
        /// Passed unchanged to GatherAligner.
        /// </summary>
        public bool blnSelectionSearch { get; set; }

        /// <summary>
        /// Replaced only after a successful GetDocumentInfo; a failed gather leaves the previous
        /// value.
        /// </summary>
        public Range[] QuoteRangesToSkip { get; set; }

        /// <summary>Text of the footnotes and endnotes, each ending in a paragraph mark.</summary>
        public string footAndEndnoteText { get; set; } = string.Empty;

        /// <summary>The heading paragraphs' text, other slots empty (set by getDocumentInfoCheckHeadingCaps).</summary>
        public string[] arrHeaderParagraphStrings { get; set; }

        public GatherInfo(Document document, ISpellingService spellingService, ILoggerService logger)
        {
            this.document = document;
            this.spellingService = spellingService;
            this.logger = logger;
        }

        /// <summary>
        /// Reads every paragraph of the document (or of the selection when useSelectionText is set)
        /// and returns the draft and the sections found. Any error sets HitError and comes back as
        /// the Left value.
        /// </summary>
        public Either<Failure, (Draft, SectionsData)> GetDocumentInfo(string strSection, StyleDefinition currentStyle)
        {
            try
            {
                var paragraphs = GatherParagraphs();
                // One extra slot for the blank slot 0: a document of 3 paragraphs gives arrays of
                // length 4, with paragraphs at 1 to 3.
                int length = paragraphs.Count + 1;
                UpdateForm?.Invoke(0, length, 40, 0);

                var gatherData = NewGatherData(length);
                gatherData.arrExpectedParaTypes[0] = ParagraphTypes.intExpectedBlankPara;
                gatherData.arrParagraphStrings[0] = string.Empty;
                // The first commit's string gather marks the headers its key words name (CheckKeyWords), the references
                // header among them, from which PrepareReferences finds the references.
                var headers = new GatherFromStringData { arrExpectedPara = gatherData.arrExpectedParaTypes, arrDocumentParas = gatherData.arrParagraphStrings,
                    arrStrFirstWordsSplit = new string[length], arrCountWordsPerPara = new int[length] };
                // Each slot gets a row of 21 ints, and the table is tied to arrBlnNumbersInTable,
                // so the header check writes into the same array that gatherData holds.
                var conditions = TorvoTor.PerfectIt.Core.Gather.GatherParagraphs.FromByteConditions(new int[length, 21]).WithNumberInTable(gatherData.arrBlnNumbersInTable);
                // These four values are passed by reference on every pass and are not reset, so
                // what one paragraph sets carries over to the paragraphs after it.
                int abbreviationHeader = 0, glossary = 0, referencesHeader = 0, secondReferencesHeader = 0;
                for (int i = 1; i < length; i++)
                {
                    // The paragraph list is 0-based while the slots are 1-based, hence i - 1.
                    var para = paragraphs[i - 1];
                    string text = TextAdjuster.CleanUpParaText(para.Range.Text, false);
                    // This must come before GetFirstWords, because headers shares
                    // arrParagraphStrings (as arrDocumentParas) and needs this paragraph's text
                    // already in place.
                    SetParagraphStrings(gatherData, i, text);
                    // This comes after the text is cleaned because ExpectedTypeOf uses the text to
                    // spot blank paragraphs; the type lands in the array that headers shares as
                    // arrExpectedPara.
                    gatherData.arrExpectedParaTypes[i] = ExpectedTypeOf(para, text);
                    GatherFromString.CheckForAbbreviationHeaders(GatherFromString.GetFirstWords(headers, i), conditions, i,
                        ref abbreviationHeader, ref glossary, ref referencesHeader, ref secondReferencesHeader);
                    // This copies the count that SetParagraphStrings just stored, so it must stay
                    // after that call.
                    gatherData.arrIntRangeCountWords[i] = gatherData.WordCountInEachParaFromSplit[i];
                    gatherData.NodeIsParagraph[i] = true;
                    UpdateForm?.Invoke(1);
                }

                footAndEndnoteText = NotesText();
                gatherData.FootnoteAndEndnoteText = footAndEndnoteText;
                // This is the whole document's text as Word returns it, which sits beside the
                // per-paragraph strings.
                gatherData.VSTODocumentText = document.Range().Text;
                // NewGatherData starts DocumentText empty and nothing in the loop sets it, so on
                // this path it always takes VSTODocumentText.
                gatherData.DocumentText = string.IsNullOrEmpty(gatherData.DocumentText) ? gatherData.VSTODocumentText : gatherData.DocumentText;
                gatherData.intNumberOfTablesInDoc = document.Tables.Count;

                var aligner = new GatherAligner(WordApp, currentStyle, blnSelectionSearch, logger).Align(gatherData).ToDocument(document);
                QuoteRangesToSkip = aligner.QuoteRangesToSkip;
                // The tuple converts implicitly to the Right side of the Either.
                return (aligner.AsGatherData().ToDraft(), aligner.Sections);
            }
            catch (Exception e)
            {
                // Any exception during reading or alignment ends up here: it is flagged, logged if
                // a logger exists, and its message becomes the Left value.
                HitError = true;
                logger?.LogError(e);
                return Failure.New(e.Message);
            }
        }

        /// <summary>Reads the paragraph strings, first words and word counts again.</summary>
        public GatherData getDocumentStrings(GatherData gatherData)
        {
            // The list already holds the blank slot 0, so the arrays have paragraph count + 1
            // slots and the loop from 0 stores an empty string there.
            var texts = ParagraphTexts();
            // Fresh arrays replace the old ones, so any reference to the previous arrays taken
            // earlier no longer sees the updates.
            gatherData.arrParagraphStrings = new string[texts.Count];
            gatherData.arrStrFirstWordsSplit = new string[texts.Count];
            gatherData.arrStrUcaseFirstWordsSplit = new string[texts.Count];
            gatherData.WordCountInEachParaFromSplit = new int[texts.Count];
            for (int i = 0; i < texts.Count; i++)
                SetParagraphStrings(gatherData, i, texts[i]);
            return gatherData;
        }

        /// <summary>
        /// Keeps the text of heading paragraphs in arrHeaderParagraphStrings (other slots empty)
        /// and classifies the capitals of each heading in arrSimpleHeadingCase.
        /// </summary>
        public GatherData getDocumentInfoCheckHeadingCaps(GatherData gatherData, CheckType checkType, string strPhrasesInCaps, StyleResults styleResults)
        {
            gatherData = getDocumentStrings(gatherData);
            // Types set by a specific check take precedence over the general expected types.
            var types = gatherData.arrExpectedParaTypesTestSpecific ?? gatherData.arrExpectedParaTypes;
            int length = gatherData.arrParagraphStrings.Length;
            arrHeaderParagraphStrings = new string[length];
            gatherData.arrSimpleHeadingCase = new int[length];
            var formattedLikeParagraph = new bool[length];
            for (int i = 0; i < length; i++)
            {
                // ElementAtOrDefault gives 0 for a slot past the end of types instead of throwing.
                int type = types.ElementAtOrDefault(i);
                string text = gatherData.arrParagraphStrings[i] ?? string.Empty;
                // Only non-blank header slots with text get a heading-case value; the others keep
                // the 0 of the new array.
                if (ParagraphTypes.IsBlank(type) || !((ParagraphTypes.ExpectedType)type).IsHeader() || text.Length == 0)
                {
                    arrHeaderParagraphStrings[i] = string.Empty;
                    continue;
                }

                arrHeaderParagraphStrings[i] = text;
                // wordPosition and atStart start afresh for each heading, while
                // formattedLikeParagraph is one array shared by every call in the loop.
                int wordPosition = 0;
                bool atStart = false;
                gatherData.arrSimpleHeadingCase[i] = GatherMethods.SimpleHeadingCaseInfo(spellingService, types, i, text, ref wordPosition,
                    ref formattedLikeParagraph, strPhrasesInCaps ?? string.Empty, ref atStart, string.Empty, gatherData.arrStrFirstWordsSplit[i], false);
            }

            return gatherData;
        }

        /// <summary>Marks paragraphs in a Word heading style (outline level 1-9) as headings.</summary>
        public GatherData GetDocumentWordHeaders(GatherData gatherData)
        {
            var paragraphs = GatherParagraphs();
            // The loop is bounded by both the paragraph count and the array length, so a document
            // that has gained paragraphs since the gather cannot overrun the array.
            for (int i = 1; i <= paragraphs.Count && i < gatherData.arrExpectedParaTypes.Length; i++)
            {
                int level = OutlineLevelOf(paragraphs[i - 1]);
                // Only heading paragraphs are overwritten; an outline level of 2 gives
                // intExpectedTitle + 2, and every other slot keeps its earlier type.
                if (level > 0)
                    gatherData.arrExpectedParaTypes[i] = ParagraphTypes.intExpectedTitle + level;
            }

            return gatherData;
        }

        /// <summary>
        /// Reads each paragraph's list label (the bullet or number), the label's class (the first commit's
        /// fnClassifyListType, by which the list checks tell one list from the next) and its end punctuation.
        /// </summary>
        public GatherData getDocumentInfoBullets(GatherData gatherData, CheckType checkType)
        {
            gatherData = getDocumentStrings(gatherData);
            var paragraphs = GatherParagraphs();
            // length comes from the freshly read strings, which is paragraph count + 1.
            int length = gatherData.arrParagraphStrings.Length;
            gatherData.arrStrFirstForBullets = new string[length];
            gatherData.arrParaPunctuationCode = new int[length];
            gatherData.arrLngTypeOfCharacter = new int[length];
            for (int i = 1; i < length && i <= paragraphs.Count; i++)
            {
                gatherData.arrStrFirstForBullets[i] = ListStringOf(paragraphs[i - 1]);
                gatherData.arrLngTypeOfCharacter[i] = GatherMethods.fnClassifyListType(gatherData.arrStrFirstForBullets[i]);
                // The punctuation code is taken from the cleaned paragraph text, not from the Word
                // range.
                gatherData.arrParaPunctuationCode[i] = TextAdjuster.GetGatherPunctuationCode(gatherData.arrParagraphStrings[i]);
            }

            return gatherData;
        }

        /// <summary>Counts the document's tables and reads the paragraph end punctuation.</summary>
        public GatherData getDocumentInfoTables(GatherData gatherData)
        {
            gatherData = getDocumentInfoTableHeaders(gatherData);
            // Every slot gets a code, slot 0 included, where the string is empty.
            gatherData.arrParaPunctuationCode = gatherData.arrParagraphStrings.Select(TextAdjuster.GetGatherPunctuationCode).ToArray();
            return gatherData;
        }

        /// <summary>Reads the paragraph strings and counts the document's tables.</summary>
        public GatherData getDocumentInfoTableHeaders(GatherData gatherData)
        {
            gatherData = getDocumentStrings(gatherData);
            gatherData.intNumberOfTablesInDoc = document.Tables.Count;
            return gatherData;
        }

        /// <summary>
        /// Returns the result counts and strings, in that order, as the gather left them.
        /// </summary>
        public (int[,], string[,]) FilterResults(GatherData gatherData, int testId, string[,] arrResultsString, int[,] arrResultsCount, int wordVersion)
        {
            // Returns both arrays untouched, counts first and strings second, the reverse of the
            // parameter order.
            return (arrResultsCount, arrResultsString);
        }

        /// <summary>
        /// True when the range does not open a sentence: the text before it (spaces and quotes
        /// aside) does not end in a full stop, question or exclamation mark or a paragraph mark.
        /// </summary>
        public bool BlnTestNoFullStop(Range rng)
        {
            // A range at the very start of the document has nothing before it, so it counts as
            // opening a sentence.
            if (rng.Start <= 0)
                return false;
            // Trailing spaces, tabs, quotes and an opening bracket are stripped first: for text
            // before the range of 'He said. "', the trim leaves 'He said.', which ends in a full
            // stop, so the result is false.
            string before = document.Range(0, rng.Start).Text.TrimEnd(' ', '\t', '"', '\'', '\u201C', '\u2018', '(');
            return before.Length > 0 && ".?!\r\n\u000B".IndexOf(before[before.Length - 1]) < 0;
        }

        /// <summary>True when the range lies inside one of the document's tables of contents.</summary>
        public bool RangeHasToc(Range rng, int wordVersion, int lngStart, int lngEnd, int checkId)
        {
            var tocs = document.TablesOfContents;
            // Word collections are 1-based, hence the loop from 1 to Count inclusive.
            for (int i = 1; i <= tocs.Count; i++)
            {
                var toc = tocs[i].Range;
                // The whole range must lie within one table of contents; a range that only
                // overlaps one is not counted.
                if (rng.Start >= toc.Start && rng.End <= toc.End)
                    return true;
            }

            return false;
        }

        private List<Paragraph> GatherParagraphs()
        {
            // The selection is used only when both useSelectionText is set and WordApp is present;
            // otherwise the whole document content is read.
            var range = useSelectionText && WordApp != null ? WordApp.Selection.Range : document.Content;
            return range.Paragraphs.ToList();
        }

        private List<string> ParagraphTexts()
        {
            // The leading empty string is slot 0, which keeps the text indices in step with the
            // GatherData slots.
            var texts = new List<string> { string.Empty };
            texts.AddRange(GatherParagraphs().Select(p => TextAdjuster.CleanUpParaText(p.Range.Text, false)));
            return texts;
        }

        private static void SetParagraphStrings(GatherData gatherData, int i, string text)
        {
            gatherData.arrParagraphStrings[i] = text;
            string firstWord = AdjustmentUtils.FirstWord(text);
            gatherData.arrStrFirstWordsSplit[i] = firstWord;
            // If FirstWord returns null, the upper-case slot stays null too.
            gatherData.arrStrUcaseFirstWordsSplit[i] = firstWord?.ToUpper();
            gatherData.WordCountInEachParaFromSplit[i] = AdjustmentUtils.WordCount(text);
        }

        private static int ExpectedTypeOf(Paragraph para, string text)
        {
            // The tests run in a fixed order, blank then heading then list then body text, so a
            // heading that is also in a list is classed as a heading.
            if (string.IsNullOrWhiteSpace(text))
                return ParagraphTypes.intExpectedBlankPara;
            int level = OutlineLevelOf(para);
            if (level > 0)
                return ParagraphTypes.intExpectedTitle + level;
            string listString = ListStringOf(para);
            if (!string.IsNullOrEmpty(listString))
                return listString.Any(char.IsLetterOrDigit) ? ParagraphTypes.intExpectedNumberedList : ParagraphTypes.intExpectedBullet;
            return ParagraphTypes.intExpectedParagraph;
        }

        /// <summary>Outline level 1-9 of a heading paragraph; 0 for body text.</summary>
        private static int OutlineLevelOf(Paragraph para)
        {
            try
            {
                // Word's body-text outline level lies outside 1-9, so body text maps to 0 here, as
                // does any exception from Word.
                int level = (int)para.OutlineLevel;
                return level >= 1 && level <= 9 ? level : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private static string ListStringOf(Paragraph para)
        {
            try
            {
                // A paragraph that is not in a list has an empty label; a null label or an
                // exception also gives the empty string.
                return para.Range.ListFormat.ListString ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private string NotesText()
        {
            string text = string.Empty;
            var footnotes = document.Footnotes;
            for (int i = 1; i <= footnotes.Count; i++)
                text += footnotes[i].Range.Text + "\r";
            var endnotes = document.Endnotes;
            for (int i = 1; i <= endnotes.Count; i++)
                text += endnotes[i].Range.Text + "\r";
            return text;
        }

        private static GatherData NewGatherData(int length)
        {
            // Every array has the paragraph slot count, except that arrFigurePoints has one slot
            // more and arrTableNoAndHeading starts as an empty 0-by-0 array.
            return new GatherData
            {
                DocumentText = string.Empty,
                DelimitedTextOfRefs = string.Empty,
                arrBlnBoldBullet = new bool[length],
                arrBlnColouredCell = new bool[length],
                arrBlnNumbersInTable = new bool[length],
                arrBorderColour = new bool[length],
                arrBulletFormat = new bool[length],
                arrColumnNumber = new int[length],
                arrExpectedParaTypes = new int[length],
                arrFigurePoints = new int[length + 1],
                arrHeaderNumbers = new int[length],
                arrIntRangeCountWords = new int[length],
                arrIntSignsOfReference = new int[length],
                arrLngInABorder = new int[length],
                arrLngParaStop = new int[length],
                arrLngParaTableCell = new int[length],
                arrLngRangeEnd = new int[length],
                arrLngTypeOfCharacter = new int[length],
                arrOutsideBorder = new bool[length],
                arrIsAbstract = new bool[length],
                arrParagraphStrings = new string[length],
                arrParaPunctuationCode = new int[length],
                arrPlaceInTable = new int[length],
                arrRowNumber = new int[length],
                arrSimpleHeadingCase = new int[length],
                arrStrFirstForBullets = new string[length],
                arrStrFirstWordsSplit = new string[length],
                arrStringFontName = new string[length],
                arrStrUcaseFirstWordsSplit = new string[length],
                arrTableNoAndHeading = new int[0, 0],
                arrTrackGraphics = new int[length],
                NodeIsParagraph = new bool[length],
                WordCountInEachParaFromSplit = new int[length],
            };
        }
    }
}
