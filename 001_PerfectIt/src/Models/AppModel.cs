using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PerfectIt.TaskPaneUI.Pages;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.DataTypes;
using PerfectIt.DataTypes;
using PerfectIt.Word.Models;
using LanguageExt;
using TorvoTor.PerfectIt.Styles;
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

        /// <summary>
        /// Set while the user may change the current style before a check runs.
        /// </summary>
        public bool UnlockStyle { get; set; }

        /// <summary>
        /// The number of issues the checks of this document found, added up over the checks.
        /// </summary>
        public int FoundIssuesCount => CheckData == null ? 0 : CheckData.Values.Sum(c => c.intCountTotal);

        /// <summary>
        /// The alternatives check chosen with the pane's radio buttons.
        /// </summary>
        public CheckType PftCheckType { get; set; }

        public ParaStyleCheckInfo ParaStyleCheckInfo { get; set; } = new ParaStyleCheckInfo();

        public TableCheckInfo TableCheckInfo { get; set; } = TableCheckInfo.Default();

        public ListCheckInfo ListTestInfo { get; set; } = new ListCheckInfo();

        public PageLayoutCheckInfo PageLayoutTestInfo { get; set; } = new PageLayoutCheckInfo();

        public FieldCheckInfo FieldTestInfo { get; set; } = new FieldCheckInfo();

        /// <summary>
        /// The style results of the current check: its result rows, which the pane reads at the
        /// current point.
        /// </summary>
        public StyleResult StyleResult => new StyleResult { ResultsString = this.GetCurrentCheckDataModel().arrResultsString };

        public bool chkUnusedOnly { get; set; }

        public bool chkQuickFix { get; set; }

        public bool blnFormatTables { get; set; }

        public bool blnFormatBulletedLists { get; set; }

        public bool blnFormatNumberedLists { get; set; }

        public int RightClickCountTotal { get; set; }

        /// <summary>
        /// The text of the document being checked.
        /// </summary>
        public string strDocText { get; set; }

        /// <summary>
        /// The last report copied to the clipboard.
        /// </summary>
        public string LastClipboardReport { get; set; }

        public IStyleSerializer selectedStyleSerializer { get; set; }

        /// <summary>
        /// The definitions of the styles in the pane's list, and those of them that are highlighted.
        /// </summary>
        public Seq<StyleDefinition> StyleCache { get; set; }

        public Seq<StyleDefinition> CurrentHighlightStyles { get; set; }

        public Lst<StyleId> ApplicationStyles { get; set; }

        public Lst<StyleId> CustomStyles { get; set; }

        public TrackedChangesModel<TRange> TrackedChangesModel { get; set; } = new TrackedChangesModel<TRange>();

        public SettingsModel SettingsModel { get; set; } = new SettingsModel();

        /// <summary>
        /// The configuration of the current check, when it has one.
        /// </summary>
        public CheckTypeConfiguration CurrentCheckTypeConfiguration { get; set; }

        /// <summary>
        /// Keyed by CheckId, like CheckData.
        /// </summary>
        public Dictionary<CheckId, CheckSet> CheckSets { get; set; } = new Dictionary<CheckId, CheckSet>();

        /// <summary>
        /// Runs the first check of a session and tells which page follows: its results, the start
        /// page with an error, or the reports. The model runs no check itself: the pane, which
        /// holds the gatherer and the check runner, sets it.
        /// </summary>
        public Func<Task<ResultPage>> RunFirstTest { get; set; }

        /// <summary>
        /// Moves from the start view to the check's tasks, its results, once the first check has them.
        /// </summary>
        public void StartToTasks() => CurrentView = CurrentViews.CheckResults;

        private static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(AppModel<TDocument, TRange>));
    }
}
