using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Alignment;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using LanguageExt;
using PerfectIt.Helpers;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using Application = TorvoTor.PerfectIt.Interop.Word.Application;
using Range = TorvoTor.PerfectIt.Interop.Word.Range;

namespace PerfectIt.Word.Services
{
    public class GatherAligner
    {
        /// <summary>
        /// Input kept by Align; AsGatherData reads its old per-paragraph arrays through each
        /// alignment's originalIndex, so Align must have run first.
        /// </summary>
        private GatherData gatherData;
        private readonly ILoggerService logger;
        private readonly Application word;
        private readonly StyleDefinition currentStyle;
        private readonly bool selectionSearch;

        /// <summary>
        /// LanguageExt Seq is immutable, so every Add below reassigns the property; entries are
        /// appended to whatever it already holds.
        /// </summary>
        public Seq<ParagraphAlignment> AsposeAlignments { get; set; }

        public Seq<ParagraphAlignment> VstoAlignments { get; set; }

        public Seq<ParagraphAlignment> FinalAlignments { get; set; }
        
        public SectionsData Sections { get; set; }

        public Range[] QuoteRangesToSkip { get; set; }

        public GatherAligner Align(GatherData gatherData)
        {
            traceLogger.TraceEnter("Align(GatherData)", (Tuple<String, String>[])null, new[] { "gatherData" }, new Object[] { gatherData });
            Int64 startTimestamp = Stopwatch.GetTimestamp();

            try
            {
                // Takes the shortest of the four source arrays so no index below can overrun any
                // of them, e.g. lengths 5, 5, 4 and 6 give 4 alignments.
                Int32 numberOfParagraphs = System.Math.Min(gatherData.arrExpectedParaTypes.Length, gatherData.WordCountInEachParaFromSplit.Length);
                numberOfParagraphs = System.Math.Min(numberOfParagraphs, gatherData.arrStrUcaseFirstWordsSplit.Length);
                numberOfParagraphs = System.Math.Min(numberOfParagraphs, gatherData.arrParagraphStrings.Length);

                this.gatherData = gatherData;

                for (Int32 jj = 0; jj < numberOfParagraphs; jj++)
                {
                    // A null paragraph string counts as 0 words instead of being passed to
                    // WordCount; the loop index jj becomes the alignment's original index.
                    AsposeAlignments = AsposeAlignments.Add(new ParagraphAlignment(gatherData.arrExpectedParaTypes[jj], gatherData.arrParagraphStrings[jj] == null ? 0 : AdjustmentUtils.WordCount(gatherData.arrParagraphStrings[jj]), gatherData.arrStrUcaseFirstWordsSplit[jj], gatherData.arrParagraphStrings[jj], 0, jj));
                }

                return TraceResult("Align(GatherData)", startTimestamp, this);
            }
            catch (Exception exception)
            {
                TraceException("Align(GatherData)", startTimestamp, exception);
                throw;
            }
        }

