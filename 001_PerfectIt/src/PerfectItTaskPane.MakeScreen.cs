/*
 * Rebuilds the task pane for a requested view. The view shown is Loading while the copied style
 * database is still importing; otherwise it is either derived from the current check or taken as
 * given. Panels, menu items, ribbon state and the Next/Back button handlers are reconfigured only
 * when the view actually changes, but the keyboard and changes-only modes, the layout and the
 * multi-document settings are reapplied on every call. While styles are loading, a continuation
 * fills the style list and re-enters MakeScreen with Start. A helper resolves whichever match
 * listbox is on top to its matching ranges, fix strings and list details; the remaining handlers
 * forward listbox and Fix All clicks.
 */
using TorvoTor.DataTypes;
using PerfectIt.Word.TaskPaneUI;
using System;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using IRange = TorvoTor.PerfectIt.Interop.Word.Range;


namespace PerfectIt
{
    using ADXWdTPS = AddinExpress.WD.ADXWordTaskPane;
    using LanguageExt;
    using PerfectIt.DataTypes;
    using PerfectIt.Models;

    using TracerAttributes;
    using UI;

    using Word.Configuration;
    using System.Windows.Forms;
    using PerfectIt.Shared.Helpers.Styles;
    using PerfectIt.UI.Containers;

