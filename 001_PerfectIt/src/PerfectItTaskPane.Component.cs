using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.MSO;
using TorvoTor.PerfectIt.UI.Winforms.Views;
using PerfectIt.DataTypes;
using PerfectIt.Word.TaskPaneUI;
using PerfectIt.Word.TaskPaneUI.Pages;

namespace PerfectIt
{
	/// <summary>
	/// ADX Task Pane
	/// </summary>
	public partial class PerfectItTaskPane
	{
		private void InitPanels(CurrentViews view)
		{
			Model.CurrentView = view;
			SuspendLayout();
			// Every view change starts from an empty pane, so only the controls added below for
			// the chosen view are shown; layout stays suspended until the matching ResumeLayout in
			// each branch.
			Controls.Clear();
			if (view == CurrentViews.Loading)
			{
				Controls.Add(LoadingScreen);
				LoadingScreen.Width = Width;
				LoadingScreen.Height = Height;
				ResumeLayout();
			}
			else
			if (view == CurrentViews.Start)
			{
				Controls.Add(StartPage);
				StartPage.Width = Width;
				StartPage.Height = Height;
				ResumeLayout();
			}
			else
					{
						// Dock styles are set on each switch because the same cached child
						// controls are reused across views and may have been docked differently
						// before.
						Indicators.Dock = DockStyle.Bottom;
						StartInstruction.Dock = DockStyle.Top;
						StartInstruction.Dock = DockStyle.Top;
						ErrorNavigation.Dock = DockStyle.Top;
						TaskListContainer.Dock = DockStyle.Left;
						// The vertical container is created once and kept; its resize and
						// minimum-size hooks are wired only on creation, so they are never
						// attached twice.
						if (verticalContainer == null)
						{
							verticalContainer = new VerticalContainer();
							verticalContainer.LayoutResize += verticalContainer_LayoutResize;
							verticalContainer.LayoutPanel.GetMinimumSize = verticalContainer_GetMinimumSize;
						}
						// The container is emptied before refilling, because the same child
						// controls are re-added to fixed rows on every switch.
						verticalContainer.Clear();
						Controls.Add(verticalContainer);
						verticalContainer.Width = Width;
						verticalContainer.Height = Height;
						// Tasks and Reports show the start instruction in row 1; every other
						// results view shows the check details in row 0 instead. Rows 3 to 5 hold
						// the same task list, navigation and indicators in both layouts.
						switch (view)
						{
							case CurrentViews.Tasks:
							case CurrentViews.Reports:
								verticalContainer.LayoutPanel.Controls.Add(StartInstruction, 0, 1);
								verticalContainer.LayoutPanel.Controls.Add(TaskListContainer, 0, 3);
								verticalContainer.LayoutPanel.Controls.Add(ErrorNavigation, 0, 4);
								verticalContainer.LayoutPanel.Controls.Add(Indicators, 0, 5);
								verticalContainer.HeaderPanel.Controls.Add(TopMenuPanel);
								break;
							default:
								verticalContainer.LayoutPanel.Controls.Add(CheckDetailsHolder, 0, 0);
								verticalContainer.LayoutPanel.Controls.Add(TaskListContainer, 0, 3);
								verticalContainer.LayoutPanel.Controls.Add(ErrorNavigation, 0, 4);
								verticalContainer.LayoutPanel.Controls.Add(Indicators, 0, 5);
								verticalContainer.HeaderPanel.Controls.Add(TopMenuPanel);
								break;
						}
						ResumeLayout();
					}
		}

		private void verticalContainer_LayoutResize(Object sender, EventArgs e)
		{
			// The sender must be a Control; any other sender is ignored. The task list is sized to
			// the sender's width minus its horizontal margin, so a 300-wide box with 5 px margins
			// each side gives 290.
			if (verticalContainer != null && (sender as Control) is var box && box != null)
			{
				TaskListContainer.Width = box.Width - box.Margin.Horizontal;
			}
		}

