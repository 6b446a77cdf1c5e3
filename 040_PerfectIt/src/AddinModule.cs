/*
 * Runs a Word add-in that builds a PerfectIt ribbon tab and task pane, and sends most ribbon
 * actions and keyboard-mode key presses to the pane shown in the current Word window. At host
 * initialization it captures the UI dispatcher and loads or upgrades saved styles on a pool
 * thread, sending UI work back through that dispatcher. Document closes are cancelled while an
 * upgrade runs. Starting PerfectIt records the active document's name in CurrentDocument.txt,
 * which the static before-show handler reads to decide which pane stays visible. A window hook
 * raises WorkbookClosed when a Word main window is destroyed.
 */
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.Logging.NLog;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using LanguageExt;
using PerfectIt.Configuration;
using PerfectIt.Helpers;
using PerfectIt.Preferences;
using PerfectIt.Services;
using PerfectIt.Utilities;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;
using Office = Microsoft.Office.Interop.Word;

namespace PerfectIt
{
	/// <summary>
	/// The Guid and ProgId identify the add-in to COM; AddinRegister and AddinUnregister below hand
	/// registration over to Add-in Express.
	/// </summary>
	[Guid("B65CAD9D-F572-4BD9-9FF1-CBE8AF9FB67D")]
	[ComVisible(true)]
	[ProgId("TorvoTorPerfectItWordHarness.AddinModule")]
	public class AddinModule : ADXAddinModule
	{
		/// <summary>
		/// Set only in the constructor, when FileLogging.txt exists in the local folder;
		/// LogActivity checks it, so appLogger is never used while it is null.
		/// </summary>
		private bool haveLogger = false;
		private FileLoggerService appLogger = null;

		public AddinModule()
		{
			// NOTE: AddinExpress requires that your AddIn class have a public parameterless constructor.
			string logFileName = Path.Combine(SingletonServices.LocalFolder, "FileLogging.txt");

			// The presence of FileLogging.txt switches activity logging on. With no file,
			// haveLogger stays false and every LogActivity call does nothing.
			if (File.Exists(logFileName))
			{
				this.haveLogger = true;
				this.appLogger = new FileLoggerService(logFileName);
				this.LogActivity("Word AddinModule constructor start");
			}
			// Trace logging is set up whether or not the activity log file exists, and its result
			// is kept in AdvancedTraceLogging.
			this.AdvancedTraceLogging = TracerUtils.InitializeFileTrace(Path.Combine(SingletonServices.LocalFolder, "perfectit_trace.svclog"));

			System.Windows.Forms.Application.EnableVisualStyles();
			// InitializeComponent must run before LoadOurImages, which assigns glyphs to ribbon
			// buttons that are only created here; in the other order those fields would still be
			// null.
			InitializeComponent();
			this.LoadOurImages();

			// On a change of Office colors the theme helpers are set up again and open panes are
			// repainted.
			this.OfficeColorSchemeChanged += new AddinExpress.MSO.OfficeColorSchemeChanged_EventHandler(AddinModule_OfficeColorSchemeChanged);
		}

		public bool AdvancedTraceLogging { get; set; }

		/// <summary>
		/// Set by StartPerfectItButton from Word's active document and read by NewFileButton and
		/// OpenFileButton, which release the COM reference when they finish.
		/// </summary>
		private Office._Document ActiveDocument { get; set; }

		private CustomHook hook = null;
		private AsyncDispatcher _asyncDispatcher = null;
		private Dispatcher application_dispatcher = null;

		/// <summary>
		/// Class name of Word's main document window; used to find the active Word window and to
		/// pick out Word windows in the hook callback.
		/// </summary>
		public static string WordWindowClassName = "OpusApp";

		internal bool keyboardModeOn;
		internal bool solrizaModeOn = false;
		/// <summary>
		/// Counts dispatcher calls that found a disposed pane instance; once it passes 4, a
		/// disposed instance is used anyway.
		/// </summary>
		private int waitForm_selectDocument_Count;
		/// <summary>
		/// Limits the ribbon dispatcher's fallback to one start-and-retry. The Summary, Compile,
		/// Table and Manage Style Sheet handlers clear it, and each early return in
		/// StartPerfectItButton sets it.
		/// </summary>
		private bool startAttempted;
		/// <summary>
		/// Created on the first document close blocked during a style upgrade, and reused after
		/// that.
		/// </summary>
		private WaitForm waitForm;

		/// <summary>
		/// Runs LoadStyles on a thread-pool thread and then checks whether Word is still present.
		/// ContinueWith gets no options, so the check runs whether LoadStyles finished, faulted or
		/// was cancelled, and the continuation does not read the first task's exception.
		/// </summary>
		public Task LoadStylesAndExitIfWordIsClosed()
		{
			var task = (Task.Run(() => this.LoadStyles()));
			return task.ContinueWith((t) => this.ExitIfWordIsClosed());
		}

		private void ExitIfWordIsClosed()
		{
			// A null WordApp is taken to mean the host has shut down, and the whole process exits
			// with code 0.
			if (WordApp == null)
			{
				Environment.Exit(0);
			}
		}

		/// <summary>
		/// Runs off the UI thread, so any UI work goes through application_dispatcher, which
		/// HostApplicationInitialized assigns before this task starts. AutoUpgradeStyles yields
		/// either the style service to use or a failure, and Match picks the branch.
		/// </summary>
		private void LoadStyles()
		{
			// Load saved custom and base styles, update if required

			var updatingPreferences = SingletonServices.UserPreferencesService;
			var getFeatures = SingletonServices.FeaturesService;
			var styleImportExportService = SingletonServices.ImportExportService;
			PerfectIt.Styles.StyleUpgradeHelper.AutoUpgradeStyles(SingletonServices.StyleService, getFeatures, updatingPreferences, styleImportExportService)
				.Match(
				styles => { this.UpdateToNewStylesIfRequired(styles, updatingPreferences); },
				f =>
				{
					// A ServiceMsgBox failure is shown to the user, and loading then carries on
					// with the current StyleService. Any other failure only raises the error form
					// and leaves preferences and the drop-down unchanged.
					if (f.FailureType == FailureType.ServiceMsgBox)
					{
						// The message box is invoked on the UI dispatcher because this code is on
						// a pool thread. Invoke waits until the box is closed, so the update that
						// follows waits for the user.
						this.application_dispatcher.Invoke(() => System.Windows.Forms.MessageBox.Show(f.Message));
						this.UpdateToNewStylesIfRequired(SingletonServices.StyleService, updatingPreferences);
					}
					else
					{
						PerfectIt.Helpers.ExceptionHelpers.ShowErrorForm(SingletonServices.FeaturesService, SingletonServices.Logger, null, (Office.Application)this.WordApp, this.WordApp.ActiveDocument?.Name, updatingPreferences.CurrentStyle, CheckType.Empty, null, $"Unable to apply style information from 'styles.csv': {f.Message}", false);
					}
				});
		}

		/// <summary>
		/// Stores the available styles in preferences and saves them, then refreshes the ribbon
		/// style list; it is called on the pool thread started by LoadStyles.
		/// </summary>
		private void UpdateToNewStylesIfRequired(IStyleService styles, UserPreferences UserPreferences)
		{
			Lst<StyleId> availableStyles = styles.GetAvailableStyles(false);

			// Update the list of styles in preferences
			UserPreferences.ListOfStyles = availableStyles;

			// Save the results
			UserPreferences.Write();

			// Update the style drop down
			if (WordApp == null)
			{
				// Word has shutdown
				return;
			}

			// Preferences are written before the WordApp check, so they are saved even when Word
			// has shut down. Invoke hands back the Task once the async lambda reaches its first
			// await, and that Task is not awaited, so a pane refresh may finish on the UI thread
			// after this method returns.
			var task = this.application_dispatcher.Invoke<Task>(async () =>
			{
				// A visible pane refills its own lists through the ribbon dispatcher; otherwise
				// the ribbon drop-down is rebuilt directly from the new list and the current style
				// in preferences.
				if (this.wordStyleDropDown_Task_Pane?.CurrentTaskPaneInstance?.Visible == true)
				{
					await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(null, RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns, string.Empty);
				}
				else
				{
					this.UpdateStyleDropDown(availableStyles, SingletonServices.UserPreferencesService.CurrentStyle);
				}
			});
		}