    public partial class PerfectItTaskPane : ADXWdTPS, IDocNamedTaskPane
    {
        /// <summary>
        /// The default of Unknown, and also CheckResults, mean "work the view out from the previous
        /// view and the current check". Any other value is used directly, unless styles are still
        /// loading, in which case the request is ignored and Loading is shown.
        /// </summary>
        [Trace]
        public void MakeScreen(PerfectIt.DataTypes.CurrentViews view = PerfectIt.DataTypes.CurrentViews.Unknown)
        {
            try
            {
                // Layout is suspended for the whole rebuild and resumed in the finally block, so
                // an exception part-way through does not leave the pane with layout suspended.
                SuspendLayout();
                CheckDetailsHolder.HideDetailedExplanation();

                // The previous view is captured before currentView is reassigned. The comparison
                // below uses it, so asking again for the view already shown skips all panel setup
                // and only reapplies the modes and sizing at the end.
                var oldView = currentView;

                // The loading message is refreshed on every call, whichever view results, so the
                // loading screen text matches the current style upgrade status.
                LoadingScreen.Message = StyleUpgradeHelper.GetMessage(StyleUpgradeHelper.Status, "Importing Styles");

                var loading = module.LoadingStyles;
                var copiedStyles = SingletonServices.StyleDbCopied;
                // Loading is chosen only when the style database was copied and its load task has
                // not finished. ContinueWith with default options runs whether the task succeeds,
                // faults or is cancelled. The continuation then fills the style list and calls
                // MakeScreen(Start), so the pane always moves on from Loading.
                if (copiedStyles && !loading.IsCompleted)
                {
                    currentView = PerfectIt.DataTypes.CurrentViews.Loading;
                    loading.ContinueWith(t => DispatchAndCatch(() => 
                    {
                        FillListOfStyles(false);
                        MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                    }));
                }
                else
                {
                    // Example: view Unknown, oldView Tasks, current check AdditionalTasks gives
                    // Tasks. The same call with oldView Start gives Reports, and view Reports
                    // passes through unchanged.
                    currentView = view switch
                    {
                        PerfectIt.DataTypes.CurrentViews.Unknown or PerfectIt.DataTypes.CurrentViews.CheckResults =>
                            CurrentViewFromCheck(oldView, Model.CurrentCheck),
                        _ => view
                    };
                }

                if (oldView != currentView)
                {
                    // Panels are initialised for the new view before the per-view switch sets
                    // their contents and visibility.
                    InitPanels(currentView);

                    switch (currentView)
                    {
                        case PerfectIt.DataTypes.CurrentViews.Loading:
                            // While loading, ribbon buttons are switched off so nothing can start
                            // a check until the continuation switches to Start.
                            SwitchOffOnRibbonButtons(false);
                            EnableDisableRibbonWhileRunning(false);
                            LoadingScreen.Visible = true;
                            // This resumes layout with a layout pass so the loading screen appears
                            // now; the finally block resumes again without forcing another pass.
                            ResumeLayout();
                            break;

                        // Start control
                        case PerfectIt.DataTypes.CurrentViews.Start:

                            // Always required when entering Start CurrentViews
                            TaskListContainer.ExtraMainMatchListbox.Items.Clear();
                            // All four match listboxes and the progress bar are reset, so results
                            // from an earlier run are not shown on the start page.
                            TaskListContainer.ExtraReverseMatchListbox.Items.Clear();
                            TaskListContainer.MainMatchListbox.Items.Clear();
                            TaskListContainer.ReverseMatchListbox.Items.Clear();
                            TaskListContainer.TotalProgressBar.Value = 0;

                            // Error navigation
                            ErrorNavigation.Visible = false;
                            SwitchOffOnRibbonButtons(true);
                            EnableDisableRibbonWhileRunning(true);
                            TaskListContainer.MainShowExtraMatchesCheckbox.Visible = false;
                            TaskListContainer.ReverseShowExtraMatchesCheckbox.Visible = false;

                            // Header info
                            issueInfoViewModel = issueInfoViewModel
                                .With(DescriptionOfIssue: string.Empty);

                            // applicationName is substituted into the instruction text.
                            StartInstruction.DescriptionLabel.Text = string.Format("Press 'Start' to begin {0}'s tests", applicationName);

                            // Clear the button label and description
                            FixContainer.PreferredRadioButton.Text = "Option 1";
                            FixContainer.AlternativeRadioButton.Text = "Option 2";
                            FixContainer.DescriptionOfFix.Text = string.Empty;
                            FixContainer.labelBespokeDescription.Text = string.Empty;
                            FixContainer.Group.Text = "Choose preferred";
                            FixContainer.Group.Text = "Choose preferred";

                            // show start buttons
                            TopMenuPanel.startMenuItem.Text = "Start";
                            TaskListContainer.StartButton.Text = PerfectIt.Properties.StringResource.start;
                            TopMenuPanel.neverFindMenuItem.Text = string.Format("Never find…");
                            TopMenuPanel.alwaysPreferMenuItem.Text = string.Format("Always prefer…");
                            TopMenuPanel.alwaysPreferReverseMenuItem.Text = string.Format("Always prefer…");
                            // The Buy Now button is shown only when the licence is not registered;
                            // the same rule is applied to the navigation panel's button in the
                            // other views.
                            StartPage.buttonBuyNow.Visible = !LicenseModel.IsRegistered;

                            // Top menu items

                            TopMenuPanel.jumpToNextCheckMenuItem.Enabled = false;
                            // On the start page no check is active, so every menu item that acts
                            // on a check or a match is disabled.
                            TopMenuPanel.repeatCheckMenuItem.Enabled = false;
                            TopMenuPanel.selectMenuItem.Enabled = false;
                            TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
                            TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;
                            TopMenuPanel.neverFindMenuItem.Enabled = false;

                            // Issue info summary
                            CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                            // The ribbon label pairs with the view: Start and CheckResults use
                            // "Summary of Possible Errors", while Tasks and Reports use "Summary
                            // of Changes".
                            ChangeRibbonButton("Summary of Possible Errors");
                            break;
                        // finalization tasks panel
                        case PerfectIt.DataTypes.CurrentViews.Tasks:

                            TopMenuPanel.jumpToNextCheckMenuItem.Enabled = false;
                            TopMenuPanel.repeatCheckMenuItem.Enabled = false;
                            TopMenuPanel.selectMenuItem.Enabled = true;
                            TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
                            TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;
                            TopMenuPanel.neverFindMenuItem.Enabled = false;
                            // The additional-tasks list is emptied before it is made visible;
                            // Tasks and Reports share this listbox.
                            TaskListContainer.AdditionalTasksListbox.Items.Clear();
                            AdditionalTasksListboxVisible();
                            SwitchOffOnRibbonButtons(true);
                            EnableDisableRibbonWhileRunning(true);
                            TaskListContainer.MainShowExtraMatchesCheckbox.Visible = false;
                            TaskListContainer.ReverseShowExtraMatchesCheckbox.Visible = false;

                            // The bottom panel is hidden in Tasks and Reports and shown again only
                            // in CheckResults.
                            TaskListContainer.BottomPanel.Visible = false;

                            ErrorNavigation.Visible = true;

                            // Header info
                            issueInfoViewModel = issueInfoViewModel
                                .With(DescriptionOfIssue: "Select the task you want to run and click 'Go'.");

                            TopMenuPanel.startMenuItem.Text = "Restart";
                            StartInstruction.DescriptionLabel.Text = string.Format("{0} can run the finalization tasks below. Select a task and click 'Go'.", applicationName);
                            // The progress bar value is set from MinimizedHeight rather than reset
                            // to zero as on the start page.
                            TaskListContainer.TotalProgressBar.Value = MinimizedHeight;

                            ErrorNavigation.buttonNext.Text = "Next";
                            // Each handler that could be attached is removed before one is added.
                            // Removing a handler that is not attached does nothing, so switching
                            // views repeatedly never stacks handlers. Here Next opens the reports.
                            ErrorNavigation.buttonNext.Click -= NextButton_Click;
                            ErrorNavigation.buttonNext.Click -= buttonExit_Click;
                            ErrorNavigation.buttonNext.Click -= ShowReports_Click;
                            ErrorNavigation.buttonNext.Click += ShowReports_Click;

                            // Back is disabled in Tasks, and its handlers are left as they were in
                            // this case.
                            ErrorNavigation.buttonBack.Enabled = false;
                            ErrorNavigation.buttonBuyNow.Visible = !LicenseModel.IsRegistered;
                            CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                            ChangeRibbonButton("Summary of Changes");

                            BuildSelectCheckLists(TopMenuPanel.selectMenuItem, CurrentCheckInfo.PopupTreeView);
                            break;
                        // Finalization reports panel
                        case PerfectIt.DataTypes.CurrentViews.Reports:

                            TopMenuPanel.jumpToNextCheckMenuItem.Enabled = false;
                            TopMenuPanel.repeatCheckMenuItem.Enabled = false;
                            TopMenuPanel.selectMenuItem.Enabled = true;
                            TopMenuPanel.alwaysPreferMenuItem.Enabled = false;
                            TopMenuPanel.alwaysPreferReverseMenuItem.Enabled = false;
                            TopMenuPanel.neverFindMenuItem.Enabled = false;
                            TaskListContainer.AdditionalTasksListbox.Items.Clear();
                            AdditionalTasksListboxVisible();
                            SwitchOffOnRibbonButtons(true);
                            EnableDisableRibbonWhileRunning(true);
                            TaskListContainer.MainShowExtraMatchesCheckbox.Visible = false;
                            TaskListContainer.ReverseShowExtraMatchesCheckbox.Visible = false;

                            // Header info
                            issueInfoViewModel = issueInfoViewModel
                                .With(DescriptionOfIssue: "Select the report you want to view and click 'Run'.");

                            TaskListContainer.BottomPanel.Visible = false;

                            ErrorNavigation.Visible = true;

                            TopMenuPanel.startMenuItem.Text = "Restart";
                            StartInstruction.DescriptionLabel.Text = string.Format("{0} can run the reports below. Select a report and click 'Run'.", applicationName);
                            TaskListContainer.TotalProgressBar.Value = MinimizedHeight;

                            // In Reports, the Next button becomes Exit and is wired to the exit
                            // handler.
                            ErrorNavigation.buttonNext.Text = "Exit";
                            ErrorNavigation.buttonNext.Click -= NextButton_Click;
                            ErrorNavigation.buttonNext.Click -= buttonExit_Click;
                            ErrorNavigation.buttonNext.Click -= ShowReports_Click;
                            ErrorNavigation.buttonNext.Click += buttonExit_Click;

                            // Back returns from Reports to the finalization tasks, using the same
                            // remove-then-add pattern so only one handler is attached.
                            ErrorNavigation.buttonBack.Click -= BackButton_Click;
                            ErrorNavigation.buttonBack.Click -= ShowFinalizationTasks_Click;
                            ErrorNavigation.buttonBack.Click += ShowFinalizationTasks_Click;
                            ErrorNavigation.buttonBack.Enabled = true;
                            ErrorNavigation.buttonBuyNow.Visible = !LicenseModel.IsRegistered;
                            CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                            ChangeRibbonButton("Summary of Changes");

                            // The Select menu is rebuilt on entry to Tasks, Reports and
                            // CheckResults, the views in which that menu item is enabled.
                            BuildSelectCheckLists(TopMenuPanel.selectMenuItem, CurrentCheckInfo.PopupTreeView);

                            break;
                        // check results panel
                        case PerfectIt.DataTypes.CurrentViews.CheckResults:
                            MainMatchListboxVisible();
                            SwitchOffOnRibbonButtons(true);
                            // Ribbon buttons are switched on, but the ribbon is set to its running
                            // state while check results are shown, unlike in Start, Tasks and
                            // Reports.
                            EnableDisableRibbonWhileRunning(false);
                            TaskListContainer.MainShowExtraMatchesCheckbox.Visible = false;
                            TaskListContainer.ReverseShowExtraMatchesCheckbox.Visible = false;
                            TaskListContainer.BottomPanel.Visible = true;
                            // The reports button the summary run shows (RunAllTests) is the reports screen's.
                            TaskListContainer.IDOReportsButton.Visible = false;

                            // Top menu items
                            TopMenuPanel.startMenuItem.Text = "Restart";
                            // While a check is showing, the start button's text is changed to the
                            // skip-check text.
                            TaskListContainer.StartButton.Text = PerfectIt.Properties.StringResource.skip_check_button_text;
                            TopMenuPanel.jumpToNextCheckMenuItem.Enabled = true;
                            TopMenuPanel.repeatCheckMenuItem.Enabled = true;
                            TopMenuPanel.selectMenuItem.Enabled = true;

                            // Error navigation
                            ErrorNavigation.Visible = true;

                            ErrorNavigation.buttonNext.Text = "Next";
                            ErrorNavigation.buttonNext.Click -= NextButton_Click;
                            ErrorNavigation.buttonNext.Click -= buttonExit_Click;
                            ErrorNavigation.buttonNext.Click -= ShowReports_Click;
                            // Next steps through the matches, and Back (below) goes to the
                            // previous match, replacing any Tasks or Reports wiring.
                            ErrorNavigation.buttonNext.Click += NextButton_Click;

                            ErrorNavigation.buttonBack.Click -= BackButton_Click;
                            ErrorNavigation.buttonBack.Click -= ShowFinalizationTasks_Click;
                            ErrorNavigation.buttonBack.Click += BackButton_Click;
                            ErrorNavigation.buttonBuyNow.Visible = !LicenseModel.IsRegistered;
                            ChangeRibbonButton("Summary of Possible Errors");

                            BuildSelectCheckLists(TopMenuPanel.selectMenuItem, CurrentCheckInfo.PopupTreeView);
                            break;
                    }
                }

                // These run after the switch on every call, so mode toggles apply even when the
                // view did not change.
                KeyboardOnOff(blnKeyBoardMode);
                ChangesOnOff(blnChangesOnly);
                // The container may not exist yet. The resize handler is called directly with null
                // event arguments to recompute the layout before the size is updated.
                if (verticalContainer != null)
                {
                    verticalContainer_LayoutResize(verticalContainer.LayoutPanel, null);
                    verticalContainer.UpdateSize();
                }
                // Multi-document settings are reloaded only when the MultiDoc setting is on.
                if (PerfectIt.Properties.Settings.Default.MultiDoc)
                    MultiDocController.LoadSettings();
            }
            finally
            {
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// The conditions are tested in order: an Unknown previous view always gives Loading,
        /// whatever the check. An empty check gives Start. AdditionalTasks keeps Tasks only if that
        /// is already the previous view, otherwise it gives Reports. Every other check gives
        /// CheckResults. The parameter shadows the currentView field and receives the view held
        /// before the update.
        /// </summary>
        private PerfectIt.DataTypes.CurrentViews CurrentViewFromCheck(PerfectIt.DataTypes.CurrentViews currentView, CheckType currentCheck)
        {
            if (currentView == PerfectIt.DataTypes.CurrentViews.Unknown)
            {
                return PerfectIt.DataTypes.CurrentViews.Loading;
            }
            else if (currentCheck == CheckType.Empty)
            {
                return PerfectIt.DataTypes.CurrentViews.Start;
            }
            else if (currentCheck == CheckTypes.AdditionalTasks)
            {
                return currentView == PerfectIt.DataTypes.CurrentViews.Tasks
                    ? PerfectIt.DataTypes.CurrentViews.Tasks
                    : PerfectIt.DataTypes.CurrentViews.Reports;
            }

            return PerfectIt.DataTypes.CurrentViews.CheckResults;
        }

        /// <summary>
        /// Returns the first listbox, in the order tested, that TaskListContainer reports as on
        /// top, together with its match ranges, fix strings, range texts and list details. If none
        /// is on top, the extra reverse listbox and its data are returned.
        /// </summary>
        private (ListBox, IRange[,], string[,], string[,], MyListBoxProperties) NameOfTopListbox()
        {
            // The 1×1 arrays and a new details object are fallbacks, so none of the returned
            // elements is null when the model or fix data lacks an array. Fix data is read with ?.
            // so a missing fix data object also falls back; the check data model is dereferenced
            // directly.
            var rangearr = new IRange[1, 1];
            var stringarr = new string[1, 1];
            var stringarr2 = new string[1, 1];
            var oDetails = new MyListBoxProperties();

            if (TaskListContainer.IsItTopListbox(TaskListContainer.MainMatchListbox))
            {
                rangearr = Model.GetCurrentCheckDataModel().arrMainMatches ?? rangearr;
                stringarr = Model.GetCurrentFixData()?.arrMainFixArray ?? stringarr;
                stringarr2 = Model.GetCurrentFixData()?.arrMainTextFromRanges ?? stringarr2;
                oDetails = oMainListDetails ?? oDetails;
                return (TaskListContainer.MainMatchListbox, rangearr, stringarr, stringarr2, oDetails);
            }
            if (TaskListContainer.IsItTopListbox(TaskListContainer.ReverseMatchListbox))
            {
                rangearr = Model.GetCurrentCheckDataModel().arrReverseRanges ?? rangearr;
                stringarr = Model.GetCurrentFixData()?.arrReverseFixArray ?? stringarr;
                stringarr2 = Model.GetCurrentFixData()?.arrReverseTextFromRanges ?? stringarr2;
                oDetails = oReverseListDetails ?? oDetails;
                return (TaskListContainer.ReverseMatchListbox, rangearr, stringarr, stringarr2, oDetails);
            }
            if (TaskListContainer.IsItTopListbox(TaskListContainer.ExtraMainMatchListbox))
            {
                rangearr = Model.GetCurrentCheckDataModel().arrExtraMainMatches ?? rangearr;
                stringarr = Model.GetCurrentFixData()?.arrExtraMainFixArray ?? stringarr;
                stringarr2 = Model.GetCurrentFixData()?.arrExtraMainTextFromRanges ?? stringarr2;
                oDetails = oExtraMainListDetails ?? oDetails;
                return (TaskListContainer.ExtraMainMatchListbox, rangearr, stringarr, stringarr2, oDetails);
            }
            if (TaskListContainer.IsItTopListbox(TaskListContainer.ExtraReverseMatchListbox))
            {
                rangearr = Model.GetCurrentCheckDataModel().arrExtraReverseRanges ?? rangearr;
                stringarr = Model.GetCurrentFixData()?.arrExtraReverseFixArray ?? stringarr;
                stringarr2 = Model.GetCurrentFixData()?.arrExtraReverseTextFromRanges ?? stringarr2;
                oDetails = oExtraReverseListDetails ?? oDetails;
                return (TaskListContainer.ExtraReverseMatchListbox, rangearr, stringarr, stringarr2, oDetails);
            }
            if (TaskListContainer.IsItTopListbox(TaskListContainer.AdditionalTasksListbox))
            {
                // The additional-tasks listbox has no arrays of its own and is paired with the
                // extra main matches, fix strings and details.
                rangearr = Model.GetCurrentCheckDataModel().arrExtraMainMatches ?? rangearr;
                stringarr = Model.GetCurrentFixData()?.arrExtraMainFixArray ?? stringarr;
                stringarr2 = Model.GetCurrentFixData()?.arrExtraMainTextFromRanges ?? stringarr2;
                oDetails = oExtraMainListDetails ?? oDetails;
                return (TaskListContainer.AdditionalTasksListbox, rangearr, stringarr, stringarr2, oDetails);
            }
            rangearr = Model.GetCurrentCheckDataModel().arrExtraReverseRanges ?? rangearr;
            stringarr = Model.GetCurrentFixData()?.arrExtraReverseFixArray ?? stringarr;
            stringarr2 = Model.GetCurrentFixData()?.arrExtraReverseTextFromRanges ?? stringarr2;
            oDetails = oExtraReverseListDetails ?? oDetails;
            return (TaskListContainer.ExtraReverseMatchListbox, rangearr, stringarr, stringarr2, oDetails);
        }

        /// <summary>
        /// MoveMatch is awaited through DispatchAndCatchWithContinue with an empty continuation, so
        /// nothing extra runs after the move.
        /// </summary>
        [Trace]
        private void Listbox_ButtonClick(object sender, ListBoxButtonEventArgs e)
        {
            DispatchAndCatchWithContinue(
                    async () =>
                    {
                        await MoveMatch(sender, e);
                    },
                    () => { });
        }

        /// <summary>
        /// Fix All link clicks are forwarded unchanged to FixAll.
        /// </summary>
        private void FixAllButton_Click(object sender, LinkLabelLinkClickedEventArgs e) => FixAll(sender, e);
    }
}
