/*
 * Shows the results of the current check in the Word task pane, one finding row at a time.
 * DisplayResults moves Model.PointInFunctionOnScreen to the next row of the current check's result
 * tables. It rebuilds the preview text in the main, extra, reverse and extra-reverse list details
 * and refills the matching listboxes with amber or green traffic-light icons. It then lays out the
 * fix controls from the check's visible-element flags, preselects an item, and updates the
 * progress bar and learning balloons. When there is no row left to show, it calls SetNextCheck and
 * SkipButton, and it marks a check with no findings as passed.
 */
using AddinExpress.MSO;
using static TorvoTor.Controls.Balloons;
using AddinExpress.WD;
using TorvoTor.DataTypes;
using TorvoTor.Licensing;
using TorvoTor.Logging;
using TorvoTor.Logging.NLog.Tracer;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.Checks.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Configuration;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Serialization;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Gather;
using TorvoTor.PerfectIt.Interop;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Pack.FormattingChecks;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.Styles.Database.PerfectIt5;
using TorvoTor.PerfectIt.Styles.Serialization.Csv;
using TorvoTor.PerfectIt.Styles.Serialization.Xml;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using TorvoTor.PerfectIt.UI.Winforms;
using TorvoTor.PerfectIt.UI.Winforms.ViewModels;
using TorvoTor.Utilities;
using LanguageExt;
using Newtonsoft.Json;
using NLog;
using PerfectIt.Common;
using PerfectIt.Common.Parsing;
using PerfectIt.Configurations;
using PerfectIt.DataTypes;
using PerfectIt.Exceptions;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Word.Convertors.Decider;
using PerfectIt.Word.Convertors.Guided;
using PerfectIt.Word.Convertors.Styler;
using PerfectIt.Word.Helpers;
using PerfectIt.Word.Helpers.Decider;
using PerfectIt.Word.Helpers.Guided;
using PerfectIt.Word.Helpers.Styler;
using PerfectIt.Word.Services.Adapters.AslHost;
using PerfectIt.WordAddIn.Updates;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using BalloonPurpose = TorvoTor.Controls.Balloons.BalloonPurpose;
using Microsoft.Win32;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        /// <summary>
        /// Each call shows the row after the current one, so repeated calls walk through a check's
        /// rows in order. Rows are indexed by PointInFunctionOnScreen in every table of the current
        /// check data model. Column 0 of arrResultsCount and arrExtraCountResults gives the number
        /// of main entries for a row, and column 1 gives the number of reverse entries.
        /// </summary>
        private async Task DisplayResults()
        {
            // Both extra-match checkboxes are unchecked and hidden on every call, so one finding's
            // extra-match state never carries into the next one.
            TaskListContainer.MainShowExtraMatchesCheckbox.Checked = false;
            TaskListContainer.ReverseShowExtraMatchesCheckbox.Checked = false;

            TaskListContainer.MainShowExtraMatchesCheckbox.Hide();
            TaskListContainer.ReverseShowExtraMatchesCheckbox.Hide();

            // noMatches picks the ending. When it is true the method moves on to the next check.
            // When it is false the pane stays on this finding and updates the progress bar and
            // balloons.
            bool noMatches = false;

            // A missing or empty count table means the check found nothing at all.
            if (Model.GetCurrentCheckDataModel().arrResultsCount == null ||
                Model.GetCurrentCheckDataModel().arrResultsCount.Length <= 0)
            {
                noMatches = true;
            }
            else if (Model.PointInFunctionOnScreen == -1)
            {
                // At -1 no row has been shown yet, so the check counts as empty unless some row
                // has a positive main count in column 0. For example, counts of 0, 0 and 2 in rows
                // 0 to 2 end the scan at row 2 with noMatches false. Once a row has been shown,
                // noMatches stays false here, and the row limit below decides instead.
                noMatches = true;
                for (var i = 0; i <= Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0); i++)
                {
                    if (Model.GetCurrentCheckDataModel().arrResultsCount[i, 0] > 0)
                    {
                        noMatches = false;
                        break;
                    }
                }
            }

            // A row is shown only when there is at least one main count and a match table.
            // Otherwise the last else branch marks the check as passed.
            if (!noMatches && Model.GetCurrentCheckDataModel().arrMainMatches != null) 
            {
                // The point advances only while it is below the last row index, which keeps it
                // inside the tables. With an upper bound of 2, points -1, 0 and 1 advance to 0, 1
                // and 2. A call made at 2 goes to the else branch, which ends the check without
                // marking it passed.
                if (Model.PointInFunctionOnScreen < Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0)) 
                {
                    Model.PointInFunctionOnScreen++;   // move point in the Sub on from -1 to 0, get through the actual code

                    // The point is advanced before this call, so ErrorNavigation and the cached
                    // bookmark both use the row that is about to be shown, together with the last
                    // row index.
                    ErrorNavigation.Init(Model.PointInFunctionOnScreen,
                              Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0));
                    // The issue shown is the current finding, which Skip, Repeat and Jump remove.
                    BookmarkFromCache(Model.CurrentCheck, Model.PointInFunctionOnScreen);

                    // get error entries out of the document if they have been replaced since it last ran

                    oMainListDetails.arrListBoxActualText =
                        new string[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1,
                            Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) + 1];

                    // The main actual-text array was just reallocated at the full size of
                    // arrMainMatches, so after the loop below every row except the current one
                    // stays null. The extra main listbox is emptied here, before the y == 1 pass
                    // calls FillInExtraMainMatchesList.
                    TaskListContainer.ExtraMainMatchListbox.Items.Clear();

                    // Checks without extra matches leave arrExtraMainMatches null. An all-null
                    // Range table with the same shape as the main table is created, so the bounds
                    // checks and indexing in the y == 1 pass work without special cases.
                    if (Model.GetCurrentCheckDataModel().arrExtraMainMatches == null)
                    {
                        Model.GetCurrentCheckDataModel().arrExtraMainMatches =
                            new Range[Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(0) + 1,
                                Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) + 1];
                    }

                    // The extra actual-text array takes its shape from the extra ranges, which
                    // exist at this point in every case.
                    oExtraMainListDetails.arrListBoxActualText =
                        new string[Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(0) + 1,
                            Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(1) + 1];

                    // The outer loop runs the same steps twice. y == 0 reads arrMainMatches with
                    // arrResultsCount, and y == 1 reads arrExtraMainMatches with
                    // arrExtraCountResults. Both use column 0 of the current row.
                    for (var y = 0; y < 2; ++y)
                    {
                        // maxCount is the number of entries recorded for this row, which can
                        // differ from the table width. Columns past the width are caught by the
                        // bound checks in each branch below.
                        var maxCount = 0;
                        if (y == 0) maxCount = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,0];
                        else maxCount = Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen,0];

                        // Each column j below the count ends with one of three results. It gets
                        // preview text if its range still holds text. It gets "Changed" if one of
                        // the two fallbacks applies. Otherwise the slot stays null.
                        for (var j = 0; j < maxCount; j++)
                        {
                            // get becomes true only when column j lies inside the table and its
                            // range is non-null with non-empty text. Empty or missing ranges go to
                            // the fallbacks.
                            var get = false;
                            if (y == 0)
                            {
                                // The main pass reads arrMainMatches at [row, j]. The column is
                                // bounds-checked before it is indexed, because the count and the
                                // table width are separate values.
                                if (j <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) &&
                                    Model.GetCurrentCheckDataModel().arrMainMatches[
                                    Model.PointInFunctionOnScreen, j] !=
                                    null)
                                {
                                    if (!string.IsNullOrEmpty(
                                        Model.GetCurrentCheckDataModel().arrMainMatches[
                                            Model.PointInFunctionOnScreen, j].Text))
                                    {
                                        get = true;
                                    }
                                }
                            }
                            else
                            {
                                // The extra pass applies the same tests to arrExtraMainMatches.
                                // Because that table was given the main table's shape above, the
                                // bound check uses the same width.
                                if (j <= Model.GetCurrentCheckDataModel().arrExtraMainMatches.GetUpperBound(1) &&
                                    Model.GetCurrentCheckDataModel().arrExtraMainMatches[
                                    Model.PointInFunctionOnScreen, j] !=
                                    null)
                                {
                                    if (!string.IsNullOrEmpty(
                                        Model.GetCurrentCheckDataModel().arrExtraMainMatches[
                                            Model.PointInFunctionOnScreen, j].Text))
                                    {
                                        get = true;
                                    }
                                }
                            }

                            // PreviewTextFormatter gets the check data, the check, the row,
                            // whether the main table is meant, and the column. The text it returns
                            // goes into [row, j] of the matching actual-text array.
                            if (get)
                            {
                                // get the list item as it appears document (padded and maybe trimmed etc.)
                                var text = PreviewTextFormatter.GetMainOrExtraMainPreviewText
                                    (Model.GetCurrentCheckDataModel(),
                                    Model.CurrentCheck, Model.PointInFunctionOnScreen, y == 0, j);

                                // update the list
                                if (y == 0)
                                {
                                    oMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] =
                                        text;
                                }
                                else
                                {
                                    oExtraMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] =
                                        text;
                                }
                            }
                            else if (Model.CurrentCheck == CheckTypes.Wildcards && (y == 0) && (j - 1 < maxCount) &&
                                (j + 1) <=
                                Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) &&
                                Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen,
                                j + 1] != null &&
                                Model.GetCurrentCheckDataModel().arrMainMatches[
                                        Model.PointInFunctionOnScreen, j + 1].Text.IsNotEmpty() &&
                                j <= oMainListDetails.arrListBoxActualText.GetUpperBound(1))
                            {
                                // can't get it because it isn't there.  If it is a wildcards fix prefer other, check to
                                // see if the following item is still there.  If it is, then the change must 
                                // have been done by PerfectIt.

                                oMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] =
                                    "Changed";
                            }
                            else if (y == 0 && j <= Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) &&
                                Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, j] != null &&
                                j <= oMainListDetails.arrListBoxActualText.GetUpperBound(1))
                            {
                                // Apart from the Wildcards case, a main range that is still
                                // present but has empty text is stored as "Changed". Null ranges,
                                // and empty entries in the extra pass, leave the slot null.
                                oMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] =
                                    "Changed";
                            }
                        }

                        // Both copies run after each pass. The current-text arrays therefore hold
                        // the main results when the main listbox is built, and the extra results
                        // by the time the extra lists are filled.
                        oMainListDetails.CopyActualToCurrent();
                        oExtraMainListDetails.CopyActualToCurrent();

                        if (y == 0)
                        {
                            // The main listbox is rebuilt from scratch for the current row, with
                            // one candidate per counted column. A column that falls through every
                            // branch below adds no item.
                            TaskListContainer.MainMatchListbox.Items.Clear();
                            for (var i = 0;
                                i < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0]; i++)
                            {
                                // Icons default to amber and turn green only in the cases tested
                                // below.
                                var iconShown = TrafficLight.Amber;
                                // Only the first item can turn green here. That happens for
                                // AbbrevDefinedTwice and AbbrevNotUsed, and for Italics when
                                // column 4 of the row holds FirstUseButFirstUseRight. The same
                                // cases preselect index 1 further down.
                                if (i == 0)
                                {
                                    if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice || 
                                        Model.CurrentCheck == CheckTypes.AbbrevNotUsed) iconShown = TrafficLight.Green;
                                    else if (Model.CurrentCheck == CheckTypes.Italics && Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,4] == 
                                        (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight) iconShown = TrafficLight.Green;
                                }

                                // For TableTitlesMissing, any item whose text is not "No Heading
                                // Found" turns green, so only missing headings stay amber. The
                                // bound check skips columns past the width of the current-text
                                // array.
                                if ((Model.CurrentCheck == CheckTypes.TableTitlesMissing) && 
                                    i <= oMainListDetails.arrListBoxCurrentText.GetUpperBound(1))
                                {
                                    if (oMainListDetails.arrListBoxCurrentText[
                                        Model.PointInFunctionOnScreen, i] != "No Heading Found") iconShown = TrafficLight.Green;
                                }

                                // First case: the range still has text, so the stored current text
                                // is shown. It turns green when that text reads "Fixed" or
                                // "Changed".
                                if (i <=
                                    Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) && i <=
                                    oMainListDetails.arrListBoxCurrentText.GetUpperBound(1) &&
                                    Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i] != null &&
                                    (!string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[
                                        Model.PointInFunctionOnScreen, i].Text)))
                                {
                                    if (oMainListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i] ==
                                        "Fixed"
                                        || oMainListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i] ==
                                        "Changed") iconShown = TrafficLight.Green;

                                    // Items built from live text pass true at this position. The
                                    // "Changed" fallbacks below pass false, with the literal
                                    // "Changed" as their text.
                                    FillItem(TaskListContainer.MainMatchListbox,
                                        oMainListDetails.arrListBoxCurrentText[Model.PointInFunctionOnScreen, i],
                                        iconShown, ErrorType.Check, AddOrReplace.Add, oMainListDetails,
                                        Model.CurrentCheck, true, 0, null);
                                }
                                else if (Model.CurrentCheck == CheckTypes.Wildcards &&
                                    i <= oMainListDetails.arrListBoxActualText.GetUpperBound(1) &&
                                    oMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, i] ==
                                    "Changed")
                                {
                                    // can't get it because it isn't there.  If it is a wildcards fix prefer other, check to
                                    // see if the following item is still there.  If it is, then the change must 
                                    // have been done by PerfectIt.

                                    iconShown = TrafficLight.Green;

                                    FillItem(TaskListContainer.MainMatchListbox, "Changed", iconShown,
                                        ErrorType.Check, AddOrReplace.Add, oMainListDetails, Model.CurrentCheck,
                                        false, 0, null);
                                }
                                else if (i <= oMainListDetails.arrListBoxActualText.GetUpperBound(1) &&
                                    oMainListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, i] ==
                                    "Changed" &&
                                    Model.GetCurrentCheckDataModel().arrMainMatches[
                                        Model.PointInFunctionOnScreen, i] !=
                                    null)
                                {
                                    // can't get it because it isn't there.  Accept as changed by perfectit.

                                    iconShown = TrafficLight.Green;

                                    FillItem(TaskListContainer.MainMatchListbox, "Changed", iconShown,
                                        ErrorType.Check, AddOrReplace.Add, oMainListDetails, Model.CurrentCheck, false, 0, null);
                                }
                                else if (i + 1 <
                                    Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 0])
                                {
                                    // The last fallback needs three things: a later column that
                                    // still has text, a non-null current range, and a cell at
                                    // [row, i] in arrReverseRanges. The item is added only when
                                    // the main range starts where that reverse range ends and the
                                    // start is above 0. For example, a main start of 120 and a
                                    // reverse end of 120 add a green item. Any other combination
                                    // adds nothing for column i.
                                    if (i + 1 <=
                                        Model.GetCurrentCheckDataModel().arrMainMatches.GetUpperBound(1) &&
                                        Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i + 1] != null &&
                                        !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrMainMatches[
                                                Model.PointInFunctionOnScreen, i + 1].Text) &&
                                        Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i] !=
                                        null &&
                                        Model.GetCurrentCheckDataModel().arrReverseRanges != null &&
                                        Model.PointInFunctionOnScreen <= Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0) &&
                                        i <= Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) &&
                                        Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, i] !=
                                        null)

                                    {
                                        // can't get it because it is the same as the reverse item.

                                        if (Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i].Start ==
                                            Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, i].End &&
                                            Model.GetCurrentCheckDataModel().arrMainMatches[Model.PointInFunctionOnScreen, i].Start > 0)
                                        {
                                            // The stored current text is shown if there is one. An
                                            // empty slot is shown as "Changed" with the false
                                            // flag.
                                            iconShown = TrafficLight.Green;

                                            if (!string.IsNullOrEmpty(oMainListDetails.arrListBoxCurrentText[
                                                    Model.PointInFunctionOnScreen, i]))
                                                FillItem(TaskListContainer.MainMatchListbox,
                                                    oMainListDetails.arrListBoxCurrentText[
                                                        Model.PointInFunctionOnScreen, i], iconShown, ErrorType.Check,
                                                    AddOrReplace.Add, oMainListDetails, Model.CurrentCheck, true, 0, null);
                                            else
                                                FillItem(TaskListContainer.MainMatchListbox, "Changed", iconShown,
                                                    ErrorType.Check, AddOrReplace.Add, oMainListDetails,
                                                    Model.CurrentCheck, false, 0, null);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In the extra pass the extra lists are filled by the helper methods,
                            // not inline as the main list is.
                            FillInExtraMainMatchesList();
                            if (Model.CurrentCheck == CheckTypes.AbbrevWithTwoDefinitions)
                            {
                                // For AbbrevWithTwoDefinitions, oExtraReverseListDetails is
                                // assigned from oExtraMainListDetails before
                                // FillInExtraReverseMatchesList runs. The extra reverse list is
                                // therefore filled from the extra main details.
                                oExtraReverseListDetails = oExtraMainListDetails;
                                FillInExtraReverseMatchesList();
                            }
                        }
                    }

                    // Everything in this block, including the fix layout and the preselection,
                    // runs only when the main listbox received at least one item.
                    if (TaskListContainer.MainMatchListbox.Items.Count > 0)
                    {
                        FixContainer.Group.Text = Model.CurrentCheck.WorkingAreaTitle;

                        // issueInfoViewModel is replaced by the result of With carrying the plural
                        // description of the check, and is then pushed into the check details
                        // controls.
                        issueInfoViewModel = issueInfoViewModel.With(DescriptionOfIssue: Model.CurrentCheck.Description.Plural);

                        CheckDetailsHolder.PopulateControls(issueInfoViewModel);

                        // Each radio button's visibility follows its own flag in
                        // VisibleCheckResultElements.
                        FixContainer.PreferredRadioButton.Visible =
                            Model.VisibleCheckResultElements
                                .HasFlag(VisibleCheckResultElements.MainOptionButton);

                        FixContainer.AlternativeRadioButton.Visible =
                            Model.VisibleCheckResultElements
                                .HasFlag(VisibleCheckResultElements.ReverseOptionButton);

                        // NumCharacters replaces the working-area title with column 4 of
                        // arrResultsString for the current row.
                        if (Model.CurrentCheck == CheckTypes.NumCharacters)
                            FixContainer.Group.Text = Model.GetCurrentCheckDataModel().arrResultsString[
                                Model.PointInFunctionOnScreen, 4];

                        FixContainer.DescriptionOfFix.Visible =
                            Model.VisibleCheckResultElements
                                .HasFlag(VisibleCheckResultElements.DisplayFixInstructions);

                        if (FixContainer.DescriptionOfFix.Visible)
                        {
                            // With FixInstructionsAtBottom, the description takes the alternative
                            // button's top and is as tall as the preferred button plus 10.
                            // Otherwise it starts at the preferred button's top and fills the
                            // container height minus 30. For example, a 200-pixel container gives
                            // a height of 170.
                            if (Model.VisibleCheckResultElements.HasFlag(
                                VisibleCheckResultElements.FixInstructionsAtBottom))
                            {
                                FixContainer.DescriptionOfFix.Top = FixContainer.AlternativeRadioButton.Top;
                                FixContainer.DescriptionOfFix.Height =
                                    FixContainer.PreferredRadioButton.Height + 10;
                            }
                            else
                            {
                                FixContainer.DescriptionOfFix.Top = FixContainer.PreferredRadioButton.Top;
                                FixContainer.DescriptionOfFix.Height = FixContainer.Height - 30;
                            }

                            // The instruction text comes from column 0 of arrMainOptionButton for
                            // the current row. Near the end of the method it can be replaced by
                            // the reverse option text.
                            FixContainer.DescriptionOfFix.Text = Model.GetCurrentFixData().arrMainOptionButton[
                                Model.PointInFunctionOnScreen, 0];
                        }

                        // These two calls run after the fix controls are configured and before any
                        // item is preselected.
                        StartCustomBox();
                        MainMatchListboxVisible();

                        // notify user of the prefilled preference option 

                        if (FixContainer.PreferredRadioButton.Visible)
                        {
                            // FixContainer.Updating is true only for the duration of the
                            // programmatic Select call and is reset right after it.
                            FixContainer.Updating = true;
                            FixContainer.PreferredRadioButton.Select();
                            FixContainer.Updating = false;
                        }

                        // An item is preselected only when nothing is selected yet.
                        if (TaskListContainer.MainMatchListbox.SelectedIndex == -1)
                        {
                            var iErr = 0;

                            try
                            {
                                // The abbreviation checks select index 1, because index 0 is their
                                // green first item. TableTitlesMissing selects the first "No
                                // Heading Found" entry and leaves nothing selected if there is
                                // none. All other checks select index 0.
                                if (Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice ||
                                    Model.CurrentCheck == CheckTypes.AbbrevNotUsed)
                                    TaskListContainer.MainMatchListbox.SelectedIndex = 1;
                                else if (Model.CurrentCheck == CheckTypes.TableTitlesMissing)
                                {
                                    // The loop walks listbox positions and reads the current-text
                                    // array at the same column index for the current row.
                                    for (var i = 0; i < TaskListContainer.MainMatchListbox.Items.Count; i++)
                                    {
                                        if (oMainListDetails.arrListBoxCurrentText[
                                            Model.PointInFunctionOnScreen, i] == "No Heading Found")
                                        {
                                            TaskListContainer.MainMatchListbox.SelectedIndex = i;
                                            break;
                                        }
                                    }
                                }
                                else TaskListContainer.MainMatchListbox.SelectedIndex = 0;
                            }
                            catch (Exception e)
                            {
                                // it is harmless if this fails, just means it can't pre click the item

                                iErr = 1;
                            }

                            // Setting SelectedIndex past the end of the list throws
                            // ArgumentOutOfRangeException, for example index 1 on a one-item
                            // AbbrevNotUsed list. The fallback then selects index 0, or awaits
                            // SkipButton when the list has no items.
                            if (iErr == 1)
                            {
                                if (TaskListContainer.MainMatchListbox.Items.Count > 0)
                                {
                                    // assumption is that something is marked as a mistake in the document - err.
                                    
                                    TaskListContainer.MainMatchListbox.SelectedIndex = 0;
                                }
                                else
                                {
                                    //there were no problems in the document and this check didn't
                                    //run the main list, move on to the next check.

                                    await SkipButton();

                                }
                            }
                        }
                        else
                        {
                            // When an item is already selected, an Italics row with
                            // FirstUseButFirstUseRight still moves the selection to index 1, past
                            // its green first item.
                            if (Model.CurrentCheck == CheckTypes.Italics)
                            {
                                if (Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen, 4] ==
                                    (int)ItalicsPreferenceTypes.FirstUseButFirstUseRight)
                                    TaskListContainer.MainMatchListbox.SelectedIndex = 1;
                            }
                        }
                    }

                    // The reverse lists are cleared and rebuilt from column 1 of the count tables,
                    // whether or not the main listbox received any items.
                    TaskListContainer.ReverseMatchListbox.Items.Clear();
                    TaskListContainer.ExtraReverseMatchListbox.Items.Clear();

                    // Both reverse actual-text arrays are reallocated only when arrReverseRanges
                    // exists. The extra-reverse table is read at the same time, so it has to exist
                    // whenever the reverse table does.
                    if (Model.GetCurrentCheckDataModel().arrReverseRanges != null)
                    {
                        oReverseListDetails.arrListBoxActualText =
                            new string[Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(0) + 1,
                            Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) + 1];

                        oExtraReverseListDetails.arrListBoxActualText =
                            new string[
                                Model.GetCurrentCheckDataModel().arrExtraReverseRanges
                                    .GetUpperBound(0) + 1,
                            Model.GetCurrentCheckDataModel().arrExtraReverseRanges.GetUpperBound(1) + 1];
                    }

                    // This uses the same two-pass scheme as the main lists. y == 0 reads
                    // arrReverseRanges with column 1 of arrResultsCount, and y == 1 reads
                    // arrExtraReverseRanges with column 1 of arrExtraCountResults. A positive
                    // count needs the matching table to exist, because entries are indexed
                    // directly.
                    for (var y = 0; y < 2; ++y)
                    {
                        var maxCount = 0;
                        if (y == 0) maxCount = Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,1];
                        else maxCount = Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen,1];

                        for (var j = 0; j < maxCount; j++)
                        {
                            // get is set when the reverse or extra-reverse range at [row, j] has
                            // non-empty text.
                            var get = false;
                            if (y == 0)
                            {
                                if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, j] !=
                                    null)
                                {
                                    if (!string.IsNullOrEmpty(
                                        Model.GetCurrentCheckDataModel().arrReverseRanges[
                                            Model.PointInFunctionOnScreen, j].Text))
                                    {
                                        get = true;
                                    }
                                }
                            }
                            else if (!string.IsNullOrEmpty(
                                Model.GetCurrentCheckDataModel().arrExtraReverseRanges[Model.PointInFunctionOnScreen,
                                j].Text))
                            {
                                get = true;
                            }

                            // Unlike the main preview, the reverse preview is built without the
                            // check argument. Its text goes into the reverse or extra-reverse
                            // actual-text array at [row, j].
                            if (get)
                            {
                                // get the list item as it appears document (padded and maybe trimmed etc.)
                                var text =  PreviewTextFormatter.GetReverseOrExtraReversePreviewText
                                    (Model.GetCurrentCheckDataModel(), Model.PointInFunctionOnScreen, y == 0, j);

                                // update the list
                                if (y == 0) oReverseListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] = text;
                                else oExtraReverseListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] = text;
                            }
                            else if (Model.CurrentCheck == CheckTypes.Wildcards && (y == 0) && (j - 1 < maxCount) &&
                                (j + 1) <= Model.GetCurrentCheckDataModel().arrReverseRanges.GetUpperBound(1) &&
                                Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, j + 1] !=
                                null &&
                                Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, j + 1].Text
                                    .IsNotEmpty())
                            {
                                // can't get it because it isn't there.  If it is a fix prefer other, check to
                                // see if the following item is still there.  If it is, then the change must 
                                // have been done by PerfectIt.

                                oReverseListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] = "Changed";
                            }
                            else if (y == 0 && Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, j] !=
                                null)
                            {
                                // A reverse range that is present but empty is stored as
                                // "Changed". A null range leaves the slot null.
                                oReverseListDetails.arrListBoxActualText[Model.PointInFunctionOnScreen, j] = "Changed";
                            }
                        }

                        // The listboxes are filled only when a reverse table exists. Without one,
                        // both reverse listboxes stay empty after the clears above.
                        if (Model.GetCurrentCheckDataModel().arrReverseRanges != null)
                        {
                            // As on the main side, the copies run after each pass, so the current
                            // text matches what is filled right below.
                            oReverseListDetails.CopyActualToCurrent();
                            oExtraReverseListDetails.CopyActualToCurrent();

                            if (y == 0)
                            {
                                // Reverse items follow a reduced form of the main rules. A range
                                // with text shows its current text, green if that text is "Fixed"
                                // or "Changed". An empty range marked "Changed" adds a green
                                // "Changed" item.
                                for (var i = 0; i < Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,1]; i++)
                                {
                                    var iconShown = TrafficLight.Amber;

                                    if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen, i] !=
                                        null)
                                    {
                                        if (!string.IsNullOrEmpty(
                                            Model.GetCurrentCheckDataModel().arrReverseRanges[
                                                Model.PointInFunctionOnScreen, i].Text))
                                        {
                                            // The colour test reads the current-text array, while
                                            // the empty-range branch below tests the actual-text
                                            // array. Both hold the same values after the copy
                                            // above.
                                            if (oReverseListDetails.arrListBoxCurrentText[
                                                Model.PointInFunctionOnScreen, i] == "Fixed"
                                                || oReverseListDetails
                                                    .arrListBoxCurrentText[Model.PointInFunctionOnScreen, i] ==
                                                "Changed") iconShown = TrafficLight.Green;

                                            FillItem(
                                                TaskListContainer.ReverseMatchListbox,
                                                oReverseListDetails.arrListBoxCurrentText[
                                                    Model.PointInFunctionOnScreen, i], iconShown, ErrorType.Check,
                                                AddOrReplace.Add, oReverseListDetails, Model.CurrentCheck, true, 0, null);
                                        }
                                        else if (oReverseListDetails.arrListBoxActualText[
                                            Model.PointInFunctionOnScreen,i] ==
                                            "Changed")
                                        {
                                            iconShown = TrafficLight.Green;

                                            FillItem(
                                                TaskListContainer.ReverseMatchListbox, "Changed", iconShown,
                                                ErrorType.Check, AddOrReplace.Add, oMainListDetails, Model.CurrentCheck,
                                                false, 0, null);
                                        }
                                    }
                                    else if (i + 1 <
                                        Model.GetCurrentCheckDataModel().arrResultsCount[Model.PointInFunctionOnScreen,
                                            1])
                                    {
                                        if (Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
                                                i +
                                                1] !=
                                            null &&
                                            !string.IsNullOrEmpty(Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
                                                i +
                                                1].Text) &&
                                            Model.GetCurrentCheckDataModel().arrReverseRanges[Model.PointInFunctionOnScreen,
                                                i] !=
                                            null)
                                        {
                                            // can't get it because it is the same as the reverse item.

                                            if (Model.GetCurrentCheckDataModel().arrReverseRanges[
                                                Model.PointInFunctionOnScreen, i].Start ==
                                                Model.GetCurrentCheckDataModel().arrReverseRanges[
                                                    Model.PointInFunctionOnScreen, i].End &&
                                                Model.GetCurrentCheckDataModel().arrReverseRanges[
                                                    Model.PointInFunctionOnScreen, i].Start > 0)
                                            {
                                                iconShown = TrafficLight.Green;

                                                if (!string.IsNullOrEmpty(oReverseListDetails.arrListBoxCurrentText[
                                                        Model.PointInFunctionOnScreen, i]))
                                                    FillItem(TaskListContainer.ReverseMatchListbox,
                                                        oReverseListDetails.arrListBoxCurrentText[
                                                            Model.PointInFunctionOnScreen, i], iconShown, ErrorType.Check,
                                                        AddOrReplace.Add, oReverseListDetails, Model.CurrentCheck, true, 0, null);
                                                else
                                                    FillItem(TaskListContainer.ReverseMatchListbox, "Changed", iconShown,
                                                        ErrorType.Check, AddOrReplace.Add, oReverseListDetails,
                                                        Model.CurrentCheck, false, 0, null);
                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // Extra reverse items are always amber and are added only for
                                // ranges with non-empty text.
                                for (var i = 0;
                                    i < Model.GetCurrentCheckDataModel().arrExtraCountResults[Model.PointInFunctionOnScreen,1]; i++)
                                {
                                    if (!string.IsNullOrEmpty(
                                        Model.GetCurrentCheckDataModel().arrExtraReverseRanges[
                                            Model.PointInFunctionOnScreen, i].Text))
                                        FillItem(TaskListContainer.ExtraReverseMatchListbox,
                                            oExtraReverseListDetails.arrListBoxCurrentText[
                                                Model.PointInFunctionOnScreen, i], TrafficLight.Amber,
                                            ErrorType.Check, AddOrReplace.Add, oExtraReverseListDetails, Model.CurrentCheck,
                                            true, 0, null);
                                }
                            }
                        }
                    }

                    // Refresh runs only for checks whose Id converts to a positive integer.
                    if ((int)Model.CurrentCheck.Id > 0)
                    {
                        Refresh();
                    }

                    // Both reverse selections are cleared, so only the main list starts with a
                    // selected item.
                    TaskListContainer.ReverseMatchListbox.SelectedIndex = -1;
                    TaskListContainer.ExtraReverseMatchListbox.SelectedIndex = -1;

                    // notify user of the prefilled preference option 

                    if (Model.VisibleCheckResultElements.HasFlag(VisibleCheckResultElements.ReverseOptionButton) == false &&
                        Model.VisibleCheckResultElements.HasFlag(VisibleCheckResultElements.MainOptionButton))
                    {
                        // A check that shows the main option button without the reverse one ends
                        // with the fix description taken from column 0 of arrReverseOptionButton.
                        // This replaces the text set earlier from arrMainOptionButton.
                        FixContainer.DescriptionOfFix.Text = Model.GetCurrentFixData().arrReverseOptionButton[
                            Model.PointInFunctionOnScreen, 0];
                    }
                }
                else
                {
                    // nothing displayed means this check is being skipped
                    noMatches = true;
                }
            }
            else
            {
                // Reached when nothing was found or arrMainMatches is null. The check's Id is
                // added to ChecksPassed as true, or its existing entry is overwritten. Running out
                // of rows in the branch above does not record a pass.
                noMatches = true;

                Model.CommonCheckData.ChecksPassed =
                    Model.CommonCheckData.ChecksPassed.AddOrUpdate(Model.CurrentCheck.Id, true);
            }

            if (!noMatches)
            {
                // Progress is derived from the selected checks, the current check, the row now
                // shown and the last row index.
                var nProgress = ProgressHelper.CalculateProgress(Model.SelectedChecks, Model.CurrentCheck,
                    Model.PointInFunctionOnScreen,
                    Model.GetCurrentCheckDataModel().arrResultsCount.GetUpperBound(0));


                // Setting ProgressBar.Value outside its range throws ArgumentOutOfRangeException,
                // so results below 0 or above Maximum leave the bar unchanged.
                if (nProgress >= 0 && nProgress <= TaskListContainer.TotalProgressBar.Maximum)
                    TaskListContainer.TotalProgressBar.Value = nProgress;

                // need to check the AllCapsList (and so subsequent checks) have not discovered words which 
                // should be in this list

                if ((Model.CurrentCheck == CheckTypes.Contractions) && TaskListContainer.MainMatchListbox.Items.Count > 0 && Model.PointInFunctionOnScreen == 1)
                {                        
                    // The all-caps balloon appears for Contractions only on row 1, the second row
                    // shown, and only when the main list has items. In that case the skip counter
                    // below is not raised.
                    ShowBalloon(BalloonPurpose.ShowAllCapsListCheck);
                }
                // show balloon after the third time the user navigates through a check they weren't interested in 
                // IE highlighted terms which didn't need changing or checks which found nothing. not about function in the doc yet
                else if (Model.GetCurrentCheckDataModel().arrResultsCount[0,0] > 0)
                {
                    // Every displayed row of a check whose first row has a positive main count
                    // raises this counter. The learning balloon fires on the call that makes it
                    // exactly 3, and no other value triggers it. On other calls, AbbrevNotUsed and
                    // AbbrevDefinedTwice show their own balloon.
                    lngCountTotalSkipClicks++;

                    if (lngCountTotalSkipClicks == 3)
                    { ShowBalloon(BalloonPurpose.CheckPreferenceLearning); }
                    else if (Model.CurrentCheck == CheckTypes.AbbrevNotUsed ||
                        Model.CurrentCheck == CheckTypes.AbbrevDefinedTwice)
                    {
                        ShowBalloon(BalloonPurpose.DefTwiceOrNeverUsedAbbrev);
                        // this will stay around for several checks but will be hidden when the check finishes.
                    }
                }

                // show balloon after the third time the user navigates through a check they weren't interested in that ran pass 2
                // IE highlighted terms which didn't need changing or checks which fond nothing, Not about function in the doc yet.

                if (Model.VisibleCheckResultElements.HasFlag(VisibleCheckResultElements.ReverseOptionButton))
                {

                    // Every displayed row of a check that shows the reverse option button raises
                    // this counter. At exactly 3 the option balloon appears only if the view model
                    // allows it, and values above 3 do not trigger it again.
                    lngCountReverseSkipClicks++;

                    if (lngCountReverseSkipClicks == 3)
                    {
                        if (issueInfoViewModel.DisplayPreferOtherOptionBalloon)
                        {
                            ShowBalloon(BalloonPurpose.CheckPreferenceOptionLearning);
                        }
                    }
                    // this will stay around for several checks but will be hidden when the check changes or finishes
                }
            }
            else if (Model.cycleAllTests == false || (int)Model.CurrentCheck.Id < 56)
            {
                // With nothing to show, the pane selects the next check and awaits SkipButton. The
                // exception is when cycleAllTests is on and the check Id is 56 or more: then the
                // method returns and leaves the pane as it is.
                SetNextCheck();
                await SkipButton();
            }
        }
    }
}