		/// <summary>
		/// Both theme helpers are set up again before the panes repaint, so ApplyColorScheme sees
		/// the new scheme. Instances that are not PerfectItTaskPane are skipped.
		/// </summary>
		void AddinModule_OfficeColorSchemeChanged(object sender, OfficeColorScheme OfficeColorScheme)
		{
			ThemeStyle.Initialize(OfficeColorScheme, HostMajorVersion);
			DpiImages.Initialize(OfficeColorScheme);

			for (int i = 0; i < this.wordStyleDropDown_Task_Pane.TaskPaneInstances.Count; i++)
			{
				if (this.wordStyleDropDown_Task_Pane.TaskPaneInstances[i] is PerfectItTaskPane pane)
				{
					pane.ApplyColorScheme(OfficeColorScheme);
				}
			}
		}

		/// <summary>
		/// Creates the container on first request, so Add-in Express gets a non-null one even
		/// before InitializeComponent has run.
		/// </summary>
		public override System.ComponentModel.IContainer GetContainer()
		{
			if (components == null)
				components = new System.ComponentModel.Container();
			return components;
		}

		[ComRegisterFunction()]
		public static void AddinRegister(Type t)
		{
			ADXAddinModule.ADXRegister(t);
		}

		[ComUnregisterFunction()]
		public static void AddinUnregister(Type t)
		{
			ADXAddinModule.ADXUnregister(t);
		}

		public override void UninstallControls()
		{
			base.UninstallControls();
		}

		/// <summary>
		/// Raised from HookCallbackHandler with the handle of a Word main window that receives
		/// WM_DESTROY; nothing is raised when there are no subscribers.
		/// </summary>
		public event Action<object, IntPtr> WorkbookClosed;

		public static AddinModule CurrentInstance
		{
			get
			{
				// The as cast gives null when Add-in Express's current module is not this class.
				return ADXAddinModule.CurrentInstance as PerfectIt.AddinModule;
			}
		}

		/// <summary>
		/// Null whenever the host object is not a Word _Application; ExitIfWordIsClosed and
		/// UpdateToNewStylesIfRequired treat that as Word having shut down.
		/// </summary>
		public Office._Application WordApp => base.HostApplication as Office._Application;

		/// <summary>
		/// Set in AddinModule_HostApplicationInitialized to the task from
		/// LoadStylesAndExitIfWordIsClosed; it completes after style loading and the Word-closed
		/// check.
		/// </summary>
		public Task LoadingStyles { get; private set; }

		private void LogActivity(string text)
		{
			if (this.haveLogger)
				this.appLogger.LogStatus("PerfectIt word log:", text);
		}

		/// <summary>
		/// Takes the start and manage glyphs from ImageSet and the rest from DpiIconSet, so every
		/// button field must already exist.
		/// </summary>
		private void LoadOurImages()
		{
			this.LogActivity("Before LoadOurImages");

			this.UsePIButton.Glyph = ImageSet.Instance.GetSmallImage();
			this.SummaryOfErrorsButton.Glyph = DpiIconSet.Instance.GetCutIcon();
			this.CompileCommentsButton.Glyph = DpiIconSet.Instance.GetUndoIcon();
			this.TableOfAbbrevsButton.Glyph = DpiIconSet.Instance.GetNewIcon();
			this.ManageStyleSheet.Glyph = ImageSet.Instance.GetLargeImage();
			this.ChangeSettings.Glyph = DpiIconSet.Instance.GetRedoIcon();
			this.SectionOptions.Glyph = DpiIconSet.Instance.GetSaveIcon();
			this.GettingStarted.Glyph = DpiIconSet.Instance.GetCopyIcon();
			this.UsingPerfectItButton.Glyph = DpiIconSet.Instance.GetHelpIcon();
			this.AboutPerfectIt.Glyph = DpiIconSet.Instance.GetOpenIcon();
		}

		/// <summary>
		/// Activates the pane bound to the active document in the active Word window, if one is
		/// found. The finally releases the document's COM wrapper even when the lookup throws.
		/// </summary>
		private void NewFileButton()
		{
			if (this.ActiveDocument != null)
			{
				try
				{
					IntPtr parent = WinAPI.GetActiveWindow(WordWindowClassName);
					ADXWordTaskPane paneToDisable = this.findTaskPaneInstanceIgnoring(parent, Path.GetFileNameWithoutExtension(this.ActiveDocument.Name));
					if (paneToDisable != null)
					{
						paneToDisable.Activate();
					}
				}
				finally
				{
					if (ActiveDocument != null)
					{
						Marshal.ReleaseComObject(ActiveDocument);
					}
				}
			}

		}

		/// <summary>
		/// Reading Name is a probe: if it throws, the document reference is no longer usable and is
		/// only released. Otherwise panes of other documents in this Word window are hidden, and
		/// the matching pane is then shown and activated.
		/// </summary>
		private void OpenFileButton()
		{
			if (this.ActiveDocument != null)
			{
				bool ok = true;
				try
				{
					string s = ActiveDocument.Name;
				}
				catch
				{
					ok = false;
				}
				if (ok)
				{
					try
					{
						IntPtr parent = WinAPI.GetActiveWindow(WordWindowClassName);
						// Called for its side effect of hiding panes that do not match; it returns
						// null in every case.
						ADXWordTaskPane paneToDisable = this.findTaskPaneInstanceNotMatching(parent, Path.GetFileNameWithoutExtension(this.ActiveDocument.Name));

						ADXWordTaskPane paneToEnable = this.findTaskPaneInstanceIgnoring(parent, Path.GetFileNameWithoutExtension(this.ActiveDocument.Name));
						if (paneToEnable != null)
						{

							// The reset applies to the currently visible instance, which may be a
							// different pane from paneToEnable, and that pane is also pointed back
							// at this module.
							if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
							{

								if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.Visible)
								{
									ADXWordTaskPane pane = this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance;
									PerfectItTaskPane PerfectItPane = (PerfectItTaskPane)pane;
									PerfectItPane.ResetScreen();
									PerfectItPane.perfectItRibbon = this;
								}
							}

							paneToEnable.Show();
							paneToEnable.Activate();
						}
					}
					finally
					{
						if (ActiveDocument != null)
						{
							Marshal.ReleaseComObject(ActiveDocument);
						}
					}
				}
				else
					Marshal.ReleaseComObject(ActiveDocument);
			}
		}

		/// <summary>
		/// Matches a pane by document name and Word window handle. Both names are lowercased and
		/// stripped of the same fixed suffixes before the comparison, so a docname of "Report
		/// (Repaired)" becomes "report" and matches a pane named "Report". Unlike
		/// findTaskPaneInstanceNotMatching, this method does not remove an extension from the
		/// pane's DocName.
		/// </summary>
		private ADXWordTaskPane findTaskPaneInstanceIgnoring(IntPtr windowHandle, string docname)
		{
			for (int i = 0; i < this.TaskPanesManager.Items.Count; i++)
			{
				ADXWordTaskPanesCollectionItem taskPane = this.TaskPanesManager.Items[i];
				foreach (ADXWordTaskPane pane in taskPane.TaskPaneInstances)
				{
					// Now, we need to make sure this is our type of Task Pane
					if (pane is ITaskPaneHost)
					{
						ITaskPaneHost PerfectItTaskPane = (ITaskPaneHost)pane;
						String paneDocName = PerfectItTaskPane.DocName().ToLower();

						String paraDocName = docname.ToLower();
						paraDocName = paraDocName.Replace("[compatibility mode]", String.Empty);
						paraDocName = paraDocName.Replace(" (repaired)", String.Empty);
						paraDocName = paraDocName.Replace(" -읽기전용", String.Empty);
						paraDocName = paraDocName.Replace(" - 모드 호환성", String.Empty);
						paraDocName = paraDocName.Replace(" - lectura", String.Empty);
						paraDocName = paraDocName.Replace(" - schreibgesisutzt", String.Empty);
						paneDocName = paneDocName.Replace("[compatibility mode]", String.Empty);
						paneDocName = paneDocName.Replace(" (repaired)", String.Empty);
						paneDocName = paneDocName.Replace(" -읽기전용", String.Empty);
						paneDocName = paneDocName.Replace(" - lectura", String.Empty);
						paneDocName = paneDocName.Replace(" - schreibgesisutzt", String.Empty);
						paneDocName = paneDocName.Replace(" - 모드 호환성", String.Empty);

						if ((paneDocName == paraDocName) && pane.CurrentWordWindowHandle == windowHandle)
						{
							return pane;
						}

					}
				}
			}
			return null;
		}

