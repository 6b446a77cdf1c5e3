/*
 * Mutable state shared by the per-paragraph gathering steps: arrays indexed by paragraph number,
 * plus the text and word split of the current paragraph.
 */
using TorvoTor.Logging.NLog.Tracer.Attributes;

namespace TorvoTor.PerfectIt.Core.Gather
{
	public class GatherFromStringData
	{
		public GatherFromStringData()
		{
		}

		public int[] arrExpectedPara;
		public string[] arrDocumentParas;

		public string[] arrStrFirstWordsSplit;

		public int[] arrCountWordsPerPara;
		public string[] arrSplitEachPara;
		public string strParaText;
		public int[] arrSignsOfReference;
		public bool[] arrParasToRemoveForRefs;
		public string DelimitedTextToRemove;
	}
}
