/*
 * Backs the reports page, offering one command per report, and each command is enabled only if the
 * features service lists that report. The constructor checks its required dependencies and
 * resolves the features service before building the commands, because the availability checks read
 * it. Availability is computed once, during construction. The summary-of-changes command builds
 * the report text for the user's current style and opens it in a display window; the abbreviations
 * command hands off to the PowerPoint reports service. Each method is wrapped in trace enter/leave
 * logging with timestamps, and any exception is logged and then rethrown.
 */
using Ardalis.GuardClauses;
using System;
using System.Diagnostics;
using System.Reactive;
using Unit = System.Reactive.Unit;
using System.Reactive.Linq;

using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.Core;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.DataTypes.Reports;
using ReportType = TorvoTor.PerfectIt.DataTypes.Reports.ReportType;

using LanguageExt;

using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Reports;
using PerfectIt.PowerPoint.Services;
using PerfectIt.ViewModels.Models;

using ReactiveUI;

using Splat;

namespace PerfectIt.PowerPoint.ViewModels
{
    /// <summary>
    /// View-model that provides the reports that are available to generate.
    /// </summary>
    public class ReportsViewModel : ReactiveObject, IRoutableViewModel
    {
        public IScreen HostScreen { get; }
        /// <summary>
        /// Fixed segment string that the router uses to identify this page.
        /// </summary>
        public string UrlPathSegment => "Reports page";

        public LazyNavigation<JumpToCheckViewModel> JumpToCheckNavigation { get; }

        public ReactiveCommand<Unit, Unit> TableOfAbbreviationsCommand { get; }
        public ReactiveCommand<Unit, Unit> ShowSummaryOfChangesCommand { get; }
        public ReactiveCommand<Unit, Unit> CompileCommentsCommand { get; }
        public ReactiveCommand<Unit, Unit> ExitCommand { get; }

        public AppModel AppModel { get; }

        public IFeaturesService FeaturesService { get; }

        public ReportsViewModel(IScreen hostScreen, LazyNavigation<JumpToCheckViewModel> jumpToCheckNavigation, AppModel appModel, IFeaturesService featuresService = null)
        {
            // Parameter names and values are paired by position. A matching leave entry is written
            // on both the success path and the exception path.
            Log.TraceEnter(".ctor(IScreen, LazyNavigation`1, AppModel, IFeaturesService)", null,
                new[] { "hostScreen", "jumpToCheckNavigation", "appModel", "featuresService" },
                new object[] { hostScreen, jumpToCheckNavigation, appModel, featuresService });
            var startTicks = Stopwatch.GetTimestamp();
            try
            {
                // Only hostScreen and appModel are checked here; jumpToCheckNavigation is stored
                // as given.
                Ardalis.GuardClauses.Guard.Against.Null(hostScreen, nameof(hostScreen));
                Ardalis.GuardClauses.Guard.Against.Null(appModel, nameof(appModel));

                HostScreen = hostScreen;
                AppModel = appModel;

                // A null featuresService argument is passed to EnsureGetService with the Splat
                // locator, which yields the instance used from here on.
                FeaturesService = Locator.Current.EnsureGetService(featuresService);
                JumpToCheckNavigation = jumpToCheckNavigation;

                // Observable.Return wraps a bool that is computed right now, so each command's
                // can-execute state is set once. A report added to the features later does not
                // enable its command.
                var tableOfAbbreviationsAvailable = Observable.Return(ReportAvailable(ReportTypes.TableOfAbbreviations));
                var changesReportAvailable = Observable.Return(ReportAvailable(ReportTypes.ChangesReport));
                var textInCommentsAvailable = Observable.Return(ReportAvailable(ReportTypes.TextInComments));
                
                ShowSummaryOfChangesCommand = ReactiveCommand.Create(() => LoadSummaryOfChangesReport(), changesReportAvailable);

                TableOfAbbreviationsCommand = ReactiveCommand.Create(() => LoadTableOfAbbreviationsReport(), tableOfAbbreviationsAvailable);

                CompileCommentsCommand = ReactiveCommand.Create(() => { }, textInCommentsAvailable);

                ExitCommand = ReactiveCommand.Create(() => Unit.Default);
            }
            catch (Exception e)
            {
                // The exception is recorded with the elapsed timestamps, and the bare throw
                // rethrows it with its original stack trace.
                Log.TraceLeave(".ctor(IScreen, LazyNavigation`1, AppModel, IFeaturesService)", null, startTicks, Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new object[] { e });
                throw;
            }
            Log.TraceLeave(".ctor(IScreen, LazyNavigation`1, AppModel, IFeaturesService)", null, startTicks, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Generates the summary of changes report for the current style and shows it.
        /// </summary>
        public void LoadSummaryOfChangesReport()
        {
            Log.TraceEnter("LoadSummaryOfChangesReport()", null, null, null);
            var startTicks = Stopwatch.GetTimestamp();
            try
            {
                // The report reflects whichever style the user has selected at the moment the
                // command runs.
                var styleId = SingletonServices.UserPreferencesService.CurrentStyle;

                var reportText = ReportsFactory.GenerateReport(ReportTypes.ChangesReport, AppModel, styleId);
                // The factory's text is shown in a new window titled "Summary Report" each time
                // the command runs.
                var reportDisplayer = new ReportDisplay(reportText, "Summary Report");
                reportDisplayer.Show();
            }
            catch (Exception e)
            {
                Log.TraceLeave("LoadSummaryOfChangesReport()", null, startTicks, Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new object[] { e });
                throw;
            }

            Log.TraceLeave("LoadSummaryOfChangesReport()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
        }

        public void LoadTableOfAbbreviationsReport()
        {
            Log.TraceEnter("LoadTableOfAbbreviationsReport()", null, null, null);
            var startTicks = Stopwatch.GetTimestamp();
            try
            {
                // All of the work happens in the service, which is given the shared app model.
                PowerPointReportsService.LoadTableOfAcronyms(AppModel);
            }
            catch (Exception e)
            {
                Log.TraceLeave("LoadTableOfAbbreviationsReport()", null, startTicks, Stopwatch.GetTimestamp(),
                    new[] { "$exception" }, new object[] { e });
                throw;
            }
            Log.TraceLeave("LoadTableOfAbbreviationsReport()", null, startTicks, Stopwatch.GetTimestamp(), null, null);
        }

        /// <summary>
        /// Find returns an Option, so IsSome is true when any entry's Id matches. For example, if
        /// the features list only the changes report, the summary command is enabled and the other
        /// two are disabled.
        /// </summary>
        private bool ReportAvailable(ReportType reportType) => FeaturesService.Features.Reports.Find(r => r.Id == reportType.Id).IsSome;

        /// <summary>
        /// A single static logger serves every instance and every method's trace calls.
        /// </summary>
        private static readonly LoggerAdapter Log = LogManagerAdapter.GetLogger(typeof(ReportsViewModel));
    }
}