		/// <summary>
		/// Hides every PerfectIt pane in the given Word window whose document name without
		/// extension differs from docname. The comparison is case-sensitive and strips no suffixes,
		/// and panes in other windows are left alone.
		/// </summary>
		private ADXWordTaskPane findTaskPaneInstanceNotMatching(IntPtr windowHandle, string docname)
		{
			for (int i = 0; i < this.TaskPanesManager.Items.Count; i++)
			{
				ADXWordTaskPanesCollectionItem taskPane = this.TaskPanesManager.Items[i];
				foreach (ADXWordTaskPane pane in taskPane.TaskPaneInstances)
				{
					// Now, we need to make sure this is our type of Task Pane
					if (pane is ITaskPaneHost)
					{
						ITaskPaneHost PerfectItTaskPane = (ITaskPaneHost)pane;
						String paneDocName = Path.GetFileNameWithoutExtension(PerfectItTaskPane.DocName());

						if ((docname != paneDocName) && windowHandle == pane.CurrentWordWindowHandle)
						{
							pane.Hide();
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Decides, before a pane is shown, whether it should be visible. CurrentDocument.txt,
		/// written by StartPerfectItButton, names the document PerfectIt was started on;
		/// StreamReader throws if the file is absent, and that happens before any try here.
		/// </summary>
		public static void CommonProcessADXBeforeTaskPaneShow(Office._Application word, ADXWordTaskPane taskPane)
		{
			string paneDocName = string.Empty;
			string filePath = Path.Combine(SingletonServices.LocalFolder, "CurrentDocument.txt");
			StreamReader sr = new StreamReader(filePath);

			paneDocName = sr.ReadToEnd();

			//close the file
			sr.Close();

			// ActiveScenario returns ShowRelatedTaskPane on every call, so that case is the one
			// taken.
			switch (ActiveScenario)
			{
				case Scenario.ActivateRelatedTaskPane:
					// nothing to do these are handled in the AfterShow event
					break;
				case Scenario.ShowRelatedTaskPane:
					// With no documents open the pane is hidden outright. Otherwise the pane's
					// document and the recorded document are compared without extensions: a pane
					// named "Report" and file text "Report.docx" both become "Report", so that
					// pane is shown and any other pane is hidden.
					if (word.Documents.Count > 0)
					{
						try
						{
							Office._Document ocmActiveDocument = word.ActiveDocument;

							if (ocmActiveDocument != null)
							{
								try
								{
									string documentName = ((ITaskPaneHost)taskPane).DocName();
									documentName = Path.GetFileNameWithoutExtension(documentName);
									paneDocName = Path.GetFileNameWithoutExtension(paneDocName);

									if (paneDocName == documentName)
										// special code to make sure that the Task Pane linked to correct document is displayed by default
										((AddinExpress.Extensions.ADXForm)taskPane).Visible = true;
									else
										((AddinExpress.Extensions.ADXForm)taskPane).Visible = false;
								}
								finally
								{
									// The active document fetched here serves only as a check that
									// one exists, and its wrapper is released on every path
									// through the inner try.
									Marshal.ReleaseComObject(ocmActiveDocument);
								}
							}
						}
						catch (COMException)
						{
							// this indicates no document(s) are open so do not enable the PerfectIt task pane
						}
						catch (Exception)
						{
							// do nothing with a window open but no document open (recover situation)
						}
						finally
						{
						}
					}
					else
					{
						((AddinExpress.Extensions.ADXForm)taskPane).Visible = false;
					}

					break;
			}
		}

		/// <summary>
		/// In the ActivateRelatedTaskPane case, activates the pane whose DocName equals the active
		/// document's name without extension. ShowRelatedTaskPane, which ActiveScenario returns,
		/// does nothing here.
		/// </summary>
		public static void CommonProcessADXAfterTaskPaneShow(Office._Application word, ADXWordTaskPane taskPane)
		{
			switch (ActiveScenario)
			{
				case Scenario.ActivateRelatedTaskPane:
					if (word.Documents.Count > 0)
					{
						Office._Document _Active_Document = word.ActiveDocument;

						if (_Active_Document != null)
						{
							try
							{
								if (((ITaskPaneHost)taskPane).DocName() == Path.GetFileNameWithoutExtension(_Active_Document.Name))
									// special code to make sure that the Task Pane linked to correct document is activated by default
									((AddinExpress.Extensions.ADXForm)taskPane).Activate();
							}
							finally
							{
								Marshal.ReleaseComObject(_Active_Document);
							}
						}
					}
					break;
				case Scenario.ShowRelatedTaskPane:
					// do nothing
					break;
			}
		}

		/// <summary>
		/// Appends one line per Word window to the text box, giving the window's caption and the
		/// handle found for a main window with that caption and Word's class name.
		/// </summary>
		public static void FillDocumentHandles(System.Windows.Forms.TextBox textBox, Office._Application word)
		{
			foreach (Office.Window window in word.Windows)
			{
				IntPtr windowHandle = (IntPtr)WinAPI.FindMainWindowInProcess(WinAPI.GetDesktopWindow(), window.Caption, WordWindowClassName, false);
				textBox.Text = textBox.Text + System.Environment.NewLine + $"window.Caption={window.Caption}, hwnd={(System.Int32)windowHandle}";
			}
		}

		public static Scenario ActiveScenario
		{
			get
			{
				return Scenario.ShowRelatedTaskPane;
			}
		}

		private void TaskPanesManager_ADXBeforeTaskPaneInstanceCreate(object sender, AddinExpress.WD.ADXBeforeTaskPaneInstanceCreateEventArgs e)
		{
		}

		/// <summary>
		/// The hook is created only once even if startup completes again, but a new AsyncDispatcher
		/// is made on every call; ReleaseHookAndDispatcher releases both at shutdown.
		/// </summary>
		private void AddinModule_AddinStartupComplete(object sender, EventArgs e)
		{
			if (this.hook == null)
			{
				this.hook = new CustomHook(4);
				this.hook.OnCallback += new CustomHookHandler(this.HookCallbackHandler);
			}
			this._asyncDispatcher = new AsyncDispatcher();
			this.LogActivity("AddinStartupComplete");
		}

		/// <summary>
		/// Does nothing before AddinStartupComplete creates the dispatcher or after shutdown
		/// releases it.
		/// </summary>
		internal void PostToDispatcher(AsyncHandler ui, object parameter, int data)
		{
			if (this._asyncDispatcher != null)
				this._asyncDispatcher.PostCallback(ui, parameter, data);
		}

		/// <summary>
		/// Reads the message record that lParam points to. On WM_DESTROY for a window whose class
		/// is Word's main window class, it raises WorkbookClosed with that handle. It always
		/// returns 0 and never changes ChangeTagValue.
		/// </summary>
		private int HookCallbackHandler(IntPtr hWnd, IntPtr lParam, ref bool ChangeTagValue)
		{
			WinAPI.CWPSTRUCT cwp = (WinAPI.CWPSTRUCT)Marshal.PtrToStructure(lParam, typeof(WinAPI.CWPSTRUCT));
			if (cwp.message == 0x2 /*WM_DESTROY*/ )
			{
				if (WinAPI.GetClassName(cwp.hWnd) == WordWindowClassName)
					this.WorkbookClosed?.Invoke(this, cwp.hWnd);
			}
			return 0;
		}

		private void AddinModule_AddinBeginShutdown(object sender, EventArgs e)
		{
			this.ReleaseHookAndDispatcher(sender, e);
		}

		/// <summary>
		/// Disposes and then nulls each object, so a second call finds nulls and does nothing, and
		/// PostToDispatcher becomes a no-op.
		/// </summary>
		private void ReleaseHookAndDispatcher(object sender, EventArgs e)
		{
			if (this._asyncDispatcher != null)
				this._asyncDispatcher.Dispose();
			this._asyncDispatcher = null;
			if (this.hook != null)
				this.hook.Dispose();
			this.hook = null;
		}

		private void AddinModule_DocumentOpen(object sender, object e)
		{
		}

		private void AddinModule_NewDocument(object sender, object e)
		{
		}

		private void TaskPanesManager_ADXBeforeTaskPaneInstanceShow(object sender, AddinExpress.MSO.ADXTaskPaneShowEventArgs e)
		{
		}

		private void TaskPanesManager_ADXAfterTaskPaneInstanceShow(object sender, AddinExpress.MSO.ADXTaskPane.ADXCustomTaskPaneInstance selectedTaskPane, object window)
		{
		}

		private void AddinModule_HostApplicationInitialized(object sender, EventArgs e)
		{
			// The dispatcher must be captured on this host thread before
			// LoadStylesAndExitIfWordIsClosed starts, because LoadStyles and
			// UpdateToNewStylesIfRequired invoke through it from the pool thread.
			this.application_dispatcher = Dispatcher.CurrentDispatcher;
			this.LoadingStyles = LoadStylesAndExitIfWordIsClosed();

			ThemeStyle.Initialize(OfficeColorScheme, HostMajorVersion);
			DpiImages.Initialize(OfficeColorScheme);

			this.LogActivity("Callback AddinModule_HostApplicationInitialized");

			// This replaces the true set in InitializeComponent, so false is the value left after
			// host initialization.
			this.RegisterForAllUsers = false;
		}

		/// <summary>
		/// Rebuilds the ribbon style list through ProcessStyleDropDownCommand: it clears the list,
		/// adds every style whose name is not null or empty, and then selects currentStyle when one
		/// is given.
		/// </summary>
		public void UpdateStyleDropDown(Lst<StyleId> styles, StyleId currentStyle)
		{
			// first clear the existing items
			this.ProcessStyleDropDownCommand(RibbonFunctions.StyleDropDownCommandTypes.ClearList);

			foreach (StyleId style in styles)
			{
				if (string.IsNullOrEmpty(style.Name))
				{
					continue;
				}

				this.ProcessStyleDropDownCommand(RibbonFunctions.StyleDropDownCommandTypes.AddItem, (StyleListItem)style);
			}

			if (currentStyle != null)
			{
				this.ProcessStyleDropDownCommand(RibbonFunctions.StyleDropDownCommandTypes.Selected, (StyleListItem)currentStyle);
			}
		}

		private void AddinModule_ProtectedViewWindowOpen(object sender, object e)
		{
		}

		/// <summary>
		/// Forwards a key to the visible pane and returns whether it was handled. With no pane
		/// instance the result stays true, so keyboard mode stays on. With a hidden pane it is
		/// false, which makes AddinModule_KeyDownAsync leave keyboard mode.
		/// </summary>
		private async Task<bool> AddinModule_KeyDown(object sender, ADXKeyDownEventArgs e)
		{
			bool handled = true;
			ADXWordTaskPane paneToDisable = null;
			PerfectItTaskPane PerfectItPane = null;

			if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
			{
				if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.Visible)
				{
					paneToDisable = this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance;
					PerfectItPane = (PerfectItTaskPane)paneToDisable;
					handled = await PerfectItPane.KeyDownMessage(sender, e);
					paneToDisable = null;
					PerfectItPane = null;
				}
				else
				{
					handled = false;
				}
			}

			return handled;
		}

		/// <summary>
		/// Pushes keyboardModeOn to the current pane instance; nothing happens when there is none.
		/// </summary>
		private void ResponseToEditWindow()
		{
			if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
			{
				ADXWordTaskPane pane = this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance;
				PerfectItTaskPane PerfectItPane = (PerfectItTaskPane)pane;
				PerfectItPane.SetKeyboardMode(this.keyboardModeOn);
			}
		}

		/// <summary>
		/// Pushes solrizaModeOn to the current pane instance, if there is one.
		/// </summary>
		private void UpdateChangesOnlyMode()
		{
			if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
			{
				ADXWordTaskPane pane = this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance;
				PerfectItTaskPane PerfectItPane = (PerfectItTaskPane)pane;
				PerfectItPane.UpdateChangesOnly(this.solrizaModeOn);
			}
		}

		/// <summary>
		/// The toggle key acts only without Ctrl or Shift and while the pane is visible. Either way
		/// the method returns right after it, so that key never reaches the pane's key handling.
		/// </summary>
		private async void AddinModule_KeyDownAsync(object sender, ADXKeyDownEventArgs e)
		{
			if (e.VirtualKey == 0x75)//alt f6
			{
				if ((e.Ctrl == false) && (e.Shift == false))
				{
					if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
					{
						if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.Visible)
						{
							// Flips keyboard mode, tells the pane, and marks the key handled so
							// Word does not also act on it.
							if (this.keyboardModeOn == false)
								this.keyboardModeOn = true;
							else
								this.keyboardModeOn = false;
							this.ResponseToEditWindow();
							e.Handled = true;
						}
					}
				}
				return;
			}

			if (this.keyboardModeOn == true)
			{
				// Escape leaves keyboard mode and returns before e.Handled is set here.
				if (e.VirtualKey == 0x1b) //escape
				{
					this.keyboardModeOn = false;
					this.ResponseToEditWindow();
					return;
				}

				// In keyboard mode every key is marked handled, before the pane's call can return
				// later, so that Word does not also act on it.
				e.Handled = true;
				// A false answer from the pane ends keyboard mode.
				if (!await this.AddinModule_KeyDown(sender, e))
				{
					this.keyboardModeOn = false;
					this.ResponseToEditWindow();
				}
			}
		}

		private async void StartPerfectIt_Click(object sender, IRibbonControl ribbonControl, bool pressed)
		{
			await this.StartPerfectIt();
		}

		/// <summary>
		/// Shows the pane, activates the right pane for the recorded active document, and then
		/// fills the ribbon drop-downs through the dispatcher. PopulateDropdowns falls to the
		/// default case of the dispatcher's fallback, so this call never restarts PerfectIt.
		/// </summary>
		public async Task StartPerfectIt()
		{
			this.StartPerfectItButton();

			if (this.ActiveDocument != null)
			{
				this.OpenFileButton();
			}

			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(null, RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns, string.Empty);
		}

		/// <summary>
		/// Checks the Word version and open windows, records the active document's name in
		/// CurrentDocument.txt for CommonProcessADXBeforeTaskPaneShow, and then enables the style
		/// controls and shows the pane.
		/// </summary>
		public void StartPerfectItButton()
		{
			this.LogActivity("StartPerfectItButton");

			bool unsupportedVersion = false;
			try
			{
				// A HostMajorVersion above 16 stops the start after a message. If reading the
				// version throws, the empty catch lets the start continue.
				if (this.HostMajorVersion > 16)
				{
					MessageBox.Show("This version of Word has not been tested with PerfectIt.", "PerfectIt");
					unsupportedVersion = true;
					this.startAttempted = true;
				}
				else
				{
					unsupportedVersion = false;
				}
			}
			catch
			{
			}

			if (unsupportedVersion)
			{
				return;
			}

			if (this.WordApp.Windows.Count <= 0)
			{
				MessageBox.Show("Please open a document before starting PerfectIt.");
				this.startAttempted = true;
				return;
			}

			try
			{
				// Kept in ActiveDocument for StartPerfectIt, which calls OpenFileButton next to
				// pick the pane for this document.
				this.ActiveDocument = this.WordApp.ActiveDocument;

				if (!Directory.Exists(SingletonServices.LocalFolder))
				{
					Directory.CreateDirectory(SingletonServices.LocalFolder);
				}

				string currentDocumentFile = Path.Combine(SingletonServices.LocalFolder, "CurrentDocument.txt");
				// COM and IO failures while writing the name are ignored, and the start carries
				// on.
				if (this.ActiveDocument != null)
				{
					try
					{
						using (StreamWriter writer = new StreamWriter(currentDocumentFile))
						{
							writer.Write(this.ActiveDocument.Name);
						}
					}
					catch (COMException)
					{
					}
					catch (IOException)
					{
					}
				}

				// Failures while enabling controls or showing the pane are swallowed here. The
				// outer handler's ErrorLog.txt entry and message therefore cover only earlier
				// steps, such as reading the active document or creating the folder.
				try
				{
					this.LogActivity("Before ShowTaskPane");
					((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).Enabled = true;
					this.SectionOptions.Enabled = true;
					this.ChangeSettings.Enabled = true;
					this.wordStyleDropDown_Task_Pane.Enabled = true;
					this.wordStyleDropDown_Task_Pane.ShowTaskPane();

					try
					{
						this.LogActivity("After ShowTaskPane");
						if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
						{
							// The pane is restored to normal state. When
							// FeaturesService.IsSolriza() and solrizaModeOn are both true, the
							// changes-only setting is passed on.
							this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.RegionState = AddinExpress.WD.ADXRegionState.Normal;

							if (SingletonServices.FeaturesService.IsSolriza() && this.solrizaModeOn)
							{
								this.UpdateChangesOnlyMode();
							}
						}
					}
					catch (ObjectDisposedException)
					{
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				// Writing ErrorLog.txt is best effort: any exception while logging is ignored, and
				// the user still sees the message.
				try
				{
					string errorLogFile = Path.Combine(SingletonServices.LocalFolder, "ErrorLog.txt");
					if (!Directory.Exists(SingletonServices.LocalFolder))
						Directory.CreateDirectory(SingletonServices.LocalFolder);
					FileLoggerService errorLogger = new FileLoggerService(errorLogFile);
					errorLogger.LogCritical("StartPerfectItButton error", ex.Message + ex.StackTrace);
				}
				catch (Exception)
				{
				}
				MessageBox.Show("PerfectIt was unable to start. Please try again.");
			}
		}

		/// <summary>
		/// Clearing startAttempted lets the dispatcher start PerfectIt once if no visible pane
		/// exists; CompileCommentsAsync, TableOfAbbrevsAsync and ManageStylesClick do the same.
		/// </summary>
		private async Task SummaryOfErrorsAsync(object sender)
		{
			this.startAttempted = false;

			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.SummaryOfErrors, string.Empty);
		}

		private async Task CompileCommentsAsync(object sender)
		{
			this.startAttempted = false;

			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.CompileComments, string.Empty);
		}

		private async Task TableOfAbbrevsAsync(object sender)
		{
			this.startAttempted = false;

			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.TableOfAbbrevs, string.Empty);
		}

		private async void pictureBoxCopyStyleSheetOnSelectedText_Click(object sender, IRibbonControl ribbonControl, bool pressed)
		{
			await this.ManageStylesClick(sender);
		}

		private async Task ManageStylesClick(object sender)
		{
			this.startAttempted = false;

			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.OpenStyleSheetManager, string.Empty);
		}

		/// <summary>
		/// The selected item's caption, not its id, is passed on and becomes the StyleId the pane
		/// switches to.
		/// </summary>
		private async void RibbonStyleDropDownGrouping_PerfectItOnThisDocument_ClickedActionContentSelected(object sender, IRibbonControl control, string itemId, int itemIndex)
		{
			ADXRibbonItem selectedItem = ((ADXRibbonCustomDropDown)this.wordStyleDropDown).Items[itemIndex].AsRibbonItem;
			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.SelectDropdown, selectedItem.Caption);
		}

		private async void pictureBoxEditStyleOnSelectedText_Click(object sender, IRibbonControl ribbonControl, bool pressed)
		{
			await this.pictureBoxEditStyleOnSelectedText_ClickAsync(sender);
		}

		/// <summary>
		/// This handler and SectionOptionsAsync leave startAttempted as it is, and their functions
		/// have no start-and-retry case in the dispatcher either.
		/// </summary>
		private async Task pictureBoxEditStyleOnSelectedText_ClickAsync(object sender)
		{
			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.EditStyleSheet, string.Empty);
		}

