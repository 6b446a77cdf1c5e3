/*
 * Turns gathered document data into draft data. Alongside the text and the raw results, it builds
 * one record for each non-null paragraph string. Each record finds its paragraph in the document
 * text with an ordinal search that moves forward through the text. The paragraph's word and type
 * details come from parallel arrays that share the same index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace PerfectIt.MultiDoc;

public static class GatherInfoExtensions
{
    private static LoggerAdapter trace = LogManagerAdapter.GetLogger(typeof(GatherInfoExtensions));

    public static IDraftData TransformToDraftData(this GatherData gatherData)
    {
            
        // Text and GatherResults are taken directly from gatherData, while the paragraph list is
        // built separately by TransformToParagraphs.
        IDraftData draftData = new BareDraftData
        {
            Text = gatherData.DocumentText,
            GatherResults = gatherData,
            ParagraphInfo = TransformToParagraphs(gatherData)
        };

        return draftData;
    }

    private static List<ParagraphInfo>? TransformToParagraphs(GatherData gatherData)
    {
        List<ParagraphInfo> paragraphInfos = new List<ParagraphInfo>();
        int start = 0;
        // If gatherData or the paragraph array is null, the lifted comparison is false, so the
        // loop never runs and the list comes back empty.
        for (int i = 0; i < gatherData?.arrParagraphStrings?.Length; i++)
        {
            string? paragraph = gatherData.arrParagraphStrings.ElementAtOrDefault(i);
            // A null entry produces no record but still uses up its index, so Ids can have gaps;
            // Id keeps the array index so it lines up with the parallel arrays.
            if (paragraph == null)
            {
                continue;
            }

            // A paragraph that is not found gets -1 for both indices, and the next search still
            // starts after the last paragraph found.
            int paraIndex = gatherData.DocumentText.IndexOf(paragraph, start, StringComparison.Ordinal);
            // For example, text "ab cd" with paragraphs "ab" and "cd" gives 0–2 with start set to
            // 2, then 3–5.
            int end = paraIndex < 0 ? -1 : paraIndex + paragraph.Length;
            if (paraIndex >= 0) start = end;

            // When a parallel array is missing, FirstWord becomes null, WordCount becomes 0 and
            // the type is cast from 0.
            paragraphInfos.Add(new ParagraphInfo()
            {
                Id = i,
                FirstWord = gatherData.arrStrFirstWordsSplit?.ElementAtOrDefault(i),
                WordCount = gatherData.WordCountInEachParaFromSplit?.ElementAtOrDefault(i) ?? 0,
                ParagraphType = (ParagraphTypes.ExpectedType) (gatherData.arrExpectedParaTypes?.ElementAtOrDefault(
                    i) ?? 0),
                StartIndex = paraIndex,
                EndIndex = end
            });
        }

        return paragraphInfos;
    }
}
