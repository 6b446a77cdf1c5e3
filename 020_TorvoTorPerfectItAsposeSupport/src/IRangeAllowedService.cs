/*
 * Declares one query deciding whether a node range in draft data may be processed, given four
 * check flags.
 */
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;

namespace TorvoTor.PerfectIt.AsposeSupport
{
    public interface IRangeAllowedService
    {
        bool IsRangeAllowed(IDraftData data, NodeRange nodes, bool checkRefs, bool checkHeaders, bool checkTocs, bool checkQuotes);
    }
}