        public GatherAligner ToDocument(Document document)
        {
            traceLogger.TraceEnter("ToDocument(Document)", (Tuple<String, String>[])null, new[] { "document" }, new Object[] { document });
            Int64 startTimestamp = Stopwatch.GetTimestamp();

            try
            {
                // Paragraphs start at paragraph index 1 - which is not zero.
                Sections = Sections.With(startPosition: TextPosition.New(document?.Range()?.Start ?? 0),
                                         endPosition: TextPosition.New(document?.Range()?.End ?? 0));

                QuoteFinder quoteFinder = new QuoteFinder(word, document, currentStyle, selectionSearch);

                int i = 0;

                // The blank entry sits at the head of VstoAlignments, ahead of the first Word
                // paragraph, which is itself given index 0.
                VstoAlignments = VstoAlignments.Add(ParagraphAlignment.Blank());

                // Arr is immutable; each AddRange below returns a new array that replaces this
                // one.
                Arr<Range> allQuoteRangesToSkip = default(Arr<Range>);

                Paragraphs paragraphs = document?.Paragraphs;

                if (paragraphs == null)
                {
                    // Without Word paragraphs nothing is aligned and the GatherData order is kept
                    // as is; QuoteRangesToSkip is not set on this path.
                    FinalAlignments = AsposeAlignments;
                    return TraceResult("ToDocument(Document)", startTimestamp, this);
                }
                
                foreach (Paragraph paragraph in paragraphs)
                {
                    // Paragraphs with no range are skipped without advancing i, so i counts only
                    // paragraphs that were read.
                    Range range = paragraph?.Range;
                    if (range is null)
                        continue;

                    // Populate the paragraph ranges. References to the paragraph will index into this store.
                    if (i == 0)
                    {
                        // The first paragraph's bounds are also stored under key 0, so it appears
                        // under both key 0 and key 1.
                        Sections = Sections.With(paragraphRanges: Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(0), TextBounds.New(range.Start, range.End)));
                    }

                    // Bounds are stored only while i is at most two past the GatherData paragraph
                    // count, e.g. 3 alignments store keys 1 to 5; later paragraphs are still
                    // aligned and searched for quotes.
                    if (i <= AsposeAlignments.Length() + 1)
                    {
                        TextBounds bounds = TextBounds.New(range.Start, range.End);

                        Sections = Sections.With(paragraphRanges: Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(i + 1), bounds));
                    }

                    String paragraphText = TextAdjuster.CleanUpParaText(range.Text, false);

                    var wordCount = AdjustmentUtils.WordCount(paragraphText);
                    // Counted on the raw range text, not the cleaned text, as the number of
                    // single-space separators, e.g. "a b  c" gives 3.
                    int numberOfWhiteSpaces = (range?.Text ?? String.Empty).Split(' ').Length - 1;
                    var firstWord = AdjustmentUtils.FirstWord(paragraphText);
                    // A paragraph whose cleaned text is empty gets type 17, any other gets 14.
                    int expectedParagraphType = String.IsNullOrEmpty(paragraphText) ? 17 : 14;
                    VstoAlignments = VstoAlignments.Add(new ParagraphAlignment(expectedParagraphType, wordCount, firstWord, paragraphText, numberOfWhiteSpaces, i));

                    // The quote search receives the Sections built so far and the same i + 1 key
                    // used for the paragraph bounds.
                    List<Range> quoteRangesToSkip = quoteFinder.Invoke(range, Sections, paragraphText, ParagraphKey.New(i + 1));

                    allQuoteRangesToSkip = allQuoteRangesToSkip.AddRange(quoteRangesToSkip);

                    i++;
                }

                QuoteRangesToSkip = allQuoteRangesToSkip.ToArray();

                // ParagraphAligner matches the GatherData sequence against the Word sequence, and
                // its result drives AsGatherData.
                FinalAlignments = new ParagraphAligner().Align(AsposeAlignments, VstoAlignments);

