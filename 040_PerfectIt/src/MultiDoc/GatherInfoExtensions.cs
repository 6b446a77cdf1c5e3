/*
 * Converts gathered document data into an IDraftData. TransformToDraftData copies the full
 * document text, keeps the GatherData itself and attaches per-paragraph records built by
 * BuildParagraphInfo. BuildParagraphInfo walks the paragraph strings in order and locates each one
 * in DocumentText with a search cursor that only moves forward. It pairs each paragraph with the
 * first word, word count and expected type found at the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

namespace PerfectIt.MultiDoc
{
    public static class GatherInfoExtensions
    {
        private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(GatherInfoExtensions));

        public static IDraftData TransformToDraftData(this GatherData gatherData)
        {
            Logger.TraceEnter(ResourceStrings.GetString(384354293), null, new[]
            {
                ResourceStrings.GetString(384368462)
            }, new object[]
            {
                gatherData
            });
            long start = System.Diagnostics.Stopwatch.GetTimestamp();
            IDraftData result;
            try
            {
                // Object initializer members are evaluated in order, so a null gatherData throws
                // NullReferenceException at DocumentText before BuildParagraphInfo runs; the catch
                // traces it and rethrows.
                result = (IDraftData)new BareDraftData
                {
                    Text = gatherData.DocumentText,
                    GatherResults = gatherData,
                    ParagraphInfo = BuildParagraphInfo(gatherData)
                };
            }
            catch (Exception exception)
            {
                object error;
                error = exception;
                Logger.TraceLeave(ResourceStrings.GetString(384354293), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new[]
                {
                    ResourceStrings.GetString(384349830)
                }, new[]
                {
                    error
                });
                throw;
            }
            Logger.TraceLeave(ResourceStrings.GetString(384354293), null, start, System.Diagnostics.Stopwatch.GetTimestamp(), new string[]
            {
                null
            }, new object[]
            {
                result
            });
            return result;
        }

        private static List<ParagraphInfo> BuildParagraphInfo(GatherData gatherData)
        {
            List<ParagraphInfo> paragraphs = new List<ParagraphInfo>();
            // Because this cursor only moves forward, repeated identical paragraphs map to
            // successive occurrences: for text "A B A" and paragraphs A, B, A the starts are 0, 2
            // and 4, not 0, 2, 0.
            int searchFrom = 0;
            int count;
            int? paragraphCount = gatherData?.arrParagraphStrings?.Length;
            // A null gatherData or a null paragraph array gives a count of zero and an empty list.
            count = paragraphCount.GetValueOrDefault();
            int index = 0;
            while (index < count)
            {
                string current;
                if ((object)gatherData == null)
                {
                    current = (string)null;
                }
                else
                {
                    string[] paragraphStrings = gatherData.arrParagraphStrings;
                    if (paragraphStrings == null)
                    {
                        current = null;
                    }
                    else
                    {
                        current = System.Linq.Enumerable.ElementAtOrDefault<string>((IEnumerable<string>)paragraphStrings, index);
                    }
                }
                string paragraphText = current;
                // Null entries are skipped without adding a record, so Id keeps the source index
                // and can differ from the record's position in the list.
                if ((object)paragraphText == null)
                {
                    index++;
                    continue;
                }
                int startIndex = gatherData.DocumentText.IndexOf(paragraphText, searchFrom, StringComparison.Ordinal);
                // A paragraph that is not found gets -1 for both bounds and leaves the cursor
                // where it was, so later searches are unaffected; an empty paragraph string
                // matches at the cursor, giving equal start and end.
                int endIndex = startIndex < 0 ? -1 : startIndex + paragraphText.Length;
                if (startIndex >= 0)
                {
                    searchFrom = endIndex;
                }
                // Missing or shorter side arrays fall back to defaults through ElementAtOrDefault
                // and ??, giving a null first word, zero words and the ExpectedType whose value is
                // 0.
                paragraphs.Add(new ParagraphInfo
                {
                    Id = index, 
                    FirstWord = gatherData.arrStrFirstWordsSplit?.ElementAtOrDefault(index), 
                    WordCount = gatherData.WordCountInEachParaFromSplit?.ElementAtOrDefault(index) ?? 0, 
                    ParagraphType = (TorvoTor.PerfectIt.Core.DataTypes.ParagraphTypes.ExpectedType)(gatherData.arrExpectedParaTypes?.ElementAtOrDefault(index) ?? 0), 
                    StartIndex = startIndex, 
                    EndIndex = endIndex
                });
                index++;
            }
            return paragraphs;
        }
    }
}
