/*
 * Declares a factory that picks an ITableGather for a given paragraph, its number and gather data.
 */
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.Gather;

namespace TorvoTor.PerfectIt.Gather.Components.Table
{
    public interface ITableGatherFactory
    {
        ITableGather TableGatherFor(GatherData gatherData, int paragraphNumber, GatherParagraph currentParagraph);
    }
}
