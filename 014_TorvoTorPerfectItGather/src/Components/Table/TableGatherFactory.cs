/*
 * Default factory that builds a new TableGather on every call from the given gather data,
 * paragraph number and paragraph.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public class TableGatherFactory : ITableGatherFactory
    {
        public ITableGather TableGatherFor(GatherData gatherData, int paragraphNumber, GatherParagraph currentParagraph)
        {
            return new TableGather(gatherData, paragraphNumber, currentParagraph);
        }
    }
}
