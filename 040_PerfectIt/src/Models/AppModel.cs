/*
 * Holds the add-in's mutable session state: the current view, style, gathered data, sections,
 * selected and current checks, per-check data, and the Word document and range being checked. The
 * constructor sets defaults for only some of these. The document, range, flags, counters and
 * arrays keep their type defaults (null, false or zero) until other code assigns them.
 */
using TorvoTor.Logging.NLog.Tracer.Adapters;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using Microsoft.Office.Interop.Word;
using PerfectIt.Configuration;
using PerfectIt.DataTypes;

namespace PerfectIt.Models
{
  public class AppModel
  {
    private static LoggerAdapter Logger = LogManagerAdapter.GetLogger(typeof(AppModel));

    public CurrentViews CurrentView { get; set; }

    public TorvoTor.PerfectIt.DataTypes.Styles.StyleId CurrentStyle { get; set; }

    public TorvoTor.PerfectIt.Core.DataTypes.GatherData CurrentGatherData { get; set; }

    public SectionsData Sections { get; set; }

    public CheckType CurrentCheck { get; set; }

    public List<CheckType> SelectedChecks { get; set; }

    public CommonCheckDataModel CommonCheckData { get; set; }

    public Dictionary<CheckId, CheckDataModel> CheckData { get; set; }

    public Document docTesting { get; set; }

    public Range docRange { get; set; }

    public bool cycleAllTests { get; set; }

    public bool blnSelectionSearch { get; set; }

    public int PointInFunctionOnScreen { get; set; }

    public string strStyleDescription { get; set; }

    public bool[] arrObjectsToDisplay { get; set; }

    public int[,] arrCountTotalLocations { get; set; }

    public int[,] arrCountFixedLocations { get; set; }

    public Range[] QuoteRangesToSkip { get; set; }

    public AppModel()
    {
      Logger.TraceEnter();
      long __traceStartTime = Stopwatch.GetTimestamp();
      // Defaults are assigned before the try block, so an exception from any of these initialisers
      // propagates without a TraceThrow entry.
      CurrentView = CurrentViews.Loading;
      CurrentStyle = TorvoTor.PerfectIt.DataTypes.Styles.StyleId.New(PerfectIt.Helpers.StyleListHelper.MyStyleName);
      CurrentGatherData = new TorvoTor.PerfectIt.Core.DataTypes.GatherData();
      Sections = SectionsData.Empty;
      CurrentCheck = CheckType.Empty;
      // The default check list depends on the features service's IsSolriza result, so
      // SingletonServices must be usable before an AppModel is created.
      SelectedChecks = CheckTypes.GetDefaultChecks(SingletonServices.FeaturesService.IsSolriza());
      // Common check data starts from a new TestData set to the single-file run type, which is
      // then converted to the model form.
      CommonCheckData = new TorvoTor.PerfectIt.Core.DataTypes.TestData
      {
        CheckRunType = TorvoTor.PerfectIt.Core.DataTypes.Checks.CheckRunTypes.SingleFile
      }.ToCommonCheckDataModel();
      CheckData = new Dictionary<CheckId, CheckDataModel>();
      try
      {

      }
      catch (Exception ex)
      {
        Logger.TraceThrow(ex);
        throw;
      }
      finally
      {
        Logger.TraceLeave(__traceStartTime);
      }
    }
  }
}
