using Aspose.Words;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;

namespace TorvoTor.PerfectIt.Gather
{
    /// <summary>
    /// All parameters are optional, so a handler can be raised with only a stage name or with
    /// nothing.
    /// </summary>
    public delegate void GatherUpdateFormHandler(string stageReached = "", int addToCount = 0, int percentagePassed = 0);

    /// <summary>
    /// Gathers fonts, headings, lists, tables and text from a document into a draft for checking.
    /// </summary>
    public interface IGatherService
    {
        bool RemoveMacros(Document document);
        int RemoveRevisions(Document document);

        /// <summary>Runs the gather specified in the options.</summary>
        Draft RunGather(Document document, GatherOptions options);

        /// <summary>Runs the gather specified in the options.</summary>
        Draft RunGather(Document startDocument, GatherOptions options, IProgressUpdateService progressUpdater);

        /// <summary>Filters gathered properties according to checktype.</summary>
        bool FilterResults(Document document, GatherOptions options, GatherData gatherData, CheckType checkType, ref string[,] arrResultsString, ref int[,] arrResultsCount);

        /// <summary>Event fired when the gather updates progress.</summary>
        event GatherUpdateFormHandler UpdateForm;
    }
}
