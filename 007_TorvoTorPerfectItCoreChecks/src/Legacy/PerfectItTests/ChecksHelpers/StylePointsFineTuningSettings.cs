/*
 * Holds the typed fine-tuning values that SetUpFineTuning reads from a settings grid, together
 * with the name and row index of each fine-tuning row it found.
 */
using LanguageExt;
using TorvoTor.Logging.NLog.Tracer.Adapters;

namespace TorvoTor.PerfectIt.Core.Checks.Legacy.PerfectItTests.ChecksHelpers
{
    public class StylePointsFineTuningSettings
    {
        private static LoggerAdapter Trace = LogManagerAdapter.GetLogger(typeof(StylePointsFineTuningSettings));

        /// <summary>
        /// Indexes are rows of the settings grid this object was built from.
        /// </summary>
        public Seq<(string Name, int Index)> Settings { get; set; }

        public bool SkipDecimalCommas { get; set; }

        public int MinCharacterLength { get; set; }

        public int MinThousandSeparator { get; set; }

        public string OrdinalWords { get; set; } 

        public int MaxOrdinal { get; set; } 

        public string YearsToSkip { get; set; }

        public string SkipPercentSymbolAfterDigits { get; set; }
    }
}