                return TraceResult("ToDocument(Document)", startTimestamp, this);
            }
            catch (Exception exception)
            {
                TraceException("ToDocument(Document)", startTimestamp, exception);
                throw;
            }
        }

        public GatherData AsGatherData()
        {
            traceLogger.TraceEnter("AsGatherData()", (Tuple<String, String>[])null, (String[])null, (Object[])null);
            Int64 startTimestamp = Stopwatch.GetTimestamp();

            try
            {
                // Every rebuilt array is sized from the aligned count, not from the original
                // GatherData length.
                Int32 numberOfParagraphs = FinalAlignments.Length();

                Boolean anyOutOfBounds = false;

                // The arrays set in this initializer are replaced by SetupGatherData on the next
                // line, which decides their final sizes.
                GatherData gatherData = new GatherData(this.gatherData)
                                        {
                                            arrExpectedParaTypes = new Int32[numberOfParagraphs + 1],
                                            WordCountInEachParaFromSplit = new Int32[numberOfParagraphs],
                                            arrStrUcaseFirstWordsSplit = new String[numberOfParagraphs],
                                            arrParagraphStrings = new String[numberOfParagraphs]
                                        };

                // Passing count - 1 makes most arrays exactly count long, with
                // arrExpectedParaTypes and arrFigurePoints one longer; e.g. 4 alignments give 4
                // and 5.
                gatherData = SetupGatherData(gatherData, numberOfParagraphs - 1);

                for (int i = 0; i < FinalAlignments.Length(); i++)
                {
                    ParagraphAlignment alignment = FinalAlignments[i];

                    // There are breakages here when the gather data is being looked up using the original index but the original index
                    // has gone out of bounds.
                    gatherData.arrExpectedParaTypes[i] = alignment.expectedParagraphType;

                    gatherData.WordCountInEachParaFromSplit[i] = alignment.vstoStyleWordCount;
                    gatherData.arrStrUcaseFirstWordsSplit[i] = alignment.firstWord;
                    gatherData.arrParagraphStrings[i] = alignment.text;

                    Int32 originalIndex = alignment.originalIndex;
                    // The bounds check uses only arrIntSignsOfReference's length; an index outside
                    // it is logged but the copy goes ahead.
                    if (originalIndex < 0 || originalIndex >= this.gatherData.arrIntSignsOfReference.Length)
                    {
                        logger.LogWarning($"Aligner out of bounds: {alignment}");
                        anyOutOfBounds = true;
                    }

                    // From this point on we use the original index as a lookup into the old data.
                    gatherData.arrIsAbstract[i] = this.gatherData.arrIsAbstract.ElementAtOrDefault(originalIndex);
                    gatherData.arrIntSignsOfReference[i] = this.gatherData.arrIntSignsOfReference.ElementAtOrDefault(originalIndex);
                    gatherData.arrStrFirstWordsSplit[i] = this.gatherData.arrStrFirstWordsSplit.ElementAtOrDefault(originalIndex);
                    gatherData.arrFigurePoints[i] = this.gatherData.arrFigurePoints.ElementAtOrDefault(originalIndex);
                    gatherData.arrLngInABorder[i] = this.gatherData.arrLngInABorder.ElementAtOrDefault(originalIndex);
                    gatherData.arrBorderColour[i] = this.gatherData.arrBorderColour.ElementAtOrDefault(originalIndex);
                    gatherData.arrStrFirstForBullets[i] = this.gatherData.arrStrFirstForBullets.ElementAtOrDefault(originalIndex);
                    gatherData.arrLngParaStop[i] = this.gatherData.arrLngParaStop.ElementAtOrDefault(originalIndex);
                    gatherData.arrLngParaTableCell[i] = this.gatherData.arrLngParaTableCell.ElementAtOrDefault(originalIndex);
                    gatherData.arrParaPunctuationCode[i] = this.gatherData.arrParaPunctuationCode.ElementAtOrDefault(originalIndex);
                    gatherData.arrLngTypeOfCharacter[i] = this.gatherData.arrLngTypeOfCharacter.ElementAtOrDefault(originalIndex);
                    gatherData.arrIntRangeCountWords[i] = this.gatherData.arrIntRangeCountWords.ElementAtOrDefault(originalIndex);
                    gatherData.arrRowNumber[i] = this.gatherData.arrRowNumber.ElementAtOrDefault(originalIndex);
                    gatherData.arrPlaceInTable[i] = this.gatherData.arrPlaceInTable.ElementAtOrDefault(originalIndex);
                    gatherData.arrBlnColouredCell[i] = this.gatherData.arrBlnColouredCell.ElementAtOrDefault(originalIndex);
                    gatherData.arrSimpleHeadingCase[i] = this.gatherData.arrSimpleHeadingCase.ElementAtOrDefault(originalIndex);
                }

                // The extra log call is made once after the loop, however many alignments were out
                // of bounds.
                if (anyOutOfBounds)
                    LogHelper.WriteLog(logger, null);

                // Returns the new GatherData, not this; the stored input is left unchanged.
                return TraceResult("AsGatherData()", startTimestamp, gatherData);
            }
            catch (Exception exception)
            {
                TraceException("AsGatherData()", startTimestamp, exception);
                throw;
            }
        }

        /// <summary>
        /// Despite its name, the parameter is the last paragraph index, so count + 1 arrays hold
        /// one slot per paragraph.
        /// </summary>
        private static GatherData SetupGatherData(GatherData gatherData, Int32 numberOfParagraphs)
        {
            gatherData.arrIntSignsOfReference = new Int32[numberOfParagraphs + 1];
            // This array and arrFigurePoints get one slot more than the others.
            gatherData.arrExpectedParaTypes = new Int32[numberOfParagraphs + 2];
            gatherData.arrIsAbstract = new Boolean[numberOfParagraphs + 1];
            gatherData.WordCountInEachParaFromSplit = new Int32[numberOfParagraphs + 1];
            gatherData.arrStrUcaseFirstWordsSplit = new String[numberOfParagraphs + 1];
            gatherData.arrParagraphStrings = new String[numberOfParagraphs + 1];
            gatherData.arrStrFirstWordsSplit = new String[numberOfParagraphs + 1];
            gatherData.arrFigurePoints = new Int32[numberOfParagraphs + 2];
            // AsGatherData's loop writes nothing to this array, so its entries stay false.
            gatherData.arrBlnNumbersInTable = new Boolean[numberOfParagraphs + 1];
            gatherData.arrLngInABorder = new Int32[numberOfParagraphs + 1];
            gatherData.arrBorderColour = new Boolean[numberOfParagraphs + 1];
            gatherData.arrStrFirstForBullets = new String[numberOfParagraphs + 1];
            gatherData.arrLngParaStop = new Int32[numberOfParagraphs + 1];
            gatherData.arrLngParaTableCell = new Int32[numberOfParagraphs + 1];
            gatherData.arrParaPunctuationCode = new Int32[numberOfParagraphs + 1];
            gatherData.arrLngTypeOfCharacter = new Int32[numberOfParagraphs + 1];
            gatherData.arrIntRangeCountWords = new Int32[numberOfParagraphs + 1];
            gatherData.arrRowNumber = new Int32[numberOfParagraphs + 1];
            gatherData.arrPlaceInTable = new Int32[numberOfParagraphs + 1];
            gatherData.arrBlnColouredCell = new Boolean[numberOfParagraphs + 1];
            gatherData.arrSimpleHeadingCase = new Int32[numberOfParagraphs + 1];

            return gatherData;
        }

        /// <summary>
        /// Logs the elapsed time and the result, then hands the result back so callers can return
        /// in one expression.
        /// </summary>
        private static T TraceResult<T>(String methodName, Int64 startTimestamp, T result)
        {
            traceLogger.TraceLeave(methodName, (Tuple<String, String>[])null, startTimestamp, Stopwatch.GetTimestamp(), new String[] { null }, new Object[] { result });
            return result;
        }

        private static void TraceException(String methodName, Int64 startTimestamp, Exception exception)
        {
            // Records the exception under the name "$exception"; callers rethrow it with throw; so
            // its stack trace is kept.
            traceLogger.TraceLeave(methodName, (Tuple<String, String>[])null, startTimestamp, Stopwatch.GetTimestamp(), new[] { "$exception" }, new Object[] { exception });
        }
        
        /// <summary>
        /// Static and shared by all instances, so every aligner writes to the same tracer.
        /// </summary>
        private static LoggerAdapter traceLogger = LogManagerAdapter.GetLogger(typeof(GatherAligner));
    }
}