		/// <summary>
		/// Custom method for getting the minimum size of a task pane.
		/// Since the inner content of the main part will shrink to fill,
		/// we need to pre-calculate an actual desired height.
		/// </summary>
		/// <returns>The minimum size of the task pane</returns>
		private Size verticalContainer_GetMinimumSize()
		{
			// Before the container exists there is no layout to measure, so an empty size is
			// reported.
			if (verticalContainer == null)
				return Size.Empty;
			else
			{
				Size ret = Size.Empty;

				// The height depends on the current view, so Model.CurrentView must be set before
				// layout asks for it, as InitPanels does first.
				switch (Model.CurrentView)
				{
					case CurrentViews.Loading:
						ret.Height = LoadingScreen.Bottom + LoadingScreen.Margin.Bottom;
						break;
					case CurrentViews.Start:
						ret.Height = StartPage.Bottom + StartPage.Margin.Bottom;
						break;
					case CurrentViews.Tasks:
					case CurrentViews.Reports:
						// Results views start from a fixed base height and subtract the task
						// list's advanced offset; views with check details also subtract the check
						// info offset.
						ret.Height = minAdditionalTasksHeight
							- this.TaskListContainer.GetAddvancedHeightOffset();
						break;
					default:
						ret.Height = minDefaultHeight
							- this.TaskListContainer.GetAddvancedHeightOffset()
							- this.CurrentCheckInfo.GetAdvancedHeightOffset();
						break;
				}
					// Hidden indicators take no room; when shown, their height plus vertical
					// margin is added, so a 40-high pane with 4 px margins top and bottom adds 48.
					if (Indicators.Visible)
						ret.Height += Indicators.Height + Indicators.Margin.Vertical;
				return ret;
			}
		}

		internal void ThemeColorChanged(OfficeColorScheme theme)
		{
			// Only controls whose colour matches one of the two office theme colours are
			// recoloured, so controls with their own colours keep them. Returning true lets the
			// enumeration go on through all controls.
			TorvoTor.Controls.Utilities.Utils.EnumControls(this, c =>
			{
				if (c.BackColor == TorvoTor.Controls.Drawing.Constants.OfficeDarkThemeColor
					|| c.BackColor == TorvoTor.Controls.Drawing.Constants.OfficeLightThemeColor)
					c.BackColor = theme == OfficeColorScheme.Light ? TorvoTor.Controls.Drawing.Constants.OfficeLightThemeColor : TorvoTor.Controls.Drawing.Constants.OfficeDarkThemeColor;
				if (c.ForeColor == TorvoTor.Controls.Drawing.Constants.OfficeLightThemeForeColor
					|| c.ForeColor == TorvoTor.Controls.Drawing.Constants.OfficeDarkThemeForeColor)
					c.ForeColor = theme == OfficeColorScheme.Light ? TorvoTor.Controls.Drawing.Constants.OfficeLightThemeForeColor : TorvoTor.Controls.Drawing.Constants.OfficeDarkThemeForeColor;
				return true;
			});
		}

		internal PerfectIt.Word.TaskPaneUI.IndicatorsPane Indicators
		{
			get
			{
				if (indicators == null)
				{
					indicators = new PerfectIt.Word.TaskPaneUI.IndicatorsPane();
					// The indicators start hidden, so they add nothing to the minimum height until
					// shown.
					indicators.Visible = false; //hide this initially
					indicators.VisibleChanged += Indicators_VisibleChanged;
				}
				return indicators;
			}
		}

		private void Indicators_VisibleChanged(Object sender, EventArgs e)
		{
			// Showing or hiding the indicators changes the space left for the task list, so the
			// width and the container size are worked out again. This does nothing before the
			// container exists.
			if (verticalContainer != null)
			{
				this.verticalContainer_LayoutResize(verticalContainer.LayoutPanel, null);
				verticalContainer.UpdateSize();
			}
		}

		internal PerfectIt.Word.TaskPaneUI.ErrorNavigationPane ErrorNavigation
		{
			get
			{
				if (errorNavigation == null)
				{
					errorNavigation = new PerfectIt.Word.TaskPaneUI.ErrorNavigationPane();
					// Each pane below is created lazily on first access and its events are wired
					// only then, so each handler is attached once per pane.
					errorNavigation.Dock = System.Windows.Forms.DockStyle.Top;
					errorNavigation.buttonNext.Click += NextButton_Click;
					errorNavigation.buttonBack.Click += BackButton_Click;
					errorNavigation.buttonBuyNow.Click += BuyNowButton_Click;
				}
				return errorNavigation;
			}
		}

		internal PerfectIt.Word.TaskPaneUI.StartInstructionsPane StartInstruction
		{
			get
			{
				if (startInstruction == null)
				{
					startInstruction = new PerfectIt.Word.TaskPaneUI.StartInstructionsPane();
					startInstruction.Dock = System.Windows.Forms.DockStyle.Top;
				}
				return startInstruction;
			}
		}

		internal PerfectIt.Word.TaskPaneUI.Pages.StartPage StartPage
		{
			get
			{
				if (startPage == null)
				{
					startPage = new PerfectIt.Word.TaskPaneUI.Pages.StartPage(Logger, BigStartButtonClick, ActivatePerfectItClick);
					startPage.Dock = System.Windows.Forms.DockStyle.Fill;
					startPage.dropdownSelectStyle.SelectedIndexChanged += dropdownSelectStyle_SelectedIndexChanged;
					startPage.buttonChooseChecks.Click += ButtonChooseChecksClick;
					startPage.buttonBuyNow.Click += BuyNowButton_Click;
				}
				return startPage;
			}
		}

