/*
 * Drives the PowerPoint processing page: running a check navigates here, records the check,
 * gathers text and runs the check against the user's current style, and yields the issues found as
 * a list. ProcessCheckCommand chains those steps, and any failure result is logged and turned into
 * an empty list. Selection-change events from PowerPoint set CanRunGather and rebuild
 * AppModel.Cache when the selected text is not already in the draft. RunGatherCheckRunner reads
 * CanRunGather and then resets it to false, so a fresh gather happens only after a selection
 * change sets it again. Command exceptions are forwarded over the message bus, tagged with a
 * hard-reset or continue result.
 */
using Ardalis.GuardClauses;
using TorvoTor.DataTypes;
using TorvoTor.Licensing.Core.Models;
using TorvoTor.Logging.NLog.Tracer.Adapters;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.DraftModel;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.Styles;
using LanguageExt;
using LanguageExt.ClassInstances.Pred;
using Microsoft.Office.Interop.PowerPoint;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.Models;
using PerfectIt.PowerPoint.Services;
using static PerfectIt.PowerPoint.Services.GatherCheckRunnerPowerPointService;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Shared.Preferences;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using Splat;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using static LanguageExt.Prelude;
using ShapeRange = TorvoTor.PerfectIt.Interop.PowerPoint.ShapeRange;
using TextRange = TorvoTor.PerfectIt.Interop.PowerPoint.TextRange;
using Selection = Microsoft.Office.Interop.PowerPoint.Selection;
using PpSelectionType = Microsoft.Office.Interop.PowerPoint.PpSelectionType;

namespace PerfectIt.PowerPoint.ViewModels
{
    public class ProcessingPageViewModel : ReactiveObject, IRoutableViewModel, IEnableLogger, IActivatableViewModel
    {
        static LoggerAdapter logger = LogManagerAdapter.GetLogger(typeof(ProcessingPageViewModel));
        private IStyleReaderService styleService;
        /// <summary>
        /// Holds the deferred lookup for the style service, so it is resolved on first use of
        /// StyleService rather than in the constructor.
        /// </summary>
        private readonly Func<IStyleReaderService> lazyeEnsureGetStyleService;

        /// <summary>
        /// Passed to the gather-and-check service on each run; it is set by selection changes and
        /// cleared after every run.
        /// </summary>
        public bool CanRunGather { get; private set; }

        #region Constructor
        public ProcessingPageViewModel(
            IScreen hostScreen,
            AppModel appModel,
            IFeaturesService featuresService = null,
            IStyleReaderService styleService = null,
            ILicenseModel licenseModel = null,
            IUserPreferences userPreferences = null,
            IMessageBus messageBus = null,
            GatherAndCheckRunnerService gatherAndCheckRunnerService = null)
        {
            // Both of these are required; the services after them are optional parameters resolved
            // through the Splat locator.
            Guard.Against.Null(hostScreen, nameof(hostScreen));
            Guard.Against.Null(appModel, nameof(appModel));
            HostScreen = hostScreen;
            AppModel = appModel;

            lazyeEnsureGetStyleService = () =>
                Locator.Current.EnsureGetService(styleService);

            FeaturesService = Locator.Current.EnsureGetService(featuresService);
            LicenseDataModel = Locator.Current.EnsureGetService(licenseModel);
            UserPreferences = Locator.Current.EnsureGetService(userPreferences);
            MessageBus = Locator.Current.EnsureGetService(messageBus);
            GatherAndCheckRunnerService = Locator.Current.EnsureGetService(gatherAndCheckRunnerService);

            ProcessName = string.Empty;

            // Navigation, CurrentCheck and ChecksRun are updated on the main thread before the
            // gather starts, and a check already in ChecksRun is not added twice.
            ProcessCheckCommand = ReactiveCommand.CreateFromObservable((CheckType checkType)
                => Observable
                    .Start(() =>
                    {
                        ProcessName = checkType.DisplayName.Value;
                        HostScreen.Router.Navigate.Execute(this).Subscribe();
                        AppModel.CurrentCheck = checkType;
                        if (!AppModel.ChecksRun.Contains(AppModel.CurrentCheck))
                        {
                            AppModel.ChecksRun = AppModel.ChecksRun.Add(AppModel.CurrentCheck);
                        }
                    }, RxApp.MainThreadScheduler)
                    .SelectMany(_ => RunGatherCheckRunner(StyleService.GetStyle(UserPreferences.CurrentStyle), checkType, AppModel, LicenseDataModel))
                    .SelectMany(issueResult =>
                    {
                        // A Left failure does not fault the command: LogFailure logs it and
                        // returns an empty list, so subscribers receive no issues rather than an
                        // exception.
                        var observableIssues = issueResult.MatchObservable(Right: issues => Observable.Return(issues), Left: fail => LogFailure(fail));
                        return observableIssues;
                    })
                    .SelectMany(s => s)
                    .ToList());

            // Exceptions thrown inside the command pipeline arrive here instead of ending the
            // command, then go to HandleError.
            ProcessCheckCommand.ThrownExceptions.Log(this)
                        .Subscribe(HandleError);

            Activator = new ViewModelActivator();
        }
        #endregion

