/*
 * Maps the parallel per-paragraph arrays of a GatherData into ParagraphInfo records and finds each
 * paragraph's character span in DocumentText.
 */
using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Attributes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

namespace TorvoTor.PerfectIt.Core.Gather
{
	public static class GatherDataExtensions
	{
		[Trace(Tracing.Entry.Inputs | Tracing.Entry.CallerMethod | Tracing.Exit.None | Tracing.Exit.InDebugBuild)]
		public static List<ParagraphInfo> ToParagraphInfo(this GatherData gatherData)
		{
			var paraInfoList = new List<ParagraphInfo>();

			var lngStartSearchIndex = 0;

			if (gatherData.arrParagraphStrings == null)
			{
				return paraInfoList;
			}

			for (var i = 0; i < gatherData.arrParagraphStrings.Length; i++)
			{
				if (gatherData.arrParagraphStrings[i] == null)
				{
					continue;
				}

				// The search resumes where the previous paragraph ended, so a repeated paragraph
				// maps to its next occurrence: two "Yes" paragraphs at 10 and 50 get starts 10 and
				// 50, not 10 twice.
				var startIndex = gatherData.DocumentText.IndexOf(gatherData.arrParagraphStrings[i], lngStartSearchIndex, System.StringComparison.Ordinal);
				var endIndex = startIndex + gatherData.arrParagraphStrings[i].Length;
				lngStartSearchIndex = endIndex;
				// Id keeps the array index, so ids stay aligned with the other arrays when null
				// entries are skipped.
				var para = new ParagraphInfo
					{
						Id = i,
						FirstWord = gatherData.arrStrFirstWordsSplit[i],
						WordCount = gatherData.WordCountInEachParaFromSplit[i],
						ParagraphType = (ParagraphTypes.ExpectedType) gatherData.arrExpectedParaTypes[i],
						StartIndex = startIndex,
						EndIndex = endIndex
					};
				paraInfoList.Add(para);
			}
			return paraInfoList;
		}
	}
}
