/*
 * Acts as the root screen of the PowerPoint task pane. It builds the child page view models and
 * wires their commands into reactive pipelines that drive one checking run. A start request must
 * pass the licence, presentation and logging guards. It then resets the processing service, shows
 * two timed processing steps, gathers the presentation and starts the checks. The processing
 * service emits each step as either a check to run or a request. A check runs through the
 * processing page, and its issues either open the results page or skip straight to the next check.
 * A request cancels the run, opens the finalization page or opens the reports page. Errors from
 * these pipelines go to HandleErrorStep, which resets to the start page and publishes the
 * exception. Messages are scoped to this AppModel's instance guid unless sent as global.
 */
using System;
using System.Diagnostics;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Ardalis.GuardClauses;
using TorvoTor.Controls.DPIHelpers;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.Logging;
using TorvoTor.PerfectIt.Core;
using TorvoTor.PerfectIt.DataTypes.Application;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Interop.PowerPoint;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using ReactiveUI;
using PerfectIt.Helpers;
using PerfectIt.PowerPoint.Configuration;
using PerfectIt.PowerPoint.Enums;
using PerfectIt.PowerPoint.Extensions;
using PerfectIt.PowerPoint.Helpers.Vsto;
using PerfectIt.PowerPoint.Hosts;
using PerfectIt.PowerPoint.Models;
using static PerfectIt.PowerPoint.Services.GatherCheckRunnerPowerPointService;
using PerfectIt.Properties;
using PerfectIt.Services;
using PerfectIt.Services.Enums;
using PerfectIt.Shared.Events;
using PerfectIt.Shared.ExceptionHandling;
using PerfectIt.Shared.Extensions;
using PerfectIt.Shared.Hosts;
using PerfectIt.Shared.Preferences;
using PerfectIt.ViewModels.Models;
using Splat;
using Unit = LanguageExt.Unit;

namespace PerfectIt.PowerPoint.ViewModels
{
	/// <summary>
	/// Satisfies IScreen through Router, and each child view model is handed this instance so it
	/// can reach the shared router and services.
	/// </summary>
	public class MainViewModel : ReactiveObject, IScreen
	{
		public ActiveNavigation<CheckResultsPageViewModel> CheckResultsPageNavigation { get; }
		public ActiveNavigation<FinalizationTasksPageViewModel> FinalizationTasksNavigation { get; }
		public ActiveNavigation<ReportsViewModel> ReportsNavigation { get; }
		public LazyNavigation<JumpToCheckViewModel> JumpToCheckNavigation { get; }
		public ActiveNavigation<LoadPageViewModel> LoadPageNavigation { get; }
		public ProcessingPageViewModel ProcessingPageViewModel { get; }
		public RoutingState Router { get; } = new RoutingState();
		public ActiveNavigation<StartPageViewModel> StartPageNavigation { get; }
		public ReactiveCommand<StyleListItem, Unit> SelectedStyleIdChangedCommand { get; }
		public IFeaturesService FeaturesService { get; }
		public IUserPreferences UserPreferences { get; }
		public ILoggerService LoggerService { get; }
		private ProcessingStepperService ProcessingService { get; }
		public AppModel AppModel { get; }
		public AppName ApplicationName { get; }
		public IMessageBus MessageBus { get; }
		public IPerfectItRibbon Ribbon { get; }
		public GatherOnlyService GatherOnlyService { get; }
		/// <summary>
		/// Falls back to CheckType.Empty when the processing service has no current check, so
		/// callers never see null.
		/// </summary>
		public CheckType CurrentCheck => ProcessingService.CurrentCheck ?? CheckType.Empty;

