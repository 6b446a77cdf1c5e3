using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.Alignment;
using TorvoTor.PerfectIt.Core.Services;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using LanguageExt;
using Word = Microsoft.Office.Interop.Word;

namespace PerfectIt.Services
{
    public class GatherAligner
    {
        /// <summary>
        /// Static trace logger for entry, exit and error records, separate from the injected
        /// ILoggerService that AsGatherData uses for warnings.
        /// </summary>
        private static readonly LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(GatherAligner));

        /// <summary>
        /// Filled by Align with one alignment per gather paragraph; Add appends to the sequence and
        /// the result is assigned back, so calling Align twice appends a second set rather than
        /// replacing the first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Seq<ParagraphAlignment> asposeAlignments;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Seq<ParagraphAlignment> vstoAlignments;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Seq<ParagraphAlignment> finalAlignments;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SectionsData sections;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Word.Range[] quoteRangesToSkip;

        /// <summary>
        /// Gather input saved by Align; AsGatherData builds its result from it and reads
        /// per-paragraph values from it by original index.
        /// </summary>
        private GatherData gatherData;

        private readonly ILoggerService logger;
        private readonly Word.Application word;
        private readonly StyleDefinition currentStyle;
        private readonly bool selectionSearch;

        public GatherAligner(Word.Application word, StyleDefinition currentStyle, bool selectionSearch, ILoggerService logger)
        {
            Logger.TraceEnter(new Dictionary<string, object>
            {
                { nameof(word), word },
                { nameof(currentStyle), currentStyle },
                { nameof(selectionSearch), selectionSearch },
                { nameof(logger), logger },
            });
            // Timestamp taken so TraceLeave can report the elapsed time.
            var stopwatch = Stopwatch.GetTimestamp();

            sections = SectionsData.Empty;

            try
            {
                // Checked in the order logger, word, currentStyle; a null one raises
                // ArgumentNullException, which is logged through the static logger and rethrown.
                this.logger = logger ?? throw new ArgumentNullException(nameof(logger));
                this.word = word ?? throw new ArgumentNullException(nameof(word));
                this.currentStyle = currentStyle ?? throw new ArgumentNullException(nameof(currentStyle));
                this.selectionSearch = selectionSearch;
            }
            catch (Exception ex)
            {
                Logger.ErrorWithSource(ex);
                throw;
            }

            Logger.TraceLeave(stopwatch);
        }

        public Seq<ParagraphAlignment> AsposeAlignments { get => asposeAlignments;
            set => asposeAlignments = value; }

        public Seq<ParagraphAlignment> VstoAlignments { get => vstoAlignments;
            set => vstoAlignments = value; }

        public Seq<ParagraphAlignment> FinalAlignments { get => finalAlignments;
            set => finalAlignments = value; }

        public SectionsData Sections { get => sections;
            set => sections = value; }

        public Word.Range[] QuoteRangesToSkip { get => quoteRangesToSkip;
            set => quoteRangesToSkip = value; }

