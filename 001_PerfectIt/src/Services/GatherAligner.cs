using System;
using System.Collections.Generic;
using System.Linq;
using PerfectIt.Helpers;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Alignment;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using LanguageExt;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using Word = TorvoTor.PerfectIt.Interop.Word;

namespace PerfectIt.Services
{
    /// <summary>
    /// Gathers data for a Word document
    /// </summary>
    /// <remarks>
    /// <para>
    /// Makes a first pass through the document using the Aspose API, followed by a second pass
    /// through the document using the more interative (and much slower) VSTO API.
    /// </para>
    /// <para>
    /// The paragraph alignment enables paragraph identification to be performed on the fly during the VSTO pass,
    /// rather than in a later pass using Aspose (which does not offer interactivity). As a result, a single
    /// pass through the VSTO API is required, rather than two.
    /// </para>
    /// </remarks>
    public class GatherAligner
    {
        private static LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(GatherAligner));

        /// <summary>
        /// Paragraph alignment collected from the Aspose pass
        /// </summary>
        public Seq<ParagraphAlignment> AsposeAlignments { get; set; }

        /// <summary>
        /// Paragraph alignment collected from the VSTO pass
        /// </summary>
        public Seq<ParagraphAlignment> VstoAlignments { get; set; }

        /// <summary>
        /// Used internally
        /// </summary>
        public Seq<ParagraphAlignment> FinalAlignments { get; set; }

        /// <summary>
        /// Ranges (document quote, bookmark, and paragraph) encountered in the VSTO pass
        /// </summary>
        public SectionsData Sections { get; set; } = SectionsData.Empty;

        /// <summary>
        /// Returns the quote ranges that should be skipped in the Aspose anayzer pass due to characters they contain
        /// (for example italic8)
        /// </summary>
        public Range[] QuoteRangesToSkip { get; set; }

        private GatherData gatherData;
        private readonly ILoggerService logger;
        private readonly Application word;
        private readonly StyleDefinition currentStyle;
        private readonly bool selectionSearch;

        /// <summary>
        /// Creates an instance of <see cref="GatherAligner"/>.
        /// </summary>
        /// <param name="word">VSTO Word Application object.</param>
        /// <param name="currentStyle">Current style definition.</param>
        /// <param name="selectionSearch">If searching selection only.</param>
        /// <param name="logger">An <see cref="ILoggerService"/>.</param>
        public GatherAligner(Application word, StyleDefinition currentStyle, bool selectionSearch, ILoggerService logger)
        {
            // The trace scope is disposed on every exit, including the rethrow below.
            using var _ = Log.TraceSource();

            try
            {
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));