		/// <summary>
		/// Only applicationName and appModel are required. Each optional service goes through
		/// Locator.Current.EnsureGetService, so a caller can inject its own instance or pass null.
		/// </summary>
		public MainViewModel(
			AppName applicationName,
			AppModel appModel,
			ProcessingStepperService? processingStepperService = null,
			IUserPreferences? userPreferences = null,
			IFeaturesService? featuresService = null,
			ILoggerService? loggerService = null,
			IMessageBus? messageBus = null,
			IPerfectItRibbon? ribbon = null,
			GatherOnlyService? gatherOnlyService = null)
		{
			Guard.Against.Null(applicationName, nameof(applicationName));
			Guard.Against.Null(appModel,        nameof(appModel));

			ApplicationName = applicationName;
			AppModel = appModel;

			ProcessingService  = Locator.Current.EnsureGetService(processingStepperService);
			UserPreferences    = Locator.Current.EnsureGetService(userPreferences);
			FeaturesService    = Locator.Current.EnsureGetService(featuresService);
			LoggerService      = Locator.Current.EnsureGetService(loggerService);
			MessageBus         = Locator.Current.EnsureGetService(messageBus);
			Ribbon             = Locator.Current.EnsureGetService(ribbon);
			GatherOnlyService =  Locator.Current.EnsureGetService(gatherOnlyService);

			// Created before the navigations because the start, repeat and jump pipelines below
			// route their timed steps through it.
			ProcessingPageViewModel = new ProcessingPageViewModel(this, appModel);

			StartPageNavigation = new ActiveNavigation<StartPageViewModel>(new StartPageViewModel(this, appModel));
			LoadPageNavigation  = new ActiveNavigation<LoadPageViewModel>(new LoadPageViewModel(this));

			// The jump menu is built on first use, but its factory reads FeaturesService and
			// ProcessingService, so those must be assigned above before anything touches it. The
			// reports, results and finalization pages receive the lazy wrapper rather than the
			// view model.
			JumpToCheckNavigation = new LazyNavigation<JumpToCheckViewModel>(() => new JumpToCheckViewModel(this, FeaturesService, ProcessingService));
			ReportsNavigation     = new ActiveNavigation<ReportsViewModel>(new ReportsViewModel(this, JumpToCheckNavigation, appModel));

			CheckResultsPageNavigation        = new ActiveNavigation<CheckResultsPageViewModel>(new CheckResultsPageViewModel(this, JumpToCheckNavigation, UserPreferences, FeaturesService, appModel!));
			FinalizationTasksNavigation       = new ActiveNavigation<FinalizationTasksPageViewModel>(new FinalizationTasksPageViewModel(this, FeaturesService, JumpToCheckNavigation, ReportsNavigation))!;

			// Navigate to next page when LoadCompletedCommand completes but disconnect it to trigger it now
			// so we can choose the first page
			LoadPageNavigation.ViewModel.LoadCompletedCommand.InvokeCommand(this, x => x.StartPageNavigation.NavigateTo);

			// Navigate to first page
			NavigateToFirstViewPage();

			//  Respond to other VM's ...
			SelectedStyleIdChangedCommand = ReactiveCommand.CreateFromTask<StyleListItem, Unit>(id => Task.Run(() => UpdatedSelectedStyleId(id!)), null, RxApp.TaskpoolScheduler);

			// Respond to events

			//From Command: StartPage-StartPerfectIt
			StartPageNavigation.ViewModel
										   .StartPerfectItCommand
										   .Where(_ => AllowStart())
										   .Where(_ => CanRunOnPresentation())
										   .Where(_ => CanRunWhenAdvancedLoggingIsOn())
										   .Do(_ =>
											   {
												   // Runs only once AllowStart, CanRunOnPresentation
												   // and CanRunWhenAdvancedLoggingIsOn have each
												   // passed, in that order. Because Where stops at the
												   // first false, a refused licence prompt means no
												   // presentation or logging dialogs appear. Reset
												   // clears the previous run before the start message
												   // goes out.
												   ProcessingService.Reset(AppModel);

												   //Initialize ActivityLog
												   SendMessage(PerfectItRunHasStartedEventArgs.New(this));
												   // Hooked up only after the run-started message, so
												   // selection tracking belongs to the new run.
												   ProcessingPageViewModel.SubscribeWindowSelectionChange();
											   })
										   .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Preparing document",
																									   async () =>
																									   {
																										   // A fixed one-second pause shown under "Preparing
																										   // document" before the real gathering work starts.
																										   await Task.Delay(1000);
																										   return Unit.Default;
																									   })
										   )
										   .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Analyzing document",
																									   async () => await Task.Run(() => GatherOnlyService.Invoke(AppModel.PresentationTesting, true)))
										   )
										   .SelectMany(result => result.MatchObservable(_ => Observable.Return(Unit.Default),
																						failure =>
																						{
																							// A gathering failure is logged and turned into Unit
																							// rather than raised, so it never reaches
																							// HandleErrorStep and its reset to the start page.
																							LogFailure(failure);
																							return Unit.Default;
																						})

										   )
										   .Subscribe(
													  _ => ProcessingService.StartChecks(AppModel, wasEmpty: true),
													  HandleErrorStep);

			//From Property Changed
			StartPageNavigation.ViewModel.WhenAnyValue(x => x.SelectedStyleId)
									 .InvokeCommand(SelectedStyleIdChangedCommand);

			// ProcessCheckCommand has two subscribers split by issue count. With one or more
			// issues, the results page receives them and is navigated to. With zero, the issues
			// are still set so the page holds an empty list, and the run jumps to the next check.
			ProcessingPageViewModel.ProcessCheckCommand.Where(issues => issues.Count > 0)
											.Do(CheckResultsPageNavigation.ViewModel.SetIssues)
											.Subscribe(_ => CheckResultsPageNavigation.NavigateTo.Execute().Subscribe(), HandleErrorStep);

			// Result No Issues Found
			ProcessingPageViewModel.ProcessCheckCommand.Where(issues => issues.Count == 0)
											.Do(CheckResultsPageNavigation.ViewModel.SetIssues)
											.Subscribe(_ => ProcessingService.JumpToNext(true), HandleErrorStep); // Jump to next check

			// Going back past the first result steps the processing service to the previous check.
			CheckResultsPageNavigation.ViewModel.RadioNavigation.GoBackCommand
									 .Subscribe(_ => ProcessingService.Previous(), HandleErrorStep);

			// Confirming the last result advances with false. The empty-result and jump-menu paths
			// pass true.
			CheckResultsPageNavigation.ViewModel.RadioNavigation.ConfirmedLastIndexCommand
									 .Subscribe(_ => ProcessingService.JumpToNext(false), HandleErrorStep);

			// Process Command Queue
			ProcessingService.ProcessingStep.Subscribe(
													   HandleProcessingStep,
													   HandleErrorStep);

			// Request from Jump To Menu
			JumpToCheckNavigation.ViewModel
									  .RequestNavigateToCheckType
									  .Subscribe(c => ProcessingService.RequestCheckType(AppModel, c)
												 , HandleErrorStep);

			// Restart clears the issues and the text cache, then shows the start page. Unlike
			// ResetAppToDefaultScreen, it leaves the processing service's state alone.
			JumpToCheckNavigation.ViewModel.RestartCommand
								 .Do(_ => ResetApplicationData())
								 .InvokeCommand(this, x => x.StartPageNavigation.NavigateTo);

			// Repeat follows the start pipeline's prepare-then-gather steps, but it skips the
			// start guards and the Reset call and ends with Repeat instead of StartChecks.
			JumpToCheckNavigation.ViewModel.RepeatCheckCommand
								 .Do(_ => ResetApplicationData())
								 .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Preparing document",
																							 async () =>
																							 {
																								 // Same one-second "Preparing document" pause as the
																								 // start pipeline.
																								 await Task.Delay(1000);
																								 return Unit.Default;
																							 }))
								 .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Analyzing document",
																							 async () => await Task.Run(() => GatherOnlyService.Invoke(AppModel.PresentationTesting, true))))
								 .SelectMany(result => result.MatchObservable(_ => Observable.Return(Unit.Default),
																			  failure =>
																			  {
																				  // As in the start pipeline, a failed gather is only
																				  // logged, and Repeat still runs afterwards.
																				  LogFailure(failure);
																				  return Unit.Default;
																			  })

								 )
								 .Subscribe(
											_ => ProcessingService.Repeat(AppModel, wasEmpty: true),
											HandleErrorStep);

			// Request Next Check
			JumpToCheckNavigation.ViewModel
									  .JumpToNextCheckCommand
									  .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Preparing document",
																								  async () =>
																								  {
																									  // The jump-to-next path shows two timed steps, one
																									  // second then two seconds, without gathering the
																									  // presentation again.
																									  await Task.Delay(1000);
																									  return Unit.Default;
																								  }))
									  .SelectMany(_ => ProcessingPageViewModel.NavigateAndProcess("Analyzing document",
																								  async () =>
																								  {
																									  // A plain two-second delay under the "Analyzing
																									  // document" label. No analysis runs here.
																									  await Task.Delay(2000);
																									  return Unit.Default;
																								  })
									  )
									  .Subscribe(
												 _ => ProcessingService.JumpToNext(true),
												 HandleErrorStep);

			// Request Exit
			ReportsNavigation.ViewModel.ExitCommand
							 .Subscribe(
										_ => ClosePerfectItTaskPane());

			// Listens only on this instance's guid, so a reset aimed at another presentation's
			// task pane is ignored.
			Listen<ResetAppEventArgs>()
				.Subscribe(
						   e =>
						   {
							   LoggerService.LogInfo($"{nameof(ResetAppEventArgs)} triggered by {e.Sender} for document {e.PresentationName}");
							   // Resetting already calls ProcessingService.Reset. The cancel below
							   // is added only when the reset comes from closing the task pane.
							   ResetAppToDefaultScreen(e.DefaultScreen);
							   if (e.CloseTaskpaneReset)
							   {
								   ProcessingService.Cancel();
							   }
						   });
		}

		/// <summary>
		/// Shows the start page when styles are already loaded and the load page otherwise. The
		/// returned subscription is discarded by every caller.
		/// </summary>
		private IDisposable NavigateToFirstViewPage()
		{
			if (LoadPageNavigation.ViewModel.IsStylesLoaded)
			{
				return StartPageNavigation.NavigateTo.Execute()
										  .Subscribe();
			}
			return LoadPageNavigation.NavigateTo.Execute()
									 .Subscribe();
		}

		/// <summary>
		/// Returns Unit so it can sit directly inside observable projections.
		/// </summary>
		private Unit LogFailure(Failure failure)
		{
			LogHost.Log(this)
				   .Error(failure);
			return Unit.Default;
		}

		/// <summary>
		/// Refuses a null presentation before calling HasText on it, and refuses a presentation
		/// with no text. The explanatory message box is shown only when Settings.Default.MultiDoc
		/// is off.
		/// </summary>
		private bool CanRunOnPresentation()
		{
			var canRunOnPresentation = true;

			if (AppModel.PresentationTesting == null)
			{
				canRunOnPresentation = false;
				if (!Settings.Default.MultiDoc)
				{
					System.Windows.MessageBox.Show(StringResource.protected_presentation);
				}
			}

			if (canRunOnPresentation && !AppModel.PresentationTesting.HasText())
			{
				canRunOnPresentation = false;
				if (!Settings.Default.MultiDoc)
				{
					System.Windows.MessageBox.Show(StringResource.blank_presentation);
				}
			}

			return canRunOnPresentation;
		}

		/// <summary>
		/// Master slide mode blocks the start outright. Otherwise the nag dialog appears only while
		/// AppModel.DoneNag is false and a non-default nag type is set, so it shows at most once
		/// per AppModel after an OK or Yes.
		/// </summary>
		private bool AllowStart()
		{
			var run = true;

			if (StartPageNavigation.ViewModel.IsMasterSlideMode)
			{
				return false;
			}

			if (!AppModel.DoneNag && SingletonServices.LicenseDataModel.NagType != default)
			{
				// Per-monitor DPI awareness is applied only for the lifetime of the nag dialog.
				using (new DpiContextBlock(DpiHelper.DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE))
				{
					using (var nagScreen = new NagScreen(SingletonServices.LicenseDataModel.NagType, PowerPointApp.Empty,
														 SingletonServices.Logger, SingletonServices.StyleService, SingletonServices.LicenseRegistrationService,
														 SingletonServices.LicenseDataModel))
					{
						// Abort cancels this start. OK or Yes marks the nag as done. Any other
						// result lets the run proceed but shows the nag again next time.
						if (nagScreen.ShowDialog() == System.Windows.Forms.DialogResult.Abort)
						{
							run = false;
						}
						else if (nagScreen.DialogResult.IsYesOrOK())
						{
							AppModel.DoneNag = true;
						}

						// Cleared so the dialog result does not carry into later handling of the
						// same instance.
						nagScreen.DialogResult = System.Windows.Forms.DialogResult.None;

						// A dialog error blocks the run and goes through HandleErrorStep with the
						// logger's text as the message. That resets the app to the start page.
						if (nagScreen.HitError)
						{
							run = false;
							HandleErrorStep(new Exception(SingletonServices.Logger.ToText()));
						}
						else
						{
							LogHelper.WriteLog(SingletonServices.Logger);

							// Re-reads the installed licence after the dialog, because the dialog
							// may have registered one. Title and IsRegistered change only when a
							// licence exists and verifies.
							SingletonServices.LicenseDataModel.CurrentLicense = SingletonServices.LicenseRegistrationService.ReadInstalledLicense();
							if (SingletonServices.LicenseDataModel.CurrentLicense != null && SingletonServices.LicenseRegistrationService.VerifyLicense(SingletonServices.LicenseDataModel.CurrentLicense))
							{
								AppModel.Title = "PerfectIt" + VersionHelper.Beta + " - " + SingletonServices.LicenseDataModel.CurrentLicense.Name;
								SingletonServices.LicenseDataModel.IsRegistered = true;
							}
						}
					}
				}
			}

			return run;
		}

		/// <summary>
		/// Only asks when advanced trace logging is on. Answering No cancels the start, and Yes
		/// continues.
		/// </summary>
		private bool CanRunWhenAdvancedLoggingIsOn()
		{
			if (Ribbon.AdvancedTraceLogging)
			{
				var result = System.Windows.MessageBox.Show(string.Format(StringResource.advanced_logging_warning, ApplicationName, Ribbon.HostApp.GetHostName()),
															StringResource.advanced_logging_warning_caption,
															System.Windows.MessageBoxButton.YesNo,
															System.Windows.MessageBoxImage.Exclamation);
				if (result == System.Windows.MessageBoxResult.No)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Runs on the task pool through SelectedStyleIdChangedCommand. It ignores null or an
		/// unchanged style, so re-emitting the same selection does nothing.
		/// </summary>
		private Unit UpdatedSelectedStyleId(StyleListItem currentSelectedStyle)
		{
			var selectedStyleId = UserPreferences.CurrentStyle;
			//just in case
			if (currentSelectedStyle != null && currentSelectedStyle.StyleId != selectedStyleId)
			{
				UserPreferences.UpdateStyle(currentSelectedStyle.StyleId);
				// A null current view model, the start page or the load page means no run is in
				// progress, so the restart warning is shown only mid-run.
				var currentViewModelType = this.Router.GetCurrentViewModel()?.GetType();

				if (currentViewModelType != null
					&& currentViewModelType != typeof(StartPageViewModel)
					&& currentViewModelType != typeof(LoadPageViewModel))
				{
					System.Windows.MessageBox.Show($"The current style has been changed from {selectedStyleId.Name} to " +
												   $"{currentSelectedStyle.StyleId.Name}. Restart {ApplicationName} to see results from the selected style.");
				}

				// Sent as a global message, so every instance hears the style change, not just
				// this one.
				SendMessage(RxSelectedStyleIdChangedEventArgs.New(currentSelectedStyle), true);
			}

			return Unit.Default;
		}

		/// <summary>
		/// Publishes the close request for this instance first, then returns the pane to its start
		/// state.
		/// </summary>
		public void ClosePerfectItTaskPane()
		{
			SendMessage(RxRequestCloseTaskpaneEventArgs.New(this));
			ResetAppToDefaultScreen();
		}

		/// <summary>
		/// Resets processing and clears cached data before navigating. With StartPerfectIt, the
		/// default, style ids are reloaded before the start page appears. InitializeOffice picks
		/// the load or start page by style state, and any other value goes straight to the start
		/// page.
		/// </summary>
		public void ResetAppToDefaultScreen(ResetAppDefaultScreen defaultScreen = ResetAppDefaultScreen.StartPerfectIt)
		{
			ProcessingService.Reset(AppModel);
			
			ResetApplicationData();

			switch (defaultScreen)
			{
				case ResetAppDefaultScreen.InitializeOffice:
				{
					NavigateToFirstViewPage();
					break;
				}
				case ResetAppDefaultScreen.StartPerfectIt:
				{
					ResetStartNavigation();
					break;
				}
				default:
				{
					StartPageNavigation.NavigateTo.Execute()
									   .Subscribe();
					break;
				}
			}
		}

		private void ResetApplicationData()
		{
			CheckResultsPageNavigation.ViewModel.ResetIssues();
			// Empties the text cache so the next gather starts from nothing.
			AppModel.Cache = Seq<TextRange>.Empty;
		}

		private IDisposable ResetStartNavigation()
		{
			// Style ids are requested before navigation, but neither subscription waits for the
			// other.
			StartPageNavigation.ViewModel.LoadStyleIdsCommand.Execute().Subscribe();
			return StartPageNavigation.NavigateTo.Execute()
									  .Subscribe();
		}

		/// <summary>
		/// Serves as the onError handler for the pipelines above. It resets to the start page with
		/// reloaded styles, then publishes the exception with Continue as the form result.
		/// </summary>
		public void HandleErrorStep(Exception ex)
		{
			ResetAppToDefaultScreen();
			SendMessage(RxUnhandledExceptionEventArgs.New(this, ex, ExceptionFormResult.Continue));
		}

		/// <summary>
		/// Non-global messages carry this AppModel's instance guid so only matching listeners
		/// receive them. Listen below applies the same rule.
		/// </summary>
		private void SendMessage<T>(T message, bool globalMessage = false)
		{
			if (globalMessage)
			{
				MessageBus.SendMessage(message);
			}
			else
			{
				//Predicate is used to filter per instance
				MessageBus.SendMessage(message, AppModel.AppInstanceGuid);
			}
		}

		private IObservable<T> Listen<T>(bool globalMessage = false)
		{
			if (globalMessage)
			{
				return MessageBus.Listen<T>();
			}

			return MessageBus.Listen<T>(AppModel.AppInstanceGuid);
		}

		/// <summary>
		/// A ProcessingRequest picks a page. Cancel returns to the start page, and Finalization
		/// opens the finalization page only when the Reports feature is available. Any other
		/// request, including Finalization without Reports, checks results for changes and opens
		/// the reports page.
		/// </summary>
		private void HandleProcessingStep(Either<CheckType, ProcessingRequest> either)
		{
			either.Match(
						 processingRequest =>
						 {
							 switch (processingRequest)
							 {
								 case ProcessingRequest.Cancel:
									 StartPageNavigation.NavigateTo
														.Execute()
														.Subscribe();
									 break;
								 case ProcessingRequest.Finalization when FeaturesService.AvailableFeatures.HasFlag(FeatureFlags.Reports):
									 FinalizationTasksNavigation.NavigateTo.Execute().Subscribe();
									 break;
								 default:
									 CheckResultsPageNavigation.ViewModel.CheckForChanges();

									 ReportsNavigation.NavigateTo?
													  .Execute()
													  .Subscribe();
									 break;
							 }
						 },
						 checkType =>
						 {
							 // A CheckType runs through ProcessCheckCommand, whose issue list
							 // feeds the two count-based subscriptions in the constructor.
							 ProcessingPageViewModel.ProcessCheckCommand
													.Execute(checkType)
													.Subscribe();
						 });
		}
	}
}