        public GatherAligner Align(GatherData gatherData)
        {
            Logger.TraceEnter(new Dictionary<string, object>
            {
                { nameof(gatherData), gatherData },
            });

            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                // Only indexes present in all four arrays are used, so a shorter array trims the
                // extra entries of the others; lengths 10, 10, 9 and 10 give 9 alignments.
                var alignLength = Math.Min(
                    Math.Min(gatherData.arrExpectedParaTypes.Length, gatherData.WordCountInEachParaFromSplit.Length),
                    Math.Min(gatherData.arrStrUcaseFirstWordsSplit.Length, gatherData.arrParagraphStrings.Length));
                this.gatherData = gatherData;

                for (var i = 0; i < alignLength; i++)
                {
                    // The word count comes from the paragraph string, or 0 when it is null; the
                    // fifth argument is fixed at 0, and the last records i as the original index
                    // that AsGatherData maps back through.
                    AsposeAlignments = AsposeAlignments.Add(new ParagraphAlignment(gatherData.arrExpectedParaTypes[i],
                        gatherData.arrParagraphStrings[i]?.WordCount() ?? 0, gatherData.arrStrUcaseFirstWordsSplit[i],
                        gatherData.arrParagraphStrings[i], 0, i));
                }

                var aligner = this;

                Logger.TraceLeave(new Dictionary<string, object>
                {
                    { "aligner", aligner }
                }, stopwatch);
                return aligner;
            }
            catch (Exception ex)
            {
                Logger.ErrorWithSource(ex);
                throw;
            }
        }

        public GatherAligner WithProgressUpdater(IProgressUpdateService updater)
        {
            Logger.TraceEnter(new Dictionary<string, object>
            {
                { nameof(updater), updater },
            });

            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                var aligner = this;
                Logger.TraceLeave(new Dictionary<string, object>
                {
                    { "aligner", aligner }
                }, stopwatch);
                return aligner;
            }
            catch (Exception ex)
            {
                Logger.ErrorWithSource(ex);
                throw;
            }
        }

        public GatherAligner ToDocument(Word.Document document)
        {
            Logger.TraceEnter(new Dictionary<string, object>
            {
                { nameof(document), document },
            });

            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                // Document start and end bounds; a null document or range gives 0 for both.
                Sections = Sections.With(
                    TextPosition.New(document?.Range(Type.Missing, Type.Missing)?.Start ?? 0),
                    TextPosition.New(document?.Range(Type.Missing, Type.Missing)?.End ?? 0));

                // Built once and reused for every paragraph below.
                var quoteFinder = new QuoteFinder(word, document, currentStyle, selectionSearch);
                VstoAlignments = VstoAlignments.Add(ParagraphAlignment.Blank());
                // count advances only for paragraphs that have a range, so skipped paragraphs
                // leave no gap in keys or original indices.
                var count = 0;
                var quoteRanges = default(Arr<Word.Range>);

                var paragraphs = document?.Paragraphs;
                // Without a paragraph collection there is nothing to align against, so the
                // gather-side alignments become final unchanged and QuoteRangesToSkip stays unset.
                if (paragraphs == null)
                {
                    FinalAlignments = AsposeAlignments;

                    Logger.TraceLeave(new Dictionary<string, object>
                    {
                        { "aligner", this }
                    }, stopwatch);
                    return this;
                }

                foreach (Word.Paragraph paragraph in paragraphs)
                {
                    if (paragraph?.Range == null)
                    {
                        continue;
                    }

                    // The first counted paragraph is stored under key 0 as well as under key 1 by
                    // the block below.
                    if (count == 0)
                    {
                        Sections = Sections.With(paragraphRanges:
                            Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(0),
                                TextBounds.New(paragraph.Range.Start, paragraph.Range.End)));
                    }
                    // Ranges are recorded only up to key AsposeAlignments.Length() + 2; with 5
                    // gather alignments, counts 0 to 6 store keys 1 to 7, and later paragraphs get
                    // no entry, though they are still aligned and searched for quotes.
                    if (count <= AsposeAlignments.Length() + 1)
                    {
                        var textBounds = TextBounds.New(paragraph.Range.Start, paragraph.Range.End);

                        Sections = Sections.With(paragraphRanges:
                            Sections.ParagraphRanges.AddOrUpdate(ParagraphKey.New(count + 1), textBounds));
                    }

                    // The cleaned text feeds the word count, the first word and the type, while
                    // the space count below uses the raw range text.
                    var paraText = TextAdjuster.CleanUpParaText(paragraph.Range.Text, false);
                    var wordCount = paraText.WordCount();
                    // Counts the spaces in the raw text: "a b c" splits into 3 parts, giving 2.
                    var wordsInParaSplit = (paragraph.Range?.Text ?? string.Empty).Split(' ').Length - 1;
                    var firstWord = paraText.FirstWord();
                    var paragraphType = string.IsNullOrEmpty(paraText) ? 17 : 14;

                    // count is stored as the original index, so each Word-side entry points at its
                    // position in the Word paragraph order.
                    VstoAlignments = VstoAlignments.Add(new ParagraphAlignment(paragraphType, wordCount, firstWord, paraText, wordsInParaSplit, count));

                    // QuoteFinder gets the Sections built so far and the same count + 1 key used
                    // for this paragraph's range; its results accumulate across all paragraphs.
                    var ranges = quoteFinder.Invoke(paragraph.Range, Sections, paraText, ParagraphKey.New(count + 1));
                    quoteRanges = quoteRanges.AddRange(ranges);

                    count++;
                }

                QuoteRangesToSkip = quoteRanges.ToArray();

                // Both lists go to ParagraphAligner, whose result fixes the order that
                // AsGatherData follows.
                FinalAlignments = new ParagraphAligner().Align(AsposeAlignments, VstoAlignments);

                var aligner = this;

                Logger.TraceLeave(new Dictionary<string, object>
                {
                    { "aligner", aligner }
                }, stopwatch);
                return aligner;
            }
            catch (Exception ex)
            {
                Logger.ErrorWithSource(ex);
                throw;
            }
        }

        public GatherData AsGatherData()
        {
            Logger.TraceEnter();
            var stopwatch = Stopwatch.GetTimestamp();

            try
            {
                // The output holds one slot per final alignment, whatever the length of the gather
                // arrays it draws from.
                var noOfParas = FinalAlignments.Length();
                // Set when any alignment's original index falls outside the saved
                // arrIntSignsOfReference, and checked once after the loop.
                var matched = false;
                // AsGatherDataSplit reallocates every per-paragraph array, including the four set
                // in this initializer, to noOfParas entries, with arrExpectedParaTypes and
                // arrFigurePoints one longer; 5 final alignments give paraCount 4, arrays of 5 and
                // those two of 6, whose last slot stays at its default.
                var updated = AsGatherDataSplit(new GatherData(gatherData)
                {
                    arrExpectedParaTypes = new int[noOfParas + 1],
                    WordCountInEachParaFromSplit = new int[noOfParas],
                    arrStrUcaseFirstWordsSplit = new string[noOfParas],
                    arrParagraphStrings = new string[noOfParas]
                }, noOfParas - 1);

                for (var i = 0; i < FinalAlignments.Length(); i++)
                {
                    var alignment = FinalAlignments[i];
                    // The first four arrays come straight from the alignment; the rest are looked
                    // up in the saved gather data by its original index.
                    updated.arrExpectedParaTypes[i] = alignment.expectedParagraphType;
                    updated.WordCountInEachParaFromSplit[i] = alignment.vstoStyleWordCount;
                    updated.arrStrUcaseFirstWordsSplit[i] = alignment.firstWord;
                    updated.arrParagraphStrings[i] = alignment.text;

                    var index = alignment.originalIndex;

                    // Only arrIntSignsOfReference is checked; every array is read with
                    // ElementAtOrDefault, which yields 0, false or null for an index outside it,
                    // so a bad index logs a warning and still fills the slot with defaults.
                    if (index < 0 || index >= gatherData.arrIntSignsOfReference.Length)
                    {
                        logger.LogWarning($"Alignment has invalid paragraph index {alignment}");
                        matched = true;
                    }

                    updated.arrIntSignsOfReference[i] =
                        gatherData.arrIntSignsOfReference.ElementAtOrDefault(index);
                    updated.arrStrFirstWordsSplit[i] =
                            gatherData.arrStrFirstWordsSplit.ElementAtOrDefault(index);

                    updated.arrFigurePoints[i] =
                        gatherData.arrFigurePoints.ElementAtOrDefault(index);
                    updated.arrBlnNumbersInTable[i] =
                        gatherData.arrBlnNumbersInTable.ElementAtOrDefault(index);
                    updated.arrLngInABorder[i] =
                        gatherData.arrLngInABorder.ElementAtOrDefault(index);
                    updated.arrBorderColour[i] =
                        gatherData.arrBorderColour.ElementAtOrDefault(index);
                    updated.arrStrFirstForBullets[i] =
                        gatherData.arrStrFirstForBullets.ElementAtOrDefault(index);
                    updated.arrLngParaStop[i] =
                        gatherData.arrLngParaStop.ElementAtOrDefault(index);
                    updated.arrLngParaTableCell[i] =
                        gatherData.arrLngParaTableCell.ElementAtOrDefault(index);
                    updated.arrParaPunctuationCode[i] =
                        gatherData.arrParaPunctuationCode.ElementAtOrDefault(index);
                    updated.arrLngTypeOfCharacter[i] =
                        gatherData.arrLngTypeOfCharacter.ElementAtOrDefault(index);
                    updated.arrIntRangeCountWords[i] =
                        gatherData.arrIntRangeCountWords.ElementAtOrDefault(index);
                    updated.arrRowNumber[i] =
                        gatherData.arrRowNumber.ElementAtOrDefault(index);
                    updated.arrPlaceInTable[i] =
                        gatherData.arrPlaceInTable.ElementAtOrDefault(index);
                    updated.arrBlnColouredCell[i] =
                        gatherData.arrBlnColouredCell.ElementAtOrDefault(index);
                    updated.arrSimpleHeadingCase[i] =
                        gatherData.arrSimpleHeadingCase.ElementAtOrDefault(index);
                }

                // One switch to the file logger after the loop, however many indices were out of
                // range.
                if (matched)
                {
                    LoggerFileRedirect.SwitchToFileLogger(logger);
                }

                var data = updated;

                Logger.TraceLeave(new Dictionary<string, object>
                {
                    { "data", data }
                }, stopwatch);
                return data;
            }
            catch (Exception ex)
            {
                Logger.ErrorWithSource(ex);
                throw;
            }
        }
        /// <summary>
        /// Replaces the per-paragraph arrays with fresh zeroed ones sized from paraCount, the last
        /// valid index: paraCount + 1 entries each, and paraCount + 2 for arrExpectedParaTypes and
        /// arrFigurePoints. A paraCount of -1, from no final alignments, gives empty arrays and
        /// single-slot ones. Returns the object it was given.
        /// </summary>
        [SuppressMessage("Maintainability", "MA0051:Method is too long")]
        private static GatherData AsGatherDataSplit(GatherData data, int paraCount)
        {
            data.arrIntSignsOfReference = new int[paraCount + 1];
            data.arrExpectedParaTypes = new int[paraCount + 2];
            data.WordCountInEachParaFromSplit = new int[paraCount + 1];
            data.arrStrUcaseFirstWordsSplit = new string[paraCount + 1];
            data.arrParagraphStrings = new string[paraCount + 1];
            data.arrStrFirstWordsSplit = new string[paraCount + 1];
            data.arrFigurePoints = new int[paraCount + 2];
            data.arrBlnNumbersInTable = new bool[paraCount + 1];
            data.arrLngInABorder = new int[paraCount + 1];
            data.arrBorderColour = new bool[paraCount + 1];
            data.arrStrFirstForBullets = new string[paraCount + 1];
            data.arrLngParaStop = new int[paraCount + 1];
            data.arrLngParaTableCell = new int[paraCount + 1];
            data.arrParaPunctuationCode = new int[paraCount + 1];
            data.arrLngTypeOfCharacter = new int[paraCount + 1];
            data.arrIntRangeCountWords = new int[paraCount + 1];
            data.arrRowNumber = new int[paraCount + 1];
            data.arrPlaceInTable = new int[paraCount + 1];
            data.arrBlnColouredCell = new bool[paraCount + 1];
            data.arrSimpleHeadingCase = new int[paraCount + 1];
            return data;
        }
    }
}
