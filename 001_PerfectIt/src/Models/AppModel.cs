using System.Collections.Generic;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.DataTypes;
using PerfectIt.DataTypes;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt.Models
{
    /// <summary>
    /// Current session state, generic over the host's document and range types so the model does
    /// not depend on one editor's object model.
    /// </summary>
    public class AppModel<TDocument, TRange>
    {
        public CurrentViews CurrentView { get; set; }

        public StyleId CurrentStyle { get; set; }

        public GatherData CurrentGatherData { get; set; }

        public SectionsData Sections { get; set; }

        public CheckType CurrentCheck { get; set; }

        /// <summary>
        /// Settable, not initialised here, so it is null until a caller assigns it. The same
        /// applies to the dictionaries below.
        /// </summary>
        public List<CheckType> SelectedChecks { get; set; }

        public CommonCheckDataModel CommonCheckData { get; set; }

        /// <summary>
        /// Keyed by CheckId, so each check has at most one data entry.
        /// </summary>
        public Dictionary<CheckId, CheckDataModel> CheckData { get; set; }

        public TDocument docTesting { get; set; }

        public TRange docRange { get; set; }

        public bool cycleAllTests { get; set; }

        public bool blnSelectionSearch { get; set; }

        public int PointInFunctionOnScreen { get; set; }
        public VisibleCheckResultElements VisibleCheckResultElements { get; set; }

        /// <summary>
        /// Holds one int array per check. The array's length and layout are fixed by whoever fills
        /// it, not by this class.
        /// </summary>
        public Dictionary<CheckId, int[]> CountTotalLocations { get; set; }

        public Dictionary<CheckId, int[]> CountFixedLocations { get; set; }

        /// <summary>
        /// The ranges to skip going forward.
        /// </summary>
        public TRange[] QuoteRangesToSkip { get; set; }

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AppModel<TDocument, TRange>));
    }
}
