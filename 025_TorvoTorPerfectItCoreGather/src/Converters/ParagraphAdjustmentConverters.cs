/*
 * Converts between GatherData's paragraph arrays and a ParagraphAdjustmentData of Seqs, in both
 * directions. FromGatherData wraps seven arrays, and MergeInto writes the same seven fields back
 * as arrays. A caller can therefore extract the data, adjust it and merge it into the object it
 * came from.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather.DataTypes;
using LanguageExt;


namespace TorvoTor.PerfectIt.Core.Gather.Converters
{
    public static class ParagraphAdjustmentConverters
    {
        public static ParagraphAdjustmentData FromGatherData(GatherData gatherData)
        {
            // The arguments are positional, so their order must match the ParagraphAdjustmentData
            // constructor's parameter order.
            return
                new ParagraphAdjustmentData(
                    gatherData.arrExpectedParaTypes.ToSeq(),
                    gatherData.arrIsAbstract.ToSeq(),
                    gatherData.WordCountInEachParaFromSplit.ToSeq(),
                    gatherData.arrFigurePoints.ToSeq(),
                    gatherData.arrSimpleHeadingCase.ToSeq(),
                    gatherData.arrStrUcaseFirstWordsSplit.ToSeq(),
                    gatherData.arrParagraphStrings.ToSeq());
        }

        /// <summary>
        /// This changes the passed GatherData in place and returns that same instance. Each field
        /// is replaced by a new array built from the matching Seq.
        /// </summary>
        public static GatherData MergeInto(this ParagraphAdjustmentData adjustmentData, GatherData gatherData)
        {
            gatherData.arrExpectedParaTypes = adjustmentData.ExpectedTypes.ToArray();
            gatherData.arrIsAbstract = adjustmentData.IsAbstract.ToArray();
            gatherData.WordCountInEachParaFromSplit = adjustmentData.WordCountPerParagraph.ToArray();
            gatherData.arrStrUcaseFirstWordsSplit = adjustmentData.UpperCaseFirstWords.ToArray();
            gatherData.arrParagraphStrings = adjustmentData.ParagraphStrings.ToArray();

            gatherData.arrFigurePoints = adjustmentData.FigurePoints.ToArray();
            gatherData.arrSimpleHeadingCase = adjustmentData.SimpleHeadingCase.ToArray();

            return gatherData;
        }
    }
}
