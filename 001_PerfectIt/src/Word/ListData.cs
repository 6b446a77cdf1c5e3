// Written new: the gathered locations of the current check's results, as the Word task pane reads them to name the
// bookmark of the next result (PerfectItTaskPane.ResultProcessing.cs: ListData.NextBookmarkName); the first commit does not hold it.
namespace PerfectIt
{
    public class ListData
    {
        private readonly string docText;
        private readonly int[] gatherLocations;
        private readonly int[,] resultsCount;
        private readonly int[,] resultLocations;

        /// <param name="docText">The document's text.</param>
        /// <param name="gatherLocations">Where each location gathered from the document starts in docText.</param>
        /// <param name="resultsCount">The counts of each result row.</param>
        /// <param name="resultLocations">For each result row, the index of its location in gatherLocations.</param>
        public ListData(string docText, int[] gatherLocations, int[,] resultsCount, int[,] resultLocations)
        {
            this.docText = docText;
            this.gatherLocations = gatherLocations;
            this.resultsCount = resultsCount;
            this.resultLocations = resultLocations;
        }

        /// <summary>
        /// The name of the location of the result after the one at pointInFunctionOnScreen: the
        /// first line of that location's text. Empty when that is the last result or its location
        /// is unknown.
        /// </summary>
        public string NextBookmarkName(int pointInFunctionOnScreen)
        {
            var next = pointInFunctionOnScreen + 1;
            if (docText == null || gatherLocations == null || resultLocations == null || next < 0 || next > resultLocations.GetUpperBound(0))
            {
                return string.Empty;
            }

            var location = resultLocations[next, 0];
            if (location < 0 || location >= gatherLocations.Length || gatherLocations[location] < 0 || gatherLocations[location] >= docText.Length)
            {
                return string.Empty;
            }

            var start = gatherLocations[location];
            var end = location + 1 < gatherLocations.Length && gatherLocations[location + 1] > start
                ? System.Math.Min(gatherLocations[location + 1], docText.Length)
                : docText.Length;
            return docText.Substring(start, end - start).Split('\r', '\n')[0].Trim();
        }
    }
}