                this.word = word ?? throw new ArgumentNullException(nameof(word));
                this.currentStyle = currentStyle ?? throw new ArgumentNullException(nameof(currentStyle));
                this.selectionSearch = selectionSearch;
            }
            catch (Exception e)
            {
                // The exception is logged and rethrown unchanged, so callers still see the
                // original error.
                Log.Exception(e);
                throw;
            }
        }

        /// <summary>
        /// First pass through the document using the Aspose API.
        /// </summary>
        /// <param name="gatherData">Notes to be gathered</param>
        /// <returns>The Gather Aligner</returns>
        public GatherAligner Align(GatherData gatherData)
        {
            using var _ = Log.TraceSource(new { gatherData });

            try
            {
                // Because of variations between the parallel runs of Aspose vs VSTO we must use the shorter split as the true length.
                //
                // We will still keep track of the words that are in the paragraphs as splits.
                int length = Math.Min(Math.Min(gatherData.arrExpectedParaTypes.Length, gatherData.WordCountInEachParaFromSplit.Length), Math.Min(gatherData.arrStrUcaseFirstWordsSplit.Length, gatherData.arrParagraphStrings.Length));

                // The source data is kept so that AsGatherData can copy per-paragraph fields by
                // originalIndex.
                this.gatherData = gatherData;

                // Create an alignment entry for each paragraph (Aspose always sees all paragraphs)
                for (int i = 0; i < length; i++)
                    AsposeAlignments = AsposeAlignments.Add(new ParagraphAlignment(
                        gatherData.arrExpectedParaTypes[i],
                        gatherData.arrParagraphStrings[i] == null ? 0 : AdjustmentUtils.WordCount(gatherData.arrParagraphStrings[i]),
                        gatherData.arrStrUcaseFirstWordsSplit[i],
                        gatherData.arrParagraphStrings[i],
                        0,
                        i
                    ));

                return this;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                throw;
            }
        }

        /// <summary>
        /// Second pass through the document using the VSTO API
        /// </summary>
        /// <param name="document">VSTO Word Document object.</param>
        /// <returns>The Gather Aligner</returns>
        public GatherAligner ToDocument(Document document)
        {
            using var _ = Log.TraceSource(new { document });

            try
            {
                // Initialize full document range
                Sections = Sections.With(
                    StartPoint: TextPosition.New(document?.Range()?.Start ?? 0),
                    EndPoint: TextPosition.New(document?.Range()?.End ?? 0)
                );

                // Create a new Quote Finder: the Word generation's, whose quote marks are Word wildcard sets (this
                // namespace's QuoteFinder hands Word's Find .NET regular expressions, which it does not take)
                var finder = new PerfectIt.Word.Services.QuoteFinder(word, document, currentStyle, selectionSearch);

                // 1-based indexing, slot 0 is blank
                VstoAlignments = VstoAlignments.Add(ParagraphAlignment.Blank());

                int index = 0;
                // The default Arr is empty, so AddRange can accumulate from the first paragraph
                // on.
                Arr<Range> asposeQuoteRanges = default;

                // Find each document paragraph using the VSTO API
                //
                // The sequencing relies on the VSTO Paragraphs collection behaving similarly
                // to the Aspose paragraphs collection.
                var paras = document?.Paragraphs;

                // With no VSTO paragraph collection the Aspose alignments are used unchanged, and
                // QuoteRangesToSkip is not set.
                if (paras == null)
                {
                    FinalAlignments = AsposeAlignments;
                    return this;
                }

                foreach (Paragraph para in paras)
                {
                    var paraRange = para?.Range;
                    // Paragraphs without a range are skipped without advancing index, so they take
                    // no key and no alignment slot.
                    if (paraRange == null) continue;

                    // The first VSTO paragraph is also stored under key 0, so key 0 and key 1
                    // share the same bounds.
                    if (index == 0)
                        Sections = Sections.With(
                            ParagraphRanges: Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(0), TextBounds.New(paraRange.Start, paraRange.End))
                        );

                    // Bounds are stored under key index + 1 only while index is at most the Aspose
                    // count plus one. Paragraphs VSTO finds beyond that still get an alignment
                    // entry but no recorded paragraph range.
                    if (index <= AsposeAlignments.Length() + 1) // account for the blank
                    {
                        var vstoParaBounds = TextBounds.New(paraRange.Start, paraRange.End);
                        Sections = Sections.With(
                            ParagraphRanges: Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(index + 1), vstoParaBounds)
                        );
                    }

                    // Use VSTO text since it was computed from VSTO range offsets
                    // we must clean it before adding to the aligner
                    string text = TextAdjuster.CleanUpParaText(paraRange.Text, false);

                    int size = AdjustmentUtils.WordCount(text);
                    // This counts spaces in the raw VSTO text, before clean-up, unlike size, which
                    // counts words in the cleaned text. For example, "a b c" gives 2.
                    int count = (paraRange?.Text ?? string.Empty).Split(' ').Length - 1;
                    string firstWord = AdjustmentUtils.FirstWord(text);
                    // An empty cleaned text gets paragraph type 17 and any other text gets 14.
                    int paragraphType = string.IsNullOrEmpty(text) ? 17 : 14;
                    VstoAlignments = VstoAlignments.Add(new ParagraphAlignment(paragraphType, size, firstWord, text, count, index));

                    // Remember quote ranges found in this paragraph
                    var quoteRanges = finder.Invoke(paraRange, Sections, text, ParagraphKey.New(index + 1));
                    asposeQuoteRanges = asposeQuoteRanges.AddRange(quoteRanges);

                    index += 1;
                }

                QuoteRangesToSkip = asposeQuoteRanges.ToArray();
                FinalAlignments = new ParagraphAligner().Align(AsposeAlignments, VstoAlignments);

                return this;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                throw;
            }
        }

        /// <summary>
        /// Builds the gather data from the final paragraph alignments.
        /// </summary>
        public GatherData AsGatherData()
        {
            using var _ = Log.TraceSource();

            try
            {
                // Each final alignment becomes one paragraph slot in the rebuilt data, in
                // alignment order.
                int length = FinalAlignments.Length();

                bool logUnexpected = false;

                // Starts from a copy of the Aspose-pass data so that fields not resized here carry
                // over.
                var gatherData = new GatherData(this.gatherData)
                {
                    arrExpectedParaTypes = new int[length + 1],
                    WordCountInEachParaFromSplit = new int[length],
                    arrStrUcaseFirstWordsSplit = new string[length],
                    arrParagraphStrings = new string[length],
                };

                // ResizeArrays receives length - 1, so every array it makes holds length entries
                // (length + 1 for arrExpectedParaTypes and arrFigurePoints), replacing the arrays
                // set just above. With zero alignments it receives -1 and the per-paragraph arrays
                // are empty.
                gatherData = ResizeArrays(gatherData, length - 1);

                for (int i = 0; i < FinalAlignments.Length(); ++i)
                {
                    var alignment = FinalAlignments[i];

                    gatherData.arrExpectedParaTypes[i] = alignment.expectedParagraphType;
                    gatherData.WordCountInEachParaFromSplit[i] = alignment.vstoStyleWordCount;
                    gatherData.arrStrUcaseFirstWordsSplit[i] = alignment.firstWord;
                    gatherData.arrParagraphStrings[i] = alignment.text;

                    // If we somehow don't retain the original index, it implies we inserted a blank somewhere, or possibly that the paragraphs are inconsistent.
                    // in which case we can ignore it.
                    var originalIndex = alignment.originalIndex;

                    // The bound is checked only against arrIntSignsOfReference. An index outside
                    // it is logged and still copied, relying on ElementAtOrDefault to supply
                    // defaults.
                    if (originalIndex < 0 || originalIndex >= this.gatherData.arrIntSignsOfReference.Length)
                    {
                        logger.LogWarning($"Found an inconsistent paragraph/alignment. Text could not be matched : {alignment}.");

                        logUnexpected = true;
                    }

                    // ElementAtOrDefault gives the element type's default (0, false or null) when
                    // originalIndex falls outside a source array, so an unmatched paragraph gets
                    // blank analysis data instead of throwing.
                    gatherData.arrIsAbstract[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrIsAbstract, originalIndex);
                    gatherData.arrIntSignsOfReference[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrIntSignsOfReference, originalIndex);
                    gatherData.arrStrFirstWordsSplit[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrStrFirstWordsSplit, originalIndex);
                    gatherData.arrFigurePoints[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrFigurePoints, originalIndex);
                    gatherData.arrLngInABorder[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrLngInABorder, originalIndex);
                    gatherData.arrBorderColour[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrBorderColour, originalIndex);
                    gatherData.arrStrFirstForBullets[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrStrFirstForBullets, originalIndex);
                    gatherData.arrLngParaStop[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrLngParaStop, originalIndex);
                    gatherData.arrLngParaTableCell[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrLngParaTableCell, originalIndex);
                    gatherData.arrParaPunctuationCode[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrParaPunctuationCode, originalIndex);
                    gatherData.arrLngTypeOfCharacter[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrLngTypeOfCharacter, originalIndex);
                    gatherData.arrIntRangeCountWords[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrIntRangeCountWords, originalIndex);
                    gatherData.arrRowNumber[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrRowNumber, originalIndex);
                    gatherData.arrPlaceInTable[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrPlaceInTable, originalIndex);
                    gatherData.arrBlnColouredCell[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrBlnColouredCell, originalIndex);
                    gatherData.arrBlnNumbersInTable[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrBlnNumbersInTable, originalIndex);
                    gatherData.arrSimpleHeadingCase[i] = Enumerable.ElementAtOrDefault(this.gatherData.arrSimpleHeadingCase, originalIndex);
                }

                // The trace dump is written at most once, after the loop, even when several
                // paragraphs fail to match.
                if (logUnexpected)
                    LogHelper.WriteLog(logger);

                return gatherData;
            }
            catch (Exception e)
            {
                Log.Exception(e);
                throw;
            }
        }

        /// <summary>
        /// Resizes arrays to ensure proper capacity.
        /// </summary>
        /// <param name="gatherData">The original gather data.</param>
        /// <returns>The new gather data.</returns>
        private static GatherData ResizeArrays(GatherData gatherData, int length)
        {
            // Every array is rebuilt at its new size, so values from the source data are not kept
            // here. The caller copies them back per paragraph.
            gatherData.arrIntSignsOfReference = new int[length + 1];
            // arrExpectedParaTypes and arrFigurePoints get one slot more than the other arrays.
            gatherData.arrExpectedParaTypes = new int[length + 2];
            gatherData.arrIsAbstract = new bool[length + 1];
            gatherData.WordCountInEachParaFromSplit = new int[length + 1];
            gatherData.arrStrUcaseFirstWordsSplit = new string[length + 1];
            gatherData.arrParagraphStrings = new string[length + 1];
            gatherData.arrStrFirstWordsSplit = new string[length + 1];
            gatherData.arrFigurePoints = new int[length + 2];
            gatherData.arrBlnNumbersInTable = new bool[length + 1];
            gatherData.arrLngInABorder = new int[length + 1];
            gatherData.arrBorderColour = new bool[length + 1];
            gatherData.arrStrFirstForBullets = new string[length + 1];
            gatherData.arrLngParaStop = new int[length + 1];
            gatherData.arrLngParaTableCell = new int[length + 1];
            gatherData.arrParaPunctuationCode = new int[length + 1];
            gatherData.arrLngTypeOfCharacter = new int[length + 1];
            gatherData.arrIntRangeCountWords = new int[length + 1];
            gatherData.arrRowNumber = new int[length + 1];
            gatherData.arrPlaceInTable = new int[length + 1];
            gatherData.arrBlnColouredCell = new bool[length + 1];
            gatherData.arrSimpleHeadingCase = new int[length + 1];

            return gatherData;
        }
    }
}
