using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using PerfectIt.Core.Analyzers.BulletsAndLists;
using PerfectIt.Core.Gather.Writers.Specifications;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using Newtonsoft.Json.Linq;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using System.CodeDom.Compiler;

using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// Analysis comes from LegacyCheckAnalyzer. This type only adds a logger named after itself.
    /// </summary>
    public class CapWithinANoListAnalyzer : LegacyCheckAnalyzer
    {
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof(CapWithinANoListAnalyzer));
    }
}