        #region Public Properties
        public IScreen HostScreen { get; }
        public IFeaturesService FeaturesService { get; }
        public AppModel AppModel { get; }
        /// <summary>
        /// Resolves the service on first access and keeps it; if the lookup gives null, it is tried
        /// again on the next access.
        /// </summary>
        public IStyleReaderService StyleService
        {
            get
            {
                if (styleService == null)
                {
                    styleService = lazyeEnsureGetStyleService();
                }
                return styleService;
            }
        }
        public ILicenseModel LicenseDataModel { get; }
        public IUserPreferences UserPreferences { get; }
        public IMessageBus MessageBus { get; }

        #endregion

        #region Commands
        public ReactiveCommand<CheckType, IList<IssueModel>> ProcessCheckCommand { get; }
        #endregion

        #region Routing
        public string UrlPathSegment
        {
            get => "Processing page";
        }
        #endregion

        #region Activation
        public ViewModelActivator Activator { get; }
        #endregion

        #region Swallow Exceptions

        /// <summary>
        /// Only an exception whose type is exactly ArgumentException and whose message contains the
        /// out-of-range text asks for a hard reset; derived types such as
        /// ArgumentOutOfRangeException fall to the continue case.
        /// </summary>
        private void HandleError(Exception ex)
        {
            var exceptionType = ex.GetType();
            switch (ex.GetType())
            {
                case var _ when exceptionType == typeof(ArgumentException) && ex.Message.Contains("The specified value is out of range."):
                    MessageBus.SendMessage(RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.HardReset), AppModel.AppInstanceGuid);
                    break;
                default:
                    MessageBus.SendMessage(RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.Continue), AppModel.AppInstanceGuid);
                    break;
            }
        }
        #endregion

        #region Utility functions
        /// <summary>
        /// Listens to PowerPoint's selection changes for this run; a second call replaces the
        /// earlier subscription.
        /// </summary>
        public void SubscribeWindowSelectionChange()
        {
            if ((Locator.Current.GetService<IPerfectItRibbon>()?.HostApp as PowerPointApp)?.Application?.VSTOObject is Microsoft.Office.Interop.PowerPoint.EApplication_Event application)
            {
                application.WindowSelectionChange -= Application_WindowSelectionChange;
                application.WindowSelectionChange += Application_WindowSelectionChange;
            }
        }

        /// <summary>
        /// Turns the selected shapes' paragraphs into text chunks and compares them with the draft;
        /// no text range yields false.
        /// </summary>
        private void Application_WindowSelectionChange(Selection Sel)
        {
            if (Sel.Type == PpSelectionType.ppSelectionText && Sel?.ShapeRange != null)
            {
                var should =
                    VstoHelpers.GetTextRange((Sel?.ShapeRange).Apply(r => new ShapeRange(r)))
                        .Map(VstoHelpers.GetParagraphs)
                        .Map(paras => paras.Map(PowerPointGather.BuildChunk))
                        .Match(currentTextChunks => HasSubTextBlockChanged(AppModel.Draft.TextChunks, currentTextChunks), () => false);

                // The same result both allows the next gather and triggers a cache rebuild, so the
                // two stay in step.
                CanRunGatherProcess(should);
                CanClearRangesCache(should);
            }
        }

        private void CanClearRangesCache(bool value)
        {
            if (value)
            {
                // The cache is emptied first so BuildCache starts from nothing rather than adding
                // to stale ranges.
                AppModel.Cache = new Seq<TextRange>(); //clear cache before rebuilding it
                AppModel.Cache = AppModel.PresentationTesting.BuildCache(AppModel.Cache);
                LogHost.Log(this).Info("Cache is being rebuilt");
            }
        }

        /// <summary>
        /// True when any current chunk's text is missing from the draft's chunk texts; for example,
        /// draft {"A","B"} and current {"A","C"} gives true because "C" is absent, while an empty
        /// current sequence gives false.
        /// </summary>
        private static bool HasSubTextBlockChanged(Lst<TextChunk> draftModel, Seq<TextChunk> currentTextBlocks) =>
            !currentTextBlocks.All(i => draftModel.Select(x => x.Text).Contains(i.Text));

        private IObservable<Either<Failure, Lst<IssueModel>>> RunGatherCheckRunner(Option<StyleDefinition> currentStyle, CheckType checkType, AppModel appModel, ILicenseModel licenseDataModel)
        {
            // With no style selected, the empty style definition is checked in its place.
            var isStyleLocked = LicenseDataHelpers.IsStyleLocked(licenseDataModel, currentStyle.IfNone(StyleDefinition.Empty));

            if (isStyleLocked)
            {
                // A locked style becomes a Business failure rather than an exception, so the
                // command logs it and returns no issues.
                return Observable.Return(Left<Failure, Lst<IssueModel>>(
                                    Failure.New("Unfortunately this style is locked. " + Environment.NewLine + " Would you like to unlock this style by upgrading your license on the license management site?",
                                    FailureType.Business)), RxApp.MainThreadScheduler);
            }

            // The service is invoked at once with the current CanRunGather value; only delivery of
            // its result is delayed, by two seconds on the main-thread scheduler.
            var r = Observable.Return(GatherAndCheckRunnerService.Invoke(currentStyle, checkType, appModel, CanRunGather)).Delay(TimeSpan.FromSeconds(2), RxApp.MainThreadScheduler);
            // Runs after the call above has read the flag, so the next run skips the gather unless
            // a selection change sets it again.
            CanRunGatherProcess(false);
            return r;
        }

        [Reactive]
        public string ProcessName { get; private set; }
        public GatherAndCheckRunnerService GatherAndCheckRunnerService { get; private set; }

        /// <summary>
        /// Sets the page title on the main thread, waits for navigation to this page, then awaits
        /// the supplied task and returns its result.
        /// </summary>
        public async Task<T> NavigateAndProcess<T>(string processName, Func<Task<T>> processTask)
        {
            Scheduler.Schedule(RxApp.MainThreadScheduler, () =>
            {
                ProcessName = processName;
            });
            await HostScreen.Router.Navigate.Execute(this);

            var t = await processTask();
            return t;
        }

        internal void CanRunGatherProcess(bool value)
        {
            CanRunGather = value;
        }

        /// <summary>
        /// Returns an empty list so a failed run still completes the command with a result.
        /// </summary>
        private Lst<IssueModel> LogFailure(Failure fail)
        {
            LogHost.Log(this).Error(fail);
            return Lst<IssueModel>.Empty;
        }
        #endregion
    }
}
