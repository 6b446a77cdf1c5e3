using TorvoTor.Spelling;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using System;
using PerfectIt.Core.Gather.Writers.Specifications;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.Configuration.Options.Bullets;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Gather.Readers;
using TorvoTor.PerfectIt.Core.Helpers;
using Range = TorvoTor.Utilities.Range;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using PerfectIt.Core.Analyzers.BulletsAndLists;
using PerfectIt.Core.Gather.Writers.Utilities;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    /// <summary>
    /// All behaviour comes from Caps. This type only gives the check its own logger name.
    /// </summary>
    public class CapWithinANoList : Caps
    {
        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof (CapWithinANoList));

    }
}