		private async void SectionOptions_Click(object sender, IRibbonControl ribbonControl, bool pressed)
		{
			await this.SectionOptionsAsync(sender);
		}

		private async Task SectionOptionsAsync(object sender)
		{
			await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.ChooseSection, string.Empty);
		}

		private void GettingStartedClick()
		{
			RibbonFunctions.GettingStarted();
		}

		private void UsingPerfectItClick()
		{
			RibbonFunctions.UsingPerfectIt();
		}

		private void AboutPerfectItClick()
		{
			RibbonFunctions.AboutPerfectIt(SingletonServices.LicenseRegistrationService);
		}

		/// <summary>
		/// Central handler for ribbon actions. With a usable, visible pane instance the chosen
		/// function runs on it; otherwise handled stays false and the fallback below takes over.
		/// Any exception is reported through the error form and not propagated.
		/// </summary>
		private async Task RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(object sender, RibbonFunctions.TypeOfRibbonFunction ribbonFunctions, string parameter)
		{
			bool handled = false;
			bool error = false;
			Exception exception = null;
			try
			{
				if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance != null)
				{
					// A disposed instance is normally skipped and counted, until
					// waitForm_selectDocument_Count exceeds 4. Starting from 0, the first five
					// such calls only raise the count to 5, and the sixth goes on to the Visible
					// check.
					if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.IsDisposed == false || this.waitForm_selectDocument_Count > 4)
					{
						if (this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance.Visible)
						{
							ADXWordTaskPane wordStyleDropDown_Task_Pane2disable = this.wordStyleDropDown_Task_Pane.CurrentTaskPaneInstance;
							PerfectItTaskPane PerfectItTaskPane = (PerfectItTaskPane)wordStyleDropDown_Task_Pane2disable;

							handled = true;

							switch (ribbonFunctions)
							{
								case RibbonFunctions.TypeOfRibbonFunction.ChooseChecks:
									PerfectItTaskPane.ChooseOptions(sender);
									break;

								case RibbonFunctions.TypeOfRibbonFunction.OpenStyleSheetManager:
									// These three functions go through CursorWait; the others call
									// the pane directly.
									this.CursorWait(
										() => PerfectItTaskPane.ManageStylesClick(sender, null));
									break;
								case RibbonFunctions.TypeOfRibbonFunction.EditStyleSheet:
									this.CursorWait(
										() => PerfectItTaskPane.buttonChangeSettings_Click(sender, null));
									break;
								case RibbonFunctions.TypeOfRibbonFunction.ChooseSection:
									this.CursorWait(
										() => PerfectItTaskPane.buttonSections_Click(sender, null));
									break;
								case RibbonFunctions.TypeOfRibbonFunction.PopulateDropdowns:
									PerfectItTaskPane.FillListOfStyles(true);
									PerfectItTaskPane.LegalStyleBalloonTip();
									break;
								case RibbonFunctions.TypeOfRibbonFunction.SelectDropdown:
									PerfectItTaskPane.ADXDropdownStyleChanged(StyleId.New(parameter));
									break;
								case RibbonFunctions.TypeOfRibbonFunction.SummaryOfErrors:
									PerfectItTaskPane.reviewTextToolStripMenuItem_Click(sender, null);
									break;
								case RibbonFunctions.TypeOfRibbonFunction.TableOfAbbrevs:
									PerfectItTaskPane.tableOfAbbreviationsToolStripMenuItem_Click(sender, null);
									break;
								case RibbonFunctions.TypeOfRibbonFunction.CompileComments:
									PerfectItTaskPane.CompileTextInComments_Click(sender, null);
									break;
							}

							// before returning, enable the style sheet buttons only for editable styles
							bool readOnly = SingletonServices.StyleService.IsCurrentStyleReadOnly(PerfectItTaskPane.Model.CurrentStyle);
							// Edit Style Sheet and Define Sections follow the read-only state of
							// the pane's current style, so a read-only style disables both.
							this.ChangeSettings.Enabled = !readOnly;
							this.SectionOptions.Enabled = !readOnly;

							PerfectItTaskPane = null;
						}
						else
						{
							// The pane exists but is hidden. The flag matters only in the
							// fallback's default case, which then tells the user the document
							// could not be found again.
							error = true;
						}
					}
					else
					{
						this.waitForm_selectDocument_Count++;
					}
				}

				// The fallback starts the pane and re-enters this method once for the same
				// function. startAttempted is set to true before re-entering, so the recursive call
				// cannot start again if the pane still is not visible; it stops further retries
				// until a button resets it.
				if (handled != true)
				{
					// Summary, Compile Comments, Table of Abbreviations and the style sheet
					// manager may start PerfectIt here, and Choose Checks runs without a pane.
					// Every other function falls to default.
					switch (ribbonFunctions)
					{
						case RibbonFunctions.TypeOfRibbonFunction.SummaryOfErrors:
							if (!this.startAttempted)
							{
								await this.StartPerfectIt();
								this.startAttempted = true;
								await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.SummaryOfErrors, string.Empty);
							}
							break;
						case RibbonFunctions.TypeOfRibbonFunction.CompileComments:
							if (!this.startAttempted)
							{
								await this.StartPerfectIt();
								this.startAttempted = true;
								await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.CompileComments, string.Empty);
							}
							break;
						case RibbonFunctions.TypeOfRibbonFunction.TableOfAbbrevs:
							if (!this.startAttempted)
							{
								await this.StartPerfectIt();
								this.startAttempted = true;
								await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.TableOfAbbrevs, string.Empty);
							}
							break;
						case RibbonFunctions.TypeOfRibbonFunction.ChooseChecks:
							RibbonFunctions.ChooseOptions();
							break;
						case RibbonFunctions.TypeOfRibbonFunction.OpenStyleSheetManager:
							if (!this.startAttempted)
							{
								await this.StartPerfectIt();
								this.startAttempted = true;
								await this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_Clicked(sender, RibbonFunctions.TypeOfRibbonFunction.OpenStyleSheetManager, string.Empty);
							}
							break;
						default:
							if (error)
								MessageBox.Show("INFORMATION: PerfectIt was unable to re-find the matching document.");
							break;
					}
				}
			}
			catch (Exception e)
			{
				// Null-conditional access means a missing Word application or document gives a
				// null name here instead of a second exception.
				exception = e;
				PerfectIt.Helpers.ExceptionHelpers.ShowErrorForm(SingletonServices.FeaturesService, SingletonServices.Logger, null, (Office.Application)this.WordApp, this.WordApp?.ActiveDocument?.Name, SingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null, exception, sender, false);
			}
		}

		private void AddinModule_OnRibbonBeforeCreate(object sender, string beforeControlID)
		{
			this.LogActivity("RibbonBeforeCreate");
		}

		private void AddinModule_OnTaskPaneBeforeCreate(object sender, AddinExpress.MSO.ADXTaskPaneCreateEventArgs e)
		{
			this.LogActivity("OnTaskPaneBeforeCreate");
		}

		protected override void OnHostApplicationInitialized()
		{
			this.LogActivity("OnHostApplicationInitialized");
			base.OnHostApplicationInitialized();
		}

		/// <summary>
		/// Applies a drop-down command to each ADXRibbonDropDown in any group captioned "Styles" on
		/// the PerfectIt tab. The group is matched by caption and the control by its exact runtime
		/// type name, so a renamed caption or a derived drop-down type would be skipped.
		/// </summary>
		public void ProcessStyleDropDownCommand(RibbonFunctions.StyleDropDownCommandTypes choice, StyleListItem addItem = null)
		{
			foreach (ADXRibbonGroup group in this.PerfectItOwnRibbon.Controls)
			{
				if (group.Caption != "Styles")
				{
					continue;
				}
				foreach (var control in group.Controls)
				{
					if (control.GetType().ToString() != "AddinExpress.MSO.ADXRibbonDropDown")
					{
						continue;
					}
					ADXRibbonDropDown dropDown = (ADXRibbonDropDown)control;
					RibbonFunctions.ProcessStyleDropDownCommand(dropDown, choice, addItem);
				}
			}
		}

		// this is a global error handler for any errors raised by the AddinExpress controls
		// most errors are ADX (Add-in Express errors)
		private void AddinModule_OnError(AddinExpress.MSO.ADXErrorEventArgs e)
		{
			// This handler and TaskPanesManager_ADXError both log the exception as critical and
			// then show the error form with the current style; neither rethrows.
			SingletonServices.Logger.LogCritical(e.ADXError);

			PerfectIt.Helpers.ExceptionHelpers.ShowErrorForm(SingletonServices.FeaturesService, SingletonServices.Logger, null, (Office.Application)this.WordApp, this.WordApp?.ActiveDocument?.Name, SingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null, e.ADXError, null, false);
		}

		private void TaskPanesManager_ADXError(object sender, AddinExpress.WD.ADXErrorEventArgs e)
		{
			SingletonServices.Logger.LogCritical(e.Exception);

			PerfectIt.Helpers.ExceptionHelpers.ShowErrorForm(SingletonServices.FeaturesService, SingletonServices.Logger, null, (Office.Application)this.WordApp, this.WordApp?.ActiveDocument?.Name, SingletonServices.UserPreferencesService.CurrentStyle, CheckType.Empty, null, e.Exception, null, false);
		}

		private void AddinModule_HostBeforeAction(object sender, ADXHostBeforeActionEventArgs e)
		{
			// Runs for DocumentBeforeClose. The check is invoked on the UI dispatcher and its
			// result becomes e.Cancel, so a document close is cancelled while styles are upgrading
			// or updating.
			this.application_dispatcher.Invoke(() => { e.Cancel = this.ShowMessageOnStyleUpgrade(e); });
		}

		private bool ShowMessageOnStyleUpgrade(ADXHostBeforeActionEventArgs e)
		{
			if (PerfectIt.Styles.StyleUpgradeHelper.Status != PerfectIt.Styles.StyleUpgradeHelper.StyleServiceStatus.Upgrading
				&& PerfectIt.Styles.StyleUpgradeHelper.Status != PerfectIt.Styles.StyleUpgradeHelper.StyleServiceStatus.Updating)
			{
				return false;
			}
			else
			{
				string appName = SingletonServices.FeaturesService.ApplicationName;

				if (this.waitForm == null)
				{
					this.waitForm = new WaitForm(string.Empty, appName + " Update");
				}

				if (!this.waitForm.Visible)
				{
					this.waitForm.ResetProgress();
					this.waitForm.Show();
				}

				this.waitForm.AddToProgress(1);

				this.waitForm.Refresh();

				// Check status
				PerfectIt.Styles.StyleUpgradeHelper.CheckStyleUpgradeProgress(this.application_dispatcher, this.waitForm);

				return true;
			}
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Add-in Express automatic code
		// Required by Add-in Express - do not modify
		// the methods within this region

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Walked by ProcessStyleDropDownCommand to find the Styles group among the four groups
		/// built in InitializeComponent.
		/// </summary>
		public ADXRibbonTab PerfectItOwnRibbon;
		private ADXRibbonGroup ribbon_option_group;
		private ADXRibbonButton UsePIButton;
		private ADXRibbonButton Reload;
		private ADXRibbonButton NewButton;
		private ADXRibbonButton ApplyStyleButton;
		private ADXRibbonGroup editMessages;
		private ADXRibbonButton SummaryOfErrorsButton;
		private ADXRibbonButton CompileCommentsButton;
		private ADXRibbonButton TableOfAbbrevsButton;
		private ADXRibbonGroup optionButtons;
		/// <summary>
		/// The only drop-down in the Styles group, so ProcessStyleDropDownCommand updates it. Its
		/// OnAction passes the chosen caption to the dispatcher.
		/// </summary>
		private ADXRibbonDropDown wordStyleDropDown;
		private ADXRibbonButton ChangeSettings;
		private ADXRibbonGroup gettingStarted;
		private ADXRibbonButton GettingStarted;
		private ADXRibbonButton UsingPerfectItButton;
		private ADXRibbonButton AboutPerfectIt;
		private ADXRibbonButton ManageStyleSheet;
		private ADXRibbonButton SectionOptions;
		private ADXWordTaskPanesManager TaskPanesManager;
		/// <summary>
		/// Creates PerfectItTaskPane instances; it starts disabled and is enabled by
		/// StartPerfectItButton. Its CurrentTaskPaneInstance is the pane that every ribbon action
		/// targets.
		/// </summary>
		private ADXWordTaskPanesCollectionItem wordStyleDropDown_Task_Pane;
		private ADXRibbonGroup usefulLinks;
		private ADXKeyboardShortcut KeyboardShortcutAltF6;
		private ADXRibbonButton openLiveMessage;
		private ADXWordAppEvents adxWordAppEvents;

		/// <summary>
		/// Both Start buttons lead to StartPerfectIt. The Summary, Compile and Table buttons reach
		/// the dispatcher through their async wrappers, DocumentBeforeClose goes to
		/// AddinModule_HostBeforeAction, AddinInitialize to AddinModule_HostApplicationInitialized,
		/// and OnKeyDown to AddinModule_KeyDownAsync. The style drop-down, Edit Style Sheet, Define
		/// Sections and the pane item start disabled until PerfectIt is started.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TaskPanesManager = new AddinExpress.WD.ADXWordTaskPanesManager(this.components);
			this.wordStyleDropDown_Task_Pane = new AddinExpress.WD.ADXWordTaskPanesCollectionItem(this.components);
			this.usefulLinks = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.openLiveMessage = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.KeyboardShortcutAltF6 = new AddinExpress.MSO.ADXKeyboardShortcut(this.components);
			this.adxWordAppEvents = new AddinExpress.MSO.ADXWordAppEvents(this.components);
			this.PerfectItOwnRibbon = new AddinExpress.MSO.ADXRibbonTab(this.components);
			this.ribbon_option_group = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.UsePIButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.editMessages = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.SummaryOfErrorsButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.CompileCommentsButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.TableOfAbbrevsButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.optionButtons = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.ManageStyleSheet = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.wordStyleDropDown = new AddinExpress.MSO.ADXRibbonDropDown(this.components);
			this.ChangeSettings = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.SectionOptions = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.gettingStarted = new AddinExpress.MSO.ADXRibbonGroup(this.components);
			this.GettingStarted = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.UsingPerfectItButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.AboutPerfectIt = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.Reload = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.NewButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			this.ApplyStyleButton = new AddinExpress.MSO.ADXRibbonButton(this.components);
			// 
			// TaskPanesManager
			// 
			this.TaskPanesManager.Items.Add(this.wordStyleDropDown_Task_Pane);
			this.TaskPanesManager.ADXBeforeTaskPaneInstanceCreate += new AddinExpress.WD.ADXBeforeTaskPaneInstanceCreateEventHandler(this.TaskPanesManager_ADXBeforeTaskPaneInstanceCreate);
			this.TaskPanesManager.ADXError += new AddinExpress.WD.ADXErrorEventHandler(this.TaskPanesManager_ADXError);
			this.TaskPanesManager.SetOwner(this);
			// 
			// wordStyleDropDown_Task_Pane
			// 
			this.wordStyleDropDown_Task_Pane.AllowedDropPositions = AddinExpress.WD.ADXWordAllowedDropPositions.Left | AddinExpress.WD.ADXWordAllowedDropPositions.Right | AddinExpress.WD.ADXWordAllowedDropPositions.Bottom;
			this.wordStyleDropDown_Task_Pane.AlwaysShowHeader = true;
			this.wordStyleDropDown_Task_Pane.CloseButton = true;
			this.wordStyleDropDown_Task_Pane.Enabled = false;
			this.wordStyleDropDown_Task_Pane.IsDragDropAllowed = true;
			this.wordStyleDropDown_Task_Pane.Position = AddinExpress.WD.ADXWordTaskPanePosition.Bottom;
			this.wordStyleDropDown_Task_Pane.RestoreFromMinimizedState = true;
			this.wordStyleDropDown_Task_Pane.Splitter = AddinExpress.WD.ADXWordSplitter.Standard;
			this.wordStyleDropDown_Task_Pane.SplitterSize = 6;
			this.wordStyleDropDown_Task_Pane.TaskPaneClassName = "PerfectIt.PerfectItTaskPane";
			// 
			// usefulLinks
			// 
			this.usefulLinks.Caption = "PerfectIt " + PerfectIt.Helpers.VersionHelper.Major + PerfectIt.Helpers.VersionHelper.Beta;
			this.usefulLinks.Controls.Add(this.openLiveMessage);
			this.usefulLinks.Id = "adxRibbonGroup30";
			this.usefulLinks.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.usefulLinks.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// openLiveMessage
			// 
			this.openLiveMessage.Caption = "Start PerfectIt";
			this.openLiveMessage.Id = "adxRibbonButton155";
			this.openLiveMessage.ImageTransparentColor = System.Drawing.Color.Chartreuse;
			this.openLiveMessage.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.openLiveMessage.ShowCaption = false;
			this.openLiveMessage.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.openLiveMessage.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(async (sender, e, pressed) => await this.StartPerfectIt());
			// 
			// adxWordAppEvents
			// 
			this.adxWordAppEvents.DocumentBeforeClose += new AddinExpress.MSO.ADXHostBeforeAction_EventHandler(this.AddinModule_HostBeforeAction);
			this.adxWordAppEvents.DocumentOpen += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.AddinModule_DocumentOpen);
			this.adxWordAppEvents.NewDocument += new AddinExpress.MSO.ADXHostActiveObject_EventHandler(this.AddinModule_NewDocument);
			this.adxWordAppEvents.ProtectedViewWindowOpen += new AddinExpress.MSO.ADXWordProtectedViewWindowOpen_EventHandler(this.AddinModule_ProtectedViewWindowOpen);
			// 
			// PerfectItOwnRibbon
			// 
			this.PerfectItOwnRibbon.Caption = "PerfectIt " + PerfectIt.Helpers.VersionHelper.Major + PerfectIt.Helpers.VersionHelper.Beta;
			this.PerfectItOwnRibbon.Controls.Add(this.ribbon_option_group);
			this.PerfectItOwnRibbon.Controls.Add(this.editMessages);
			this.PerfectItOwnRibbon.Controls.Add(this.optionButtons);
			this.PerfectItOwnRibbon.Controls.Add(this.gettingStarted);
			this.PerfectItOwnRibbon.Id = "adxRibbonTab60";
			this.PerfectItOwnRibbon.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// ribbon_option_group
			// 
			this.ribbon_option_group.Caption = "PerfectIt " + PerfectIt.Helpers.VersionHelper.Major + PerfectIt.Helpers.VersionHelper.Beta;
			this.ribbon_option_group.Controls.Add(this.UsePIButton);
			this.ribbon_option_group.Id = "adxRibbonGroup31";
			this.ribbon_option_group.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ribbon_option_group.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// UsePIButton
			// 
			this.UsePIButton.Caption = "Start PerfectIt";
			this.UsePIButton.Id = "adxRibbonButton30";
			this.UsePIButton.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.UsePIButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.UsePIButton.ShowCaption = false;
			this.UsePIButton.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.UsePIButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.StartPerfectIt_Click);
			// 
			// editMessages
			// 
			this.editMessages.Caption = "Options";
			this.editMessages.Controls.Add(this.SummaryOfErrorsButton);
			this.editMessages.Controls.Add(this.CompileCommentsButton);
			this.editMessages.Controls.Add(this.TableOfAbbrevsButton);
			this.editMessages.Id = "adxRibbonGroup2";
			this.editMessages.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.editMessages.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// SummaryOfErrorsButton
			// 
			this.SummaryOfErrorsButton.Caption = "Summary of Errors";
			this.SummaryOfErrorsButton.Id = "adxRibbonButton3";
			this.SummaryOfErrorsButton.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.SummaryOfErrorsButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.SummaryOfErrorsButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(async (sender, e, pressed) => await this.SummaryOfErrorsAsync(sender));
			// 
			// CompileCommentsButton
			// 
			this.CompileCommentsButton.Caption = "Compile Comments";
			this.CompileCommentsButton.Id = "adxRibbonButton4";
			this.CompileCommentsButton.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.CompileCommentsButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.CompileCommentsButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(async (sender, e, pressed) => await this.CompileCommentsAsync(sender));
			// 
			// TableOfAbbrevsButton
			// 
			this.TableOfAbbrevsButton.Caption = "Table of Abbreviations";
			this.TableOfAbbrevsButton.Id = "adxRibbonButton5";
			this.TableOfAbbrevsButton.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.TableOfAbbrevsButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.TableOfAbbrevsButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(async (sender, e, pressed) => await this.TableOfAbbrevsAsync(sender));
			// 
			// optionButtons
			// 
			this.optionButtons.Caption = "Styles";
			this.optionButtons.Controls.Add(this.ManageStyleSheet);
			this.optionButtons.Controls.Add(this.wordStyleDropDown);
			this.optionButtons.Controls.Add(this.ChangeSettings);
			this.optionButtons.Controls.Add(this.SectionOptions);
			this.optionButtons.Id = "wordRibbonGroup8";
			this.optionButtons.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.optionButtons.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// ManageStyleSheet
			// 
			this.ManageStyleSheet.Caption = "Manage Style Sheet";
			this.ManageStyleSheet.Id = "button_ManageStyleSheets";
			this.ManageStyleSheet.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.ManageStyleSheet.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.ManageStyleSheet.Size = AddinExpress.MSO.ADXRibbonXControlSize.Large;
			this.ManageStyleSheet.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.pictureBoxCopyStyleSheetOnSelectedText_Click);
			// 
			// wordStyleDropDown
			// 
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).Caption = "Current Dropdown Style";
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).Enabled = false;
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).Id = "Word_DropDown";
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).ImageTransparentColor = System.Drawing.Color.LightGray;
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).SelectedItemId = "US";
			this.wordStyleDropDown.SizeString = "Washington, D.C.";
			((AddinExpress.MSO.ADXRibbonCustomDropDown)(this.wordStyleDropDown)).OnAction += new AddinExpress.MSO.ADXRibbonOnActionSelected_EventHandler(this.RibbonStyleDropDownGrouping_PerfectItOnThisDocument_ClickedActionContentSelected);
			// 
			// ChangeSettings
			// 
			this.ChangeSettings.Caption = "Edit Style Sheet";
			this.ChangeSettings.Enabled = false;
			this.ChangeSettings.Id = "adxRibbonButton247";
			this.ChangeSettings.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.ChangeSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.ChangeSettings.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.pictureBoxEditStyleOnSelectedText_Click);
			// 
			// SectionOptions
			// 
			this.SectionOptions.Caption = "Define Sections";
			this.SectionOptions.Enabled = false;
			this.SectionOptions.Id = "adxRibbonButton2";
			this.SectionOptions.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.SectionOptions.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.SectionOptions.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.SectionOptions_Click);
			// 
			// gettingStarted
			// 
			this.gettingStarted.Caption = "Support";
			this.gettingStarted.Controls.Add(this.GettingStarted);
			this.gettingStarted.Controls.Add(this.UsingPerfectItButton);
			this.gettingStarted.Controls.Add(this.AboutPerfectIt);
			this.gettingStarted.Id = "adxRibbonGroup1";
			this.gettingStarted.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.gettingStarted.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			// 
			// GettingStarted
			// 
			this.GettingStarted.Caption = "Getting Started";
			this.GettingStarted.Id = "adxRibbonButton1";
			this.GettingStarted.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.GettingStarted.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.GettingStarted.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler((sender, e, pressed) => this.GettingStartedClick());
			// 
			// UsingPerfectItButton
			// 
			this.UsingPerfectItButton.Caption = "Using PerfectIt";
			this.UsingPerfectItButton.Id = "adxRibbonButton31";
			this.UsingPerfectItButton.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.UsingPerfectItButton.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.UsingPerfectItButton.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler((sender, e, pressed) => this.UsingPerfectItClick());
			// 
			// AboutPerfectIt
			// 
			this.AboutPerfectIt.Caption = "Licensing and Troubleshooting";
			this.AboutPerfectIt.Id = "About";
			this.AboutPerfectIt.ImageTransparentColor = System.Drawing.Color.LightGray;
			this.AboutPerfectIt.Ribbons = AddinExpress.MSO.ADXRibbons.msrWordDocument;
			this.AboutPerfectIt.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler((sender, e, pressed) => this.AboutPerfectItClick());
			// 
			// Reload
			// 
			this.Reload.Id = "adxRibbonButton156";
			this.Reload.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.Reload.Ribbons = (AddinExpress.MSO.ADXRibbons)63895502851L;
			// 
			// NewButton
			// 
			this.NewButton.Id = "adxRibbonButton158";
			this.NewButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.NewButton.Ribbons = (AddinExpress.MSO.ADXRibbons)63895502851L;
			// 
			// ApplyStyleButton
			// 
			this.ApplyStyleButton.Id = "adxRibbonButton157";
			this.ApplyStyleButton.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.ApplyStyleButton.Ribbons = (AddinExpress.MSO.ADXRibbons)63895502851L;
			// 
			// AddinModule
			// 
			this.AddinName = "PerfectIt " + PerfectIt.Helpers.VersionHelper.Major + PerfectIt.Helpers.VersionHelper.Beta;
			this.HandleShortcuts = true;
			this.RegisterForAllUsers = true;
			this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaWord;
			this.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_HostApplicationInitialized);
			this.AddinStartupComplete += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinStartupComplete);
			this.AddinBeginShutdown += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinBeginShutdown);
			this.OnError += new AddinExpress.MSO.ADXError_EventHandler(this.AddinModule_OnError);
			this.OnKeyDown += new AddinExpress.MSO.ADXKeyDown_EventHandler(this.AddinModule_KeyDownAsync);
			this.OnTaskPaneBeforeCreate += new AddinExpress.MSO.ADXTaskPaneBeforeCreate_EventHandler(this.AddinModule_OnTaskPaneBeforeCreate);
			this.OnTaskPaneAfterCreate += new AddinExpress.MSO.ADXTaskPaneAfterCreate_EventHandler(this.TaskPanesManager_ADXAfterTaskPaneInstanceShow);
			this.OnTaskPaneBeforeShow += new AddinExpress.MSO.ADXTaskPaneBeforeShow_EventHandler(this.TaskPanesManager_ADXBeforeTaskPaneInstanceShow);
			this.OnRibbonBeforeCreate += new AddinExpress.MSO.ADXRibbonBeforeCreate_EventHandler(this.AddinModule_OnRibbonBeforeCreate);
		}
		#endregion
	}
}