		internal LoadingPage LoadingScreen
		{
			get
			{
				if (loadingScreen == null)
				{
					loadingScreen = new LoadingPage();
					loadingScreen.Dock = System.Windows.Forms.DockStyle.Fill;
				}
				return loadingScreen;
			}
		}

		public CheckDetailsHolderPane CheckDetailsHolder
		{
			get
			{
				if (checkDetailsHolder == null)
				{
					checkDetailsHolder = new CheckDetailsHolderPane();
					checkDetailsHolder.Dock = System.Windows.Forms.DockStyle.Top;
					checkDetailsHolder.CurrentCheckInfo.buttonRepeat.Click += RepeatCheckToolStripMenuItemClick;
					checkDetailsHolder.CurrentCheckInfo.buttonSeeMore.Click += ButtonnGoToDetailedExplanation_Click;
					checkDetailsHolder.FixContainer.PreferredRadioButton.Click += PreferredRadioButton_CheckedChanged;
					checkDetailsHolder.FixContainer.AlternativeRadioButton.Click += AlternativeRadioButton_CheckedChanged;
					checkDetailsHolder.DetailedExplanation.BrowserNavigating += DetailedExplanation_BrowserNavigating;
				}
				return checkDetailsHolder;
			}
		}

		public CurrentCheckInfoPane CurrentCheckInfo { get => CheckDetailsHolder.CurrentCheckInfo; }
		public FixContainerPane FixContainer { get => CheckDetailsHolder.FixContainer; }
		public DetailedExplanationPane DetailedExplanation { get => CheckDetailsHolder.DetailedExplanation; }

		private void ButtonnGoToDetailedExplanation_Click(object sender, EventArgs e) {
			CheckDetailsHolder.ShowDetailedExplanation();
		}

		// Repeat of DetailedExplanation_BrowserNavigating: the fuller copy in PerfectItTaskPane.AsyncDispatch.cs is built; this one stays out.
#if PIT_REPEAT
		private async void DetailedExplanation_BrowserNavigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			// Navigation is handed to the model; the event is not cancelled here.
			await Model.NavigateWebBrowser(e.Url);
		}
#endif

		internal PerfectIt.Word.TaskPaneUI.TaskListContainerPane TaskListContainer
		{
			get
			{
				if (taskListContainer == null)
				{
					taskListContainer = new PerfectIt.Word.TaskPaneUI.TaskListContainerPane();
					taskListContainer.Dock = System.Windows.Forms.DockStyle.Top;
					taskListContainer.FixAllButton.LinkClicked += FixAllButton_Click;
					taskListContainer.AbbreviationTable += AbbreviationChecksTable;
					taskListContainer.AdditionalTasksListbox.SelectedIndexChanged += AdditionalTasksListbox_SelectedIndexChanged;
					taskListContainer.ExtraReverseMatchListbox.SelectedIndexChanged += ExtraReverseMatchListbox_SelectedIndexChanged;
					taskListContainer.ExtraMainMatchListbox.SelectedIndexChanged += ExtraMainMatchListbox_SelectedIndexChanged;
					taskListContainer.MainMatchListbox.SelectedIndexChanged += MainMatchListbox_SelectedIndexChanged;
					taskListContainer.ReverseMatchListbox.SelectedIndexChanged += ReverseMatchListbox_SelectedIndexChanged;
					taskListContainer.MainShowExtraMatchesCheckbox.CheckedChanged += ExtraMatchesCheckbox_CheckedChanged;
					taskListContainer.ReverseShowExtraMatchesCheckbox.CheckedChanged += ExtraMatchesCheckbox_CheckedChanged;
					taskListContainer.StartButton.Click += async (sender, e) => await DispatchAndCatch(startButton);

					//These wire up all the additional button click events
					taskListContainer.MainMatchListbox.ButtonClick += Listbox_ButtonClick;
					taskListContainer.ExtraMainMatchListbox.ButtonClick += Listbox_ButtonClick;
					taskListContainer.ReverseMatchListbox.ButtonClick += Listbox_ButtonClick;
					taskListContainer.ExtraReverseMatchListbox.ButtonClick += Listbox_ButtonClick;
					taskListContainer.AdditionalTasksListbox.ButtonClick += Listbox_ButtonClick;
				}
				return taskListContainer;
			}
		}

