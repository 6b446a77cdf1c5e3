/*
 * Switches the Word task pane between its loading, start, tasks, reports and check-detail screens,
 * picks the data behind whichever match list box is in front, routes clicks on fix items, and sets
 * sub- or superscript formatting on digits in Word ranges. MakeScreen works out the target view
 * with ResolveView from the previous view and Model.CurrentCheck. It rewires controls only when
 * the view changes, then on every call reapplies keyboard mode, the changes-only flag through
 * UpdateChangesOnly, and layout. The list-box lookup and both formatting helpers read the shared
 * Model, and the formatting helpers take the preference row from Model.PointInFunctionOnScreen.
 */
using System;
using System.Windows.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Models;
using PerfectIt.Styles;
using static PerfectIt.Configuration.SingletonServices;
using Range = Microsoft.Office.Interop.Word.Range;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
{

#region Event Processing

#region Control event handlers


/// <summary>
/// The changes-only mode is turned on only when the caller asks for it and
/// FeaturesService.IsInnodata() also returns true; in every other case it is turned off. The
/// indicators pane check box is set to the same value so the two never disagree. MakeScreen calls
/// this with the current flag each time, which turns the flag off if the feature check no longer
/// passes.
/// </summary>
internal void UpdateChangesOnly(bool blnTrueIfChangesOnly)
{
    if (blnTrueIfChangesOnly && FeaturesService.IsInnodata())
    {
        blnChangesOnly = true;
        GetIndicatorsPane().SetChangesCheck(true);
    }
    else
    {
        blnChangesOnly = false;
        GetIndicatorsPane().SetChangesCheck(false);
    }
}

/// <summary>
/// Layout is suspended for the whole rebuild so the many control changes below don't each trigger a
/// relayout; the finally block resumes it even if a step throws.
/// </summary>
public void MakeScreen(CurrentViews view = CurrentViews.Unknown)
{
    SuspendLayout();
    try
    {
        // The view in force before this call is kept so the screen is rebuilt only when the view
        // actually changes.
        CurrentViews previousView = currentView;

        // The loading message is refreshed on every call, whichever view is chosen, so it follows
        // the current style upgrade status.
        GetLoadingPane().Message = StyleUpgradeHelper.GetMessage(StyleUpgradeHelper.Status, ResourceStrings.GetString(384308154));

        //This is used to determine whether or not we can continue loading the task pane
        if (StyleDbCopied && !addinModule.LoadingStyles.IsCompleted)
        {
            // While copied styles are still loading, the pane stays on the loading screen. The
            // continuation registered on the LoadingStyles task runs ShowStartScreenSafely once
            // loading finishes, whatever the task's outcome, so the caller's requested view is not
            // applied now.
            currentView = CurrentViews.Loading;
            addinModule.LoadingStyles.ContinueWith<Either<Failure, Unit>>(ShowStartScreenSafely);
        }
        else
        {
            // A request for Unknown or TestInfo is treated as "work it out": ResolveView picks the
            // view from the previous view and the current check. Any other requested view is used
            // as given.
            currentView = view == CurrentViews.Unknown || view == CurrentViews.TestInfo
                ? ResolveView(previousView, Model.CurrentCheck)
                : view;
        }

        // When the view is unchanged, all the control rewiring below is skipped and only the
        // keyboard mode, changes-only flag and layout refresh at the end run.
        if (previousView != currentView)
        {
            ApplyView(currentView);

            if (verticalContainer != null)
            {
                Size controlSize = verticalContainer.ContentLayout.MinimumSize;
                // pendingCount is the content layout's minimum height plus a DPI-scaled 48; for
                // example a 300-pixel minimum height gives 300 plus whatever GetDPISize returns
                // for 48.
                pendingCount = controlSize.Height + Utils.GetDPISize(48);
            }

            switch (currentView)
            {
                // The loading screen disables both button groups and shows the loading pane. It
                // resumes layout right away so that pane can be drawn; the finally block resumes
                // again without forcing a layout.
                case CurrentViews.Loading:
                    SetSecondaryGroupEnabled(false);
                    SetPrimaryButtonEnabled(false);
                    GetLoadingPane().Visible = true;
                    ResumeLayout();
                    break;
                case CurrentViews.Start:
                    // Going back to the start screen empties all four match lists and resets
                    // progress so no matches from an earlier check remain visible.
                    GetTaskListPane().JoinPaneListBox.Items.Clear();
                    GetTaskListPane().AdditionalTasksListBox.Items.Clear();
                    GetTaskListPane().FixThisListBox.Items.Clear();
                    GetTaskListPane().NoFixListBox.Items.Clear();
                    GetTaskListPane().AdditionalTasksProgress.Value = 0;
                    GetErrorNavigationPane().Visible = false;
                    SetSecondaryGroupEnabled(true);
                    SetPrimaryButtonEnabled(true);
                    GetTaskListPane().TasksPanel.Visible = false;
                    GetTaskListPane().ReportsPanel.Visible = false;
                    GetCurrentCheckInfoPane().SetContentFile(null);
                    GetStartInstructionsPane().AppNameAndProduct.Text = @"About " + documentName + @" for Word";
                    GetFixPane().AllMatchesLabel.Text = ResourceStrings.GetString(384318166);
                    GetFixPane().ReviewMatchesLabel.Text = ResourceStrings.GetString(384317991);
                    GetFixPane().FixThisMatches.Text = string.Empty;
                    GetFixPane().NoFixMatches.Text = string.Empty;
                    GetFixPane().SummaryLabel.Text = ResourceStrings.GetString(384318008);
                    GetTopMenu().TitleMenuItem.Text = ResourceStrings.GetString(384336824);
                    GetTopMenu().BackMenuItem.Text = ResourceStrings.GetString(384312967);
                    GetTopMenu().TasksMenuItem.Text = ResourceStrings.GetString(384313055);
                    GetTopMenu().ReportsMenuItem.Text = ResourceStrings.GetString(384313055);
                    // The OK button is shown unless the secondary buttons are configured to be
                    // hidden; the tasks and reports screens treat btnTasks the same way.
                    GetStartButtonsPane().btnOk.Visible = !hideSecondaryButtons;
                    // On the start screen all navigation menu items are disabled because no check
                    // is selected yet.
                    GetTopMenu().FixMenuItem.Enabled = false;
                    GetTopMenu().SkipMenuItem.Enabled = false;
                    GetTopMenu().MainMenuItem.Enabled = false;
                    GetTopMenu().TasksMenuItem.Enabled = false;
                    GetTopMenu().ReportsMenuItem.Enabled = false;
                    GetTopMenu().BackMenuItem.Enabled = false;
                    SetMatchButtonCaption(ResourceStrings.GetString(384345051));
                    break;
                case CurrentViews.Tasks:
                    GetTopMenu().TasksMenuItem.Enabled = false;
                    GetTopMenu().ReportsMenuItem.Enabled = false;
                    GetTopMenu().BackMenuItem.Enabled = false;
                    GetTaskListPane().JoinPaneListBoxTasks.Items.Clear();
                    AdditionalTasksListboxVisible();
                    SetSecondaryGroupEnabled(true);
                    SetPrimaryButtonEnabled(true);
                    GetTaskListPane().TasksPanel.Visible = false;
                    GetTaskListPane().ReportsPanel.Visible = false;
                    GetTaskListPane().MatchesPanel.Visible = false;
                    GetCurrentCheckInfoPane().SetContentFile("AdditionalTasksPreview");
                    GetTopMenu().TitleMenuItem.Text = ResourceStrings.GetString(384308000);
                    GetStartInstructionsPane().AppNameAndProduct.Text = documentName + ResourceStrings.GetString(384308018);
                    // On the tasks screen the progress bar is set to full.
                    GetTaskListPane().AdditionalTasksProgress.Value = 100;
                    GetTopMenu().FixMenuItem.Enabled = false;
                    GetTopMenu().SkipMenuItem.Enabled = false;
                    GetTopMenu().MainMenuItem.Enabled = true;
                    GetErrorNavigationPane().Visible = true;
                    GetErrorNavigationPane().btnAdditionalTasks.Text = ResourceStrings.GetString(384308041);
                    // All three possible handlers are removed before one is added. Removing a
                    // delegate that is not attached is a no-op for .NET events, so the button ends
                    // up with exactly one handler whichever view was shown before. Without this,
                    // repeated view switches would stack handlers and one click would run several
                    // actions.
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSelectionChangedAsync;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnHidePaneClicked;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSecondaryClicked;
                    GetErrorNavigationPane().btnAdditionalTasks.Click += OnSecondaryClicked;
                    // On the tasks screen the reports button is disabled, so its click handlers
                    // are not rewired here.
                    GetErrorNavigationPane().btnReports.Enabled = false;
                    GetErrorNavigationPane().btnTasks.Visible = !hideSecondaryButtons;
                    SetMatchButtonCaption(ResourceStrings.GetString(384308062));
                    BuildMainMenu(GetTopMenu().MainMenuItem, GetCurrentCheckInfoPane().GetTreeView());
                    break;
                case CurrentViews.Reports:
                    GetTopMenu().TasksMenuItem.Enabled = false;
                    GetTopMenu().ReportsMenuItem.Enabled = false;
                    GetTopMenu().BackMenuItem.Enabled = false;
                    GetTaskListPane().JoinPaneListBoxTasks.Items.Clear();
                    AdditionalTasksListboxVisible();
                    SetSecondaryGroupEnabled(true);
                    SetPrimaryButtonEnabled(true);
                    GetTaskListPane().TasksPanel.Visible = false;
                    GetTaskListPane().ReportsPanel.Visible = false;
                    GetTaskListPane().MatchesPanel.Visible = false;
                    // The reports screen shares most of its setup with the tasks screen. It
                    // differs in its help content, in btnAdditionalTasks hiding the pane, and in
                    // btnReports being enabled and wired to OnTasksClicked.
                    GetCurrentCheckInfoPane().SetContentFile(ResourceStrings.GetString(384307901));
                    GetTopMenu().TitleMenuItem.Text = ResourceStrings.GetString(384308000);
                    GetStartInstructionsPane().AppNameAndProduct.Text = documentName + ResourceStrings.GetString(384307939);
                    GetTaskListPane().AdditionalTasksProgress.Value = 100;
                    GetTopMenu().FixMenuItem.Enabled = false;
                    GetTopMenu().SkipMenuItem.Enabled = false;
                    GetTopMenu().MainMenuItem.Enabled = true;
                    GetErrorNavigationPane().Visible = true;
                    GetErrorNavigationPane().btnAdditionalTasks.Text = ResourceStrings.GetString(384340610);
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSelectionChangedAsync;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnHidePaneClicked;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSecondaryClicked;
                    GetErrorNavigationPane().btnAdditionalTasks.Click += OnHidePaneClicked;
                    // The same remove-all-then-add pattern is used for btnReports, which has two
                    // possible handlers across views.
                    GetErrorNavigationPane().btnReports.Click -= OnDocumentCloseAsync;
                    GetErrorNavigationPane().btnReports.Click -= OnTasksClicked;
                    GetErrorNavigationPane().btnReports.Click += OnTasksClicked;
                    GetErrorNavigationPane().btnReports.Enabled = true;
                    GetErrorNavigationPane().btnTasks.Visible = !hideSecondaryButtons;
                    SetMatchButtonCaption(ResourceStrings.GetString(384308062));
                    BuildMainMenu(GetTopMenu().MainMenuItem, GetCurrentCheckInfoPane().GetTreeView());
                    break;
                case CurrentViews.TestInfo:
                    // The check-detail screen shows the main match list and enables Fix and Skip,
                    // but disables the primary button group.
                    MainMatchListboxVisible();
                    SetSecondaryGroupEnabled(true);
                    SetPrimaryButtonEnabled(false);
                    GetTaskListPane().TasksPanel.Visible = false;
                    GetTaskListPane().ReportsPanel.Visible = false;
                    GetTaskListPane().MatchesPanel.Visible = true;
                    GetTopMenu().TitleMenuItem.Text = ResourceStrings.GetString(384308000);
                    GetTopMenu().FixMenuItem.Enabled = true;
                    GetTopMenu().SkipMenuItem.Enabled = true;
                    GetTopMenu().MainMenuItem.Enabled = true;
                    GetErrorNavigationPane().Visible = true;
                    GetErrorNavigationPane().btnAdditionalTasks.Text = ResourceStrings.GetString(384308041);
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSelectionChangedAsync;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnHidePaneClicked;
                    GetErrorNavigationPane().btnAdditionalTasks.Click -= OnSecondaryClicked;
                    // Here the additional-tasks button drives selection changes, and btnReports is
                    // wired to OnDocumentCloseAsync rather than OnTasksClicked.
                    GetErrorNavigationPane().btnAdditionalTasks.Click += OnSelectionChangedAsync;
                    GetErrorNavigationPane().btnReports.Click -= OnDocumentCloseAsync;
                    GetErrorNavigationPane().btnReports.Click -= OnTasksClicked;
                    GetErrorNavigationPane().btnReports.Click += OnDocumentCloseAsync;
                    GetErrorNavigationPane().btnReports.Enabled = true;
                    GetErrorNavigationPane().btnTasks.Visible = !hideSecondaryButtons;
                    SetMatchButtonCaption(ResourceStrings.GetString(384345051));
                    BuildMainMenu(GetTopMenu().MainMenuItem, GetCurrentCheckInfoPane().GetTreeView());
                    break;
            }
        }

        // These run on every call, even when the view did not change, so keyboard mode and the
        // changes-only flag stay applied after any refresh.
        SetKeyboardMode(blnKeyBoardMode);
        UpdateChangesOnly(blnChangesOnly);

        if (verticalContainer != null)
        {
            // The layout handler is called directly with a null event argument to force a
            // recalculation before the container updates.
            OnVerticalContainerLayout(verticalContainer.ContentLayout, null);
            verticalContainer.UpdateLayout();
        }
    }
    finally
    {
        ResumeLayout(false);
    }
}

/// <summary>
/// The first matching rule wins. A previous view of Unknown always gives Loading, whatever the
/// check. An empty check gives Start. An additional-tasks check keeps Tasks if that was the
/// previous view and otherwise goes to Reports. Any other check gives TestInfo. For example,
/// previous Start plus an additional-tasks check gives Reports.
/// </summary>
private CurrentViews ResolveView(CurrentViews cv, CheckType ct)
{
    if (cv == CurrentViews.Unknown)
        return CurrentViews.Loading;
    if (ct == CheckType.Empty)
        return CurrentViews.Start;
    if (ct == CheckTypes.AdditionalTasks)
        return cv == CurrentViews.Tasks ? CurrentViews.Tasks : CurrentViews.Reports;
    return CurrentViews.TestInfo;
}

private void HandleEvent(object sender, EventArgs e)
{
}

/// <summary>
/// Returns the list box that is in front along with its match ranges, fix strings, range texts and
/// display properties, which callers unpack as one tuple. Each array starts as a 1x1 placeholder
/// and the properties as a new instance, so when the model has no data the caller still gets
/// non-null values. The fix data is read with a null-conditional, so a missing fix-data object also
/// falls back to the placeholders, while the check data model is dereferenced directly.
/// </summary>
private ValueTuple<ListBox, Range[,], string[,], string[,], MyListBoxProperties> GetActiveListBoxData()
{
    Range[,] arrRanges;

    string[,] ThisFixArray, ThisTextRanges;
    MyListBoxProperties ThisProperties;

    arrRanges = new Range[1, 1];
    ThisFixArray = new string[1, 1];
    ThisTextRanges = new string[1, 1];
    ThisProperties = new MyListBoxProperties();

    // The list boxes are tested in a fixed order, and the first one IsItTopListbox reports as in
    // front decides which data set is returned.
    if (GetTaskListPane().IsItTopListbox(GetTaskListPane().FixThisListBox))
    {
        arrRanges = Model.GetCurrentCheckDataModel().arrMainMatches ?? arrRanges;

        ThisFixArray = Model.GetCurrentFixData()?.arrMainFixArray ?? ThisFixArray;
        ThisTextRanges = Model.GetCurrentFixData()?.arrMainTextFromRanges ?? ThisTextRanges;

        ThisProperties = mainListBoxProperties ?? ThisProperties;

        var returnResult1 = ((ListBox)GetTaskListPane().FixThisListBox, arrRanges, ThisFixArray, ThisTextRanges, ThisProperties); return returnResult1;
    }

    if (GetTaskListPane().IsItTopListbox(GetTaskListPane().NoFixListBox))
    {
        arrRanges = Model.GetCurrentCheckDataModel().arrReverseRanges ?? arrRanges;

        ThisFixArray = Model.GetCurrentFixData()?.arrReverseFixArray ?? ThisFixArray;
        ThisTextRanges = Model.GetCurrentFixData()?.arrReverseTextFromRanges ?? ThisTextRanges;
        ThisProperties = reverseListBoxProperties ?? ThisProperties;

        var returnResult1 = ((ListBox)GetTaskListPane().NoFixListBox, arrRanges, ThisFixArray, ThisTextRanges, ThisProperties); return returnResult1;
    }

    // Both join-pane list boxes share the extra-main match data and properties; only the returned
    // list box differs.
    if (GetTaskListPane().IsItTopListbox(GetTaskListPane().JoinPaneListBox))
    {
        arrRanges = Model.GetCurrentCheckDataModel().arrExtraMainMatches ?? arrRanges;
            
        ThisFixArray = Model.GetCurrentFixData()?.arrExtraMainFixArray ?? ThisFixArray;
        ThisTextRanges = Model.GetCurrentFixData()?.arrExtraMainTextFromRanges ?? ThisTextRanges;
        ThisProperties = extraMainListBoxProperties ?? ThisProperties;

        var returnResult1 = ((ListBox)GetTaskListPane().JoinPaneListBox, arrRanges, ThisFixArray, ThisTextRanges, ThisProperties); return returnResult1;
    }

    if (GetTaskListPane().IsItTopListbox(GetTaskListPane().JoinPaneListBoxTasks))
    {
        arrRanges = Model.GetCurrentCheckDataModel().arrExtraMainMatches ?? arrRanges;

        ThisFixArray = Model.GetCurrentFixData()?.arrExtraMainFixArray ?? ThisFixArray;
        ThisTextRanges = Model.GetCurrentFixData()?.arrExtraMainTextFromRanges ?? ThisTextRanges;
        ThisProperties = extraMainListBoxProperties ?? ThisProperties;

        var returnResult1 = ((ListBox)GetTaskListPane().JoinPaneListBoxTasks, arrRanges, ThisFixArray, ThisTextRanges, ThisProperties); return returnResult1;
    }

    //otherwise use tasks
    arrRanges = Model.GetCurrentCheckDataModel().arrExtraReverseRanges ?? arrRanges;

    ThisFixArray = Model.GetCurrentFixData()?.arrExtraReverseFixArray ?? ThisFixArray;
    ThisTextRanges = Model.GetCurrentFixData()?.arrExtraReverseTextFromRanges ?? ThisTextRanges;
    ThisProperties = extraReverseListBoxProperties ?? ThisProperties;

    var returnResult2 = ((ListBox)GetTaskListPane().AdditionalTasksListBox, arrRanges, ThisFixArray, ThisTextRanges, ThisProperties); return returnResult2;
}

/// <summary>
/// The item's own OnClick handler, if it has one, takes priority over the default handling.
/// Otherwise, for an item with an undefined error type, amber means apply the fix and green means
/// undo it. Every other combination only shows a message box. Any exception is passed to
/// ReportException instead of escaping the event handler.
/// </summary>
private void HandleFixClick(object sender, ItemSelectedEventArgs e)
{
    try
    {
        if (e.GetItem().OnClick != null)
        {
            e.GetItem().OnClick.Invoke(sender, e);
        }
        else if (e.GetItem().ErrorType == ResultsErrorType.Undefined && e.GetItem().Light == TrafficLight.Amber)
        {
            ApplyFixAction(FixButtonAction.Fix, e);
        }
        else if (e.GetItem().ErrorType == ResultsErrorType.Undefined && e.GetItem().Light == TrafficLight.Green)
        {
            ApplyFixAction(FixButtonAction.Undo, e);
        }
        else
        {
            DialogHelper.ShowBox(this, ResourceStrings.GetString(384310782), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }
    }
    catch (Exception exception1)
    {
        ReportException(exception1, sender, true);
    }
}

/// <summary>
/// Word Font.Subscript and Font.Superscript use -1 for on and 0 for off. Characters are read
/// through Word's 1-based Characters collection from the last character back to the first. The loop
/// does not stop at the first non-digit, so every qualifying character in the range gets the same
/// treatment. The range is passed by ref but its bounds are not changed here.
/// </summary>
private void ApplySubscriptPreference(ref Range myRange, bool info)
{
    //This method will look for a superscript/ subscript number at the end of a range, and if it's superscript, and required rule is subscript, it would sub it
    int whereWeAt;

    string strCharacter;
    whereWeAt = myRange.Characters.Count;
    for (; whereWeAt > 0; whereWeAt--)
    {
        strCharacter = myRange.Characters[whereWeAt].Text;
        if (!string.IsNullOrEmpty(strCharacter))
        {
            if (strCharacter.IsNumeric() || ResourceStrings.GetString(384310435).IndexOf(strCharacter) > -1)    //superscript numbers will return false for IsNumeric() so i had to make the string
            {
                // The preference is read again for every qualifying character from column 3 of the
                // current results row, picked by PointInFunctionOnScreen, and cast to
                // SuperscriptPreferenceTypes. If the value matches none of the four cases, the
                // character is left unchanged.
                var p = (int)Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3];
                if ((SuperscriptPreferenceTypes)p == SuperscriptPreferenceTypes.Subscript)  //subscript
                {
                    // With info false, the preferred style is applied; with info true, it is
                    // removed. Each continue skips the remaining preference tests for this
                    // character.
                    if (info == false)  // info is true if you are formatting the trailing number
                    {
                        if (myRange.Characters[whereWeAt].Font.Subscript != -1)
                            myRange.Characters[whereWeAt].Font.Subscript = -1;

                        continue;
                    }
                    else    // i.e. trailing
                    {
                        if (myRange.Characters[whereWeAt].Font.Subscript == -1)
                            myRange.Characters[whereWeAt].Font.Subscript = 0;

                        continue;
                    }

                }

                if ((SuperscriptPreferenceTypes)p == SuperscriptPreferenceTypes.Superscript)  //superscript
                {
                    if (info == false)
                    {
                        if (myRange.Characters[whereWeAt].Font.Superscript != -1)
                            myRange.Characters[whereWeAt].Font.Superscript = -1;

                        continue;
                    }
                    else
                    {
                        if (myRange.Characters[whereWeAt].Font.Superscript == -1)
                            myRange.Characters[whereWeAt].Font.Superscript = 0;

                        continue;
                    }

                }

                if ((SuperscriptPreferenceTypes)p == SuperscriptPreferenceTypes.NoSuperOrSubscript)  //undefined
                {
                    if (info == false)
                    {
                        // With no preference and info false, a subscript digit is cleared first;
                        // superscript is cleared only when the digit was not subscript.
                        if (myRange.Characters[whereWeAt].Font.Subscript == -1)
                            myRange.Characters[whereWeAt].Font.Subscript = 0;
                        else if (myRange.Characters[whereWeAt].Font.Superscript == -1)
                            myRange.Characters[whereWeAt].Font.Superscript = 0;

                        continue;
                    }
                    else
                    {
                        // Lowercase text (such as "m2" or a number alone) gets superscript
                        // back; other text (such as "CO2") gets subscript.
                        if (myRange.Text.ToLower() == myRange.Text)
                        {
                            if (myRange.Characters[whereWeAt].Font.Superscript != -1)
                                myRange.Characters[whereWeAt].Font.Superscript = -1;

                            continue;
                        }

                        if (myRange.Characters[whereWeAt].Font.Subscript != -1)
                                myRange.Characters[whereWeAt].Font.Subscript = -1;

                        continue;
                    }
                }

                if ((SuperscriptPreferenceTypes)p == SuperscriptPreferenceTypes.Consistency)  //Just make sure the whole thing is consistent, not arbitrary
                {
                    if (info == false)
                    {
                        // Under Consistency both sides of the lowercase test set subscript on when
                        // info is false, and both clear it when info is true, so the casing of the
                        // range does not change the outcome.
                        if (myRange.Text.ToLower() == myRange.Text)
                        {
                            if (myRange.Characters[whereWeAt].Font.Subscript != -1)
                                myRange.Characters[whereWeAt].Font.Subscript = -1;

                            continue;
                        }

                        if (myRange.Characters[whereWeAt].Font.Subscript != -1)
                                myRange.Characters[whereWeAt].Font.Subscript = -1;

                        continue;
                    }
                    else
                    {
                        if (myRange.Text.ToLower() == myRange.Text)
                        {
                            if (myRange.Characters[whereWeAt].Font.Subscript == -1)
                                myRange.Characters[whereWeAt].Font.Subscript = 0;

                            continue;
                        }
                        if (myRange.Characters[whereWeAt].Font.Subscript == -1)
                                myRange.Characters[whereWeAt].Font.Subscript = 0;

                        continue;
                    }
                }
            }
        }
    }
}

/// <summary>
/// Widens the range to its last two characters, sets or clears superscript on them from the numeric
/// preference in column 3 of the current results row, then restores the original start. The range
/// must hold at least one character, because its first character is read to decide whether it
/// starts with a letter.
/// </summary>
private void ApplySuperscriptPreference(ref Range myRange, bool info)
{
    int newStart = myRange.Start;
    // tryLetter is true when the range does not begin with a digit. It only matters for info true
    // with preference 3, where superscript is applied only when the range begins with a digit.
    string oneString = myRange.Text.Substring(0, 1);
    bool tryLetter = !oneString.IsNumeric();
    // Start is moved back from End two characters at a time until the range text has at least two
    // characters. Stepping further is needed because some positions in Word can hold more than one
    // character, and the loop is capped at 99 steps. For a plain range ending "x2", the first pass
    // already gives "x2" and the loop stops.
    for (int c = 2; c < 100; c++)
    {
        myRange.Start = myRange.End - c;
        if (myRange.Text.Length >= 2)
            break;   // i.e. at least two characters in the range
    }
    
    if (info == false)
    {
        // Unlike ApplySubscriptPreference, the preference is compared here as the raw values 2 and
        // 3; any other value leaves the formatting unchanged.
        if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 2)
            myRange.Font.Superscript = -1;
        else if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 3)
            myRange.Font.Superscript = 0;

    }
    else    //trailing superscript
    {
        if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 2)
            myRange.Font.Superscript = 0;
        else if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 3] == 3)
        {
            if (!tryLetter)
                myRange.Font.Superscript = -1;
        }
    }

    // Restoring Start puts the caller's range back to its original bounds, since the ref argument
    // was widened above.
    myRange.Start = newStart;
}

#endregion

#endregion
    }
    }
