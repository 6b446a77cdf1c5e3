/*
 * Creates a table gatherer bound to one paragraph's data, number and GatherParagraph, so each
 * paragraph gets its own instance.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public interface ITableGatherFactory
    {
        ITableGather TableGatherFor(GatherData gatherData,
                            int paragraphNumber,
                            GatherParagraph currentParagraph);
    }
}