		internal PerfectIt.Word.TaskPaneUI.TopMenu TopMenuPanel
		{
			get
			{
				if (topMenuPanel == null)
				{
					topMenuPanel = new PerfectIt.Word.TaskPaneUI.TopMenu();
					topMenuPanel.Dock = System.Windows.Forms.DockStyle.Top;
					topMenuPanel.optionsMenuItem.Click += OptionsMenuItemClick;
					topMenuPanel.exitMenuItem.Click += ExitMenuItemClick;
					topMenuPanel.startMenuItem.Click += StartMenuItemClick;
					topMenuPanel.repeatCheckMenuItem.Click += RepeatCheckToolStripMenuItemClick;
					topMenuPanel.jumpToNextCheckMenuItem.Click += JumpToNextCheckToolStripMenuItemClick;
					topMenuPanel.neverFindMenuItem.Click += NeverFindMenuItemClick;
					topMenuPanel.alwaysPreferMenuItem.Click += AlwaysPreferMenuItemClick;
					topMenuPanel.alwaysPreferReverseMenuItem.Click += AlwaysPreferReverseMenuItemClick;
					topMenuPanel.manageStylesMenuItem.Click += ManageStylesClick;
					topMenuPanel.usingPerfectItMenuItem.Click += UsingPerfectItMenuItemClick;
					topMenuPanel.understandingTheChecksMenuItem.Click += UnderstandingTheChecksMenuItemClick;
					topMenuPanel.activatePerfectItMenuItem.Click += ActivatePerfectItMenuItemClick;
					topMenuPanel.aboutMenuItem.Click += AboutToolStripMenuItemClick;
				}
				return topMenuPanel;
			}
		}

		private void AddToProgressBar(Int32 count) => DispatchAndCatch(() =>
		{
		});

		private void CurrentTestTreeViewNode_Click(Object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			// The clicked node's text chooses the action: the two named nodes open their own
			// views, and any other node is treated as a test selection.
			this.DispatchAndCatchWithContinue(
			e.Node.Text switch
			{
				"Finalization Tasks" => ShowFinalizationTasks,
				"Reports" => ShowReports,
				_ => () => { TestSelectedEventHandler(this, e); },
			});
		}

		private void ShowFinalizationTasks_Click(object sender, EventArgs e) => DispatchAndCatch(ShowFinalizationTasks);
		private void ShowReports_Click(object sender, EventArgs e) => DispatchAndCatch(ShowReports);

		// Repeat of SelectTestItem_Click: the fuller copy in PerfectItTaskPane.RunTest.cs is built; this one stays out.
#if PIT_REPEAT
		private async void SelectTestItem_Click(object sender, EventArgs e) => await TestSelectedEventHandler(sender, e);
#endif

		// Repeat of RunTest: the fuller copy in PerfectItTaskPane.RunTest.cs is built; this one stays out.
#if PIT_REPEAT
		private async Task<LanguageExt.Either<TorvoTor.DataTypes.Failure, LanguageExt.Unit>> RunTest(String testName)
		{
			return await Model.SelectTest(testName);
		}
#endif
		
		// Repeat of BigStartButton_Click: the fuller copy in PerfectItTaskPane.AsyncDispatch.cs is built; this one stays out.
#if PIT_REPEAT
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private async void BigStartButton_Click(object sender, EventArgs e) => await BigStartButtonClick();
#endif

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private async System.Threading.Tasks.Task BigStartButtonClick()
		{
			// The first check's result is one of three cases, and each leads to a different view:
			// a valid result opens the tasks, an error goes back to the start page, and a finish
			// opens the reports.
			TaskPaneUI.Pages.ResultPage ?resultsPage = await Model.RunFirstTest();
			switch (resultsPage)
			{
				case TaskPaneUI.Pages.ResultPage.Valid value:
					TaskListContainer.MainMatchListbox.Initialize(value.data.MainMatches.MatchDefinitions);
					Model.StartToTasks();
					// Extra matches are shown by default once the first check has results, when it has any
					// (with none the empty extra list would stand in front of the locations found).
					TaskListContainer.MainShowExtraMatchesCheckbox.Checked = TaskListContainer.ExtraMainMatchListbox.Items.Count > 0;
					Size = DefaultSize;
					// The check name is selected and focused, so keyboard users start on it.
					CurrentCheckInfo.labelCurrentCheck.Select();
					CurrentCheckInfo.labelCurrentCheck.Focus();

					// Can happen when language is changed in check
					if (!EditorFacade.IsEmptySelection(WordApp.Application.Selection))
					{
						await SelectNextErrorWithOptions(0, false, false, false);
					}
					break;
				case TaskPaneUI.Pages.ResultPage.Error value:
					// The start view is shown again with the error message, so the check can be
					// retried from there.
					Model.CurrentView = CurrentViews.Start;
					InitPanels(CurrentViews.Start);
					StartPage.ChangeErrorMessage(value.data);
					break;
				case TaskPaneUI.Pages.ResultPage.Finish value:
					InitPanels(CurrentViews.Reports);
					// Outstanding tasks are only listed when the finish did not come from
					// finalization checks.
					if (!value.data.IsFinalizationChecks)
					{
						TaskListContainer.Tasks = value.data.OutstandingTasks;
					}
					break;
			}
		}
	}
}
