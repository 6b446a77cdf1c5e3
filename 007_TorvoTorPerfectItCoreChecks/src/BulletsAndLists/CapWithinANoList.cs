/*
 * Ties the shared capitalisation logic of Caps to the CapWithinANoList check type. The class adds
 * no overrides, so its fixes, option texts and summaries come from Caps, whose summary picks the
 * within-list description for this type.
 */
using TorvoTor.Spelling;
using LanguageExt;
using TorvoTor.PerfectIt.Core.Checks.BulletsAndLists;
using System;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.GlobalVars;
using TorvoTor.PerfectIt.Core.DataTypes.Wrappers;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes;

namespace TorvoTor.PerfectIt.Core.Checks.BulletsAndLists
{
    public class CapWithinANoList : Caps
    {
        public CapWithinANoList() : base(Configuration.CheckTypes.CapWithinANoList) { }

        private static LoggerAdapter _log = LogManagerAdapter.GetLogger(typeof (CapWithinANoList));

    }
}
