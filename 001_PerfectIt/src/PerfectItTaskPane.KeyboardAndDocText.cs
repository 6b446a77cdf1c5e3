/*
 * Keeps the Word task pane's cached document text current, decides whether checking runs in
 * revisions mode, builds the abbreviations table, fills the error list items and routes keyboard
 * shortcuts between the pane's controls. RefreshDocText reads the bookmarks into Model.Sections
 * and fills strDocText and docTextForRegex from Model.docRange, and GenerateAbbreviationTable
 * calls it first so the acronym list comes from current text. SetRevisionsMode compares
 * Model.blnSelectionSearch before and after applying PreferencesService.RevMode. When it turns the
 * mode on, it saves the earlier revisions and rulers view in preferences, hides both, and restores
 * them if the mode is later turned off. KeyDownMessage returns true when it has acted on the key
 * and false when it has not.
 */
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Reports;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.Styles.DataTypes.Extensions;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Legacy.DataTypes;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Shared.Preferences;
using PerfectIt.Shared.Reports;
using PerfectIt.Word.Hosts;
using PerfectIt.Word.TaskPaneUI;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bookmark = TorvoTor.PerfectIt.Interop.Word.Bookmark;
using ListBox = System.Windows.Forms.ListBox;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt;

public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
{
    #region " initialisation and core code "

    /// <summary>
    /// Asks a Yes/No question about the locked style. On Yes or OK the fixed partner-key address is
    /// opened through NavigateTo; on any other answer nothing further happens.
    /// </summary>
    private void ShowLockedStyleMessageBox()
    {
        DialogHelper.ShowBox(this, $"Unfortunately this style is locked.{Environment.NewLine}Would you like to activate this style by generating a partner key on the PerfectIt website?",
                "Restricted Style", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation)
            .Apply(z => DialogHelper.IsYesOrOK(z) ? NavigateTo("https://members.partner-styles.example?utm_source=Add-In&utm_medium=windows&utm_campaign=applockedstyledialog") : Unit.Default);
    }

    /// <summary>
    /// Returns Unit so that it can stand in the Apply lambda above, where both branches of the
    /// conditional must yield the same type as Unit.Default. The address is passed straight to
    /// Process.Start.
    /// </summary>
    Unit NavigateTo(string url)
    {
        Process.Start(url);
        return Unit.Default;
    }

    /// <summary>
    /// Polls StyleService until the style is found or maxAttempts retries are used up, waiting one
    /// second between lookups. With the default of 3 that is at most four lookups and about three
    /// seconds of waiting. A zero or negative maxAttempts gives a single lookup. The result is the
    /// last Option read, so it is None if the style never appeared.
    /// </summary>
    private Option<StyleDefinition> CheckStyleExists(StyleId styleId, int maxAttempts = 3)
    {
        int attempts = 0;

        var style = StyleService.GetStyle(styleId);

        // Retries stop as soon as a lookup returns Some, so a style that is already available
        // costs no waiting.
        while ( style.IsNone && attempts < maxAttempts )
        {
            // oWait may be null here; the null-conditional call then skips the progress message
            // but the retry still happens.
            oWait?.AddInstruction($"Reading {StyleNameHelper.GetDisplayName(styleId)}", "");
            // Thread.Sleep blocks whichever thread calls this method for the full second.
            Thread.Sleep(1000);
            style = StyleService.GetStyle(styleId);
            attempts++;
        }

        return style;
    }

    #endregion

    #region " helper routines "

    /// <summary>
    /// Rebuilds the text that the checks search: it refreshes the bookmark ranges in Model.Sections
    /// and then sets strDocText, and outside selection mode also docTextForRegex, from
    /// Model.docRange.
    /// </summary>
    private void RefreshDocText()
    {
        // we used to use WordApp.Document.Content.Text for the text, but if the whole document is a tracked change, it returns vbcr (this is a bug in Word). So let's
        // use the range start To range End as an alternative.
        // we also handle character counts and similar calls with this call, and we will use this te refresh Thisapp.docText variable
        int count = Model.docTesting.Bookmarks.Count;
        // In changes-only mode, count is raised to the highest number that follows a PSTART prefix
        // in any bookmark name. For example, with 3 bookmarks of which one is named pstart12, the
        // upper-cased name is "PSTART12", its suffix "12" is numeric, and count becomes 12. Names
        // that are exactly "PSTART" or have a non-numeric suffix leave count unchanged.
        if (blnChangesOnly)
        {
            if (count > 0)
            {
                foreach (Bookmark oBookMark in Model.docTesting.Bookmarks)
                {
                    // An exception while reading one bookmark is swallowed so the scan goes on
                    // with the next bookmark.
                    try
                    {
                        var name = oBookMark.Name.ToUpper();
                        var length = name.Length;
                        int num = 0;
                        // The length test makes sure there is at least one character after the
                        // six-letter prefix before the suffix is taken.
                        if (length > 6 && name.Substring(0, 6) == "PSTART")
                        {
                            var num2 = name.Substring(6, length - 6);
                            if (num2.IsNumeric())
                                num = Convert.ToInt32(num2);
                            // count only ever grows here, so a PSTART number below the bookmark
                            // count has no effect.
                            if (num > count)
                                count = num;
                        }
                    }
                    catch
                    {
                        // not a problem
                    }
                }
            }
        }
        // Sections are repopulated when there are bookmarks, or when the existing sections still
        // hold bookmark ranges. That way the stored ranges are refreshed even if the document now
        // has no bookmarks.
        if (count > 0 || (Model.Sections != null
            && Model.Sections.BookmarkRanges.Any()))
        {
            // A null Model.Sections is replaced with SectionsData.Empty before populating, so the
            // result is never null after this line.
            Model.Sections = (Model.Sections ?? TorvoTor.PerfectIt.DataTypes.Sections.SectionsData.Empty).PopulateBookmarks(Model.docTesting.Bookmarks);
        }

        // Outside selection mode, docRange is reset to span the whole main document. In selection
        // mode, docRange keeps its current extent, only strDocText is re-read, and docTextForRegex
        // keeps its previous value.
        if (!blnUseSelectionForText)
        {
            // SetRange changes Model.docRange itself, so any other code that reads docRange
            // afterwards sees the whole document, not an earlier selection.
            Model.docRange.SetRange(0, Model.docTesting.Content.End);
            strDocText = Model.docRange.Text;
            // In Word range text, a table cell ends with a carriage return followed by character
            // 7. Replacing that pair with a lone carriage return makes cell ends look like
            // paragraph ends to regular expressions. Each cell end shortens the string by one, so
            // an offset in docTextForRegex falls one place earlier than the same text in
            // strDocText for every cell end before it.
            docTextForRegex = strDocText.Replace("\r\u0007", "\r");
            // note: this code excludes any footnote and endnote text if the footnotes checkbox is on. Changed Oct 2024 as it otherwise impacts many checks that use docText
            if (!StyleServiceExtensions.GetCurrentStyleIgnoreFootnotes(StyleService, Model.CurrentStyle) && oDocInfo != null && !string.IsNullOrEmpty(oDocInfo.footAndEndnoteText))
            {
                // Footnote and endnote text goes after the main text in both strings, so a match
                // at an index past the main text's length lies in the notes. It is only added when
                // the current style does not ignore footnotes and oDocInfo holds such text.
                strDocText += oDocInfo.footAndEndnoteText;
                docTextForRegex += oDocInfo.footAndEndnoteText;
            }
        }
        else
            strDocText = Model.docRange.Text;
    }

    /// <summary>
    /// Sets Model.blnSelectionSearch from the revisions preference and the document's revisions
    /// state, then hides or restores the revisions and rulers view to match any change in that
    /// flag.
    /// </summary>
    private void SetRevisionsMode()
    {
        // The value before this call is kept so the code below can tell whether the mode is being
        // switched on, switched off or left as it was.
        var blnExistingSelectionModeStatus = Model.blnSelectionSearch;

        // Always mode turns selection search on regardless of the document's revisions.
        if (PreferencesService.RevMode == RevisionsMode.Always)
            Model.blnSelectionSearch = true;
        else if (PreferencesService.RevMode == RevisionsMode.Sometimes)
        {
            // In Sometimes mode, the flag is only ever set to true here. It is never cleared, so
            // an earlier true value remains.
            if (Model.docRange.Revisions.Count > 0 || Model.docTesting.TrackRevisions)
                Model.blnSelectionSearch = true;
        }
        else if (PreferencesService.RevMode == RevisionsMode.Never)
        {
            // Never mode clears the flag first; the prompt below is the only way it can come back
            // on in this mode.
            Model.blnSelectionSearch = false;
            // In Never mode, the user is only prompted when there are more than five revisions or
            // tracking is on, and only if revisions are currently shown.
            if (Model.docRange.Revisions.Count > 5 || Model.docTesting.TrackRevisions)
            {
                // The question is only asked when revisions are currently displayed; if they are
                // already hidden, the flag simply stays off.
                if (Model.docTesting.ShowRevisions)
                {
                    var answer = DialogHelper.ShowBox(this,
                        $"Revisions mode is essential for working with tracked changes. However, it hides tracked changes while checking with {applicationName}. Turn revisions mode on now?",
                        "Revisions Mode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (DialogHelper.IsYesOrOK(answer))
                    {
                        // Accepting changes the stored preference to Sometimes and saves it, so
                        // later runs use Sometimes behaviour without asking again.
                        PreferencesService.RevMode = RevisionsMode.Sometimes;

                        PreferencesService.Write();
                        Model.blnSelectionSearch = true;
                    }
                }
            }
        }

        // From here the flag's new value is compared with the earlier one to decide whether to
        // hide the view or restore it.
        if (Model.blnSelectionSearch)
        {
            // The current view is recorded only on the off-to-on transition. A repeated call while
            // the mode is already on would otherwise store the already-hidden state and lose what
            // should be restored.
            if (!blnExistingSelectionModeStatus)
            {
                PreferencesService.StartedWithRevisions = Model.docTesting.ShowRevisions;
                PreferencesService.StartedWithRulers = WordApp.Application.ActiveWindow.DisplayRulers;
            }

            // Revisions and rulers are hidden in Always mode, or when revisions were shown at the
            // start. In Sometimes mode with revisions already hidden, the view is left as it is.
            if (PreferencesService.RevMode == RevisionsMode.Always || PreferencesService.StartedWithRevisions)
            {
                // The warning is skipped entirely when the MultiDoc setting is on, or once the
                // user has asked not to see it again.
                if (PreferencesService.RevisionsModeWarning && !Settings.Default.MultiDoc)
                {
                    // The using block disposes the ConfirmBox once it is closed, after its
                    // checkbox state has been read.
                    using (var askBox = new ConfirmBox(
                               $"When {applicationName} is running in revisions mode, revisions and rulers are hidden. When you close {applicationName}, they will re-appear.",
                               false, "Revisions Mode"))
                    {
                        askBox.StartPosition = FormStartPosition.CenterParent;
                        var result = askBox.ShowDialog();
                        if (DialogHelper.IsYesOrOK(result))
                        {
                            // Ticking the checkbox stores RevisionsModeWarning as false. The
                            // choice is only saved when the dialog ends with Yes or OK.
                            PreferencesService.RevisionsModeWarning = !askBox.StopShowingCheckbox;
                            PreferencesService.Write();
                        }
                    }
                }

                Model.blnSelectionSearch = true;
                // Hiding revisions and rulers only changes the view of the document and window;
                // the text and the tracked changes are untouched.
                Model.docTesting.ShowRevisions = false;
                WordApp.Application.ActiveWindow.DisplayRulers = false;
            }
        }
        else if (blnExistingSelectionModeStatus)
        {
            // Reached when the mode goes from on to off during a run. The user is told to restart,
            // and the saved view is restored. These lines only ever switch revisions and rulers
            // back on, never off.
            DialogHelper.ShowBox(this, $"To change modes, please restart {applicationName}", "",
                MessageBoxButtons.OK, MessageBoxIcon.None);

            if (PreferencesService.StartedWithRevisions)
                Model.docTesting.ShowRevisions = true;
            if (PreferencesService.StartedWithRulers)
                WordApp.Application.ActiveWindow.DisplayRulers = true;
        }
    }

    #endregion

    #region " media update routines "

    // This method creates the table of abbreviations.
    public string GenerateAbbreviationTable()
    {
        string acronymTableReport;

        // Refreshing first makes strDocText and the bookmark sections current before the acronym
        // list is built from them.
        RefreshDocText();

        // A Word document with no content still holds its final paragraph mark, so its text has
        // length 1. In that case the method returns an empty string without showing any message.
        if (Model.docRange.Text.Length <= 1)
        {
            return string.Empty;
        }

        // Bind yields None when the current style is missing or has no results for the
        // abbreviations-without-definitions check. Either case falls back to an empty
        // StyleResults.
        var res = StyleService.GetStyle(Model.CurrentStyle)
            .Bind(s => s.GetStyleResultsForCheck(CheckTypes.AbbrevWithoutDefinitions));

        var strings = res.IfNone(() => new StyleResults());

        // The list is drawn from strDocText, so it includes footnote and endnote text whenever
        // RefreshDocText appended it.
        var list =
            TableOfAcronymsGenerator.GetAcronymList(Model, strDocText, strings);

        acronymTableReport = TableOfAcronymsGenerator.GenerateTableOfAcronymsReport(ReportTypes.TableOfAbbreviations, list);

        // An empty report means no abbreviations were found; the user is told so and no table
        // entry is selected.
        if (string.IsNullOrEmpty(acronymTableReport))
        {
            DialogHelper.ShowBox(this, StringResource.no_abbreviations_were_found, "", MessageBoxButtons.OK);
        }
        else
        {
            // The table entry is selected through the dispatcher, so that call runs on the thread
            // that owns it.
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => AcronymsHelper.SelectAbbreviationsTableEntry(acronymTableReport));
        }

        // BeginInvoke queues the view invalidation on this control's thread, to run after the
        // current work ends.
        BeginInvoke(() => Model.InvalidateView());
        oWait.Hide();
        return acronymTableReport;
    }

    /// <summary>
    /// Sets each of the five match and task list boxes to a 20-pixel row height, scaled for the
    /// screen DPI by GetDPISize.
    /// </summary>
    private void StartCustomBox()
    {
        // the default Xlistbox items, set earlier with ResizeFonts, are changed to 16 in a resourcefile. We want
        // to beef them up because we can have more complicated errors showing.
        TaskListContainer.MainMatchListbox.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
        TaskListContainer.ReverseMatchListbox.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
        TaskListContainer.ExtraMainMatchListbox.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
        TaskListContainer.ExtraReverseMatchListbox.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
        TaskListContainer.AdditionalTasksListbox.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
    }

    /// <summary>
    /// Adds a new ErrorItem to the list or updates the one at itemnumber. fulltext can mark a bold
    /// middle part with two bars. Text shown in the list has its ampersands escaped; in Replace
    /// mode the unescaped combined text is also stored in oListDescriptions.
    /// </summary>
    private void FillItem(ListBox list, string fulltext, TrafficLight colour,
                      ErrorType errorType, AddOrReplace action,
                      MyListBoxProperties oListDescriptions,
                      CheckType currentCheck, bool showActionButton = true,
                      int itemnumber = 0, EventHandler onClick = null)
    {
        string mainText = string.Empty;
        string boldText = string.Empty;
        string endText = string.Empty;

        // A null or empty fulltext becomes a single space, so Split below always has something to
        // split and the item is never blank.
        if (string.IsNullOrEmpty(fulltext))
        {
            // handle the case where a variable is passed which consists of a Nothing string
            fulltext = " ";
        }
        // GetUpperBound(0) is the number of bars found. For example "a |ON THEIR| OWN" gives three
        // parts: "a ", "ON THEIR" and " OWN".
        var texts = fulltext.Split('|');
        if (texts.GetUpperBound(0) == 0)
        {
            mainText = texts[0];
        }
        else if (texts.GetUpperBound(0) == 2) // one for each part of see '|ON THEIR|OWN' as an example
        {
            mainText = texts[0];
            boldText = texts[1];
            endText = texts[2];
        }
        else
        {
            // Any bar count other than zero or two is not treated as markup, so the bars are
            // dropped and everything becomes plain main text. For example "x|y" becomes "xy".
            mainText = fulltext.Replace("|", string.Empty);
        }

        // handle ellipses specially because we have those leading and trailing ellipses to indicate missing text. So remove those for display purposes only
        // replaceelipses is actually also used to change the buttons, but by the time we reach here we have already copied the ellipses in the replaced text in the daughter routine
        if ((currentCheck != null) && (currentCheck == TorvoTor.PerfectIt.Core.Checks.Ellipses.CheckType))
        {
            // Only leading ellipsis characters are trimmed from the main text and trailing ones
            // from the end text. Text with no bars has an empty end text, so a trailing ellipsis
            // on it stays.
            mainText = mainText.TrimStart('…');
            endText = endText.TrimEnd('…');
        }

        // we need to escape "&" but only if we're not trying out a replacement; in this case we've already escaped it
        if (action == AddOrReplace.Add)
        {
            // Add appends a new ErrorItem at the end of the list, so itemnumber and
            // oListDescriptions are not used on this path.
            list.Items.Add(new ErrorItem(AmpersandEscaper.Escape(mainText), colour, AmpersandEscaper.Escape(boldText),
                AmpersandEscaper.Escape(endText), errorType, showActionButton, onClick));
        }
        else if (action == AddOrReplace.Replace)
        {
            // An item that is not an ErrorItem gives null and is left alone, but its description
            // is still recorded below. An itemnumber outside the list throws from the Items
            // indexer.
            var foundItem = list.Items[itemnumber] as ErrorItem;
            if (foundItem != null)
            {
                foundItem.ShowText = AmpersandEscaper.Escape(mainText);
                foundItem.BoldText = AmpersandEscaper.Escape(boldText);
                foundItem.EndText = AmpersandEscaper.Escape(endText);
                foundItem.Light = colour;
                foundItem.ErrorType = errorType;

                // A null onClick keeps the handler the item already had instead of clearing it.
                if (onClick is not null)
                {
                    foundItem.OnClick = onClick;
                }
            }

            // In any case, we need to remember what has been changed because later A-I-W checks may have been run, so the list of errors may be out of order.
            // We need to put the right error into the right place. (This is part of Game Show logic).
            oListDescriptions.arrListBoxCurrentText[Model.PointInFunctionOnScreen, itemnumber] = mainText + boldText + endText;
            // Refresh repaints the list, because the item was changed in place and the list box is
            // not told about that change.
            list.Refresh();
        }
    }

    /// <summary>
    /// GetFocus gives the handle of the window with keyboard focus, and FromChildHandle walks up
    /// its parents to the first WinForms control. The result is null when the focused window
    /// belongs to no such control.
    /// </summary>
    public static Control FindFocusedControl()
    {
        return Control.FromChildHandle(WinAPI.GetFocus());
    }
    #endregion

    #region " dealing with keypresses "

    /// <summary>
    /// Routes shortcut and navigation keys inside the pane. Ctrl+F, Alt+1 and Alt+2 are handled
    /// first. Other keys pass a gate and then move focus between list boxes, replace boxes and
    /// search entries according to the name of the focused control. The result is true only when
    /// some branch acted on the key; a hidden pane always gives false.
    /// </summary>
    public async Task<bool> KeyDownMessage(object sender, ADXKeyDownEventArgs e)
    {
        var returnResult = false;

        // Each key code and the final result are written to the console, which helps when tracing
        // how a key was routed.
        Console.WriteLine($"ADXKeydown: {e.vkCode}");
        // A pane that is not visible never handles a key, so the method returns false.
        if (this.Visible)
        {
            switch (e.vkCode)
            {
                // Virtual-key code 70 is F. With Ctrl it reveals and lays out the check tiles,
                // then focuses them; if there are no tiles the key is left unhandled.
                case 70 when (e.ctl):
                    // Find
                    if (TaskListContainer.Checks is not null)
                    {
                        TaskListContainer.Checks.Visible = true;
                        TaskListContainer.Checks.PerformLayout();
                        TaskListContainer.Checks.FocusTileChecks();
                        returnResult = true;
                    }
                    else
                    {
                        return false;
                    }
                    break;

                // Code 49 is the 1 key. Because case labels are tried in order, Alt+1 is always
                // taken here and never reaches the default branch.
                case 49 when e.alt:
                    // the indicator pane
                    //alt +1
                    Indicators.Activate();
                    returnResult = true;
                    break;

                // Code 50 is the 2 key. Alt+2 is only handled while WordApp.IsOn; otherwise it
                // falls to the default branch.
                case 50 when this.WordApp.IsOn && e.alt:
                    //alt+2

                    ActivateFocusOnTaskList();
                    returnResult = true;
                    break;

                default:
                {
                    // actions handled by PerfectItoptions
                    if (TaskListContainer.CurrentlyShowingTabName == TaskListContainer.AdditionalTasksTabName && PreferencesService.ShowTips && e.alt && e.vkCode == 49 /* alt + 1*/)
                    {
                        new PreferencesLoad().ShowTips(this);
                        returnResult = true;
                    }
                    // Up and down arrows count as scroll keys only on the main and extra tabs,
                    // which lets them through the gate below even with Alt or Ctrl held.
                    var willScroll = (TaskListContainer.CurrentlyShowingTabName == TaskListContainer.MainTabName || TaskListContainer.CurrentlyShowingTabName == TaskListContainer.ExtraTabName) &&
                                     (e.vkCode == 40 /* down */ || e.vkCode == 38 /* up */ );

                    // Keys with Alt or Ctrl held are ignored unless they are scroll keys or
                    // allowed Alt combinations. Plain keys always pass the gate.
                    if ((e.alt == false && e.ctl == false) || willScroll || IsAllowedAltArrow(e) || IsAllowedAltSpace(e))
                    {
                        try
                        {
                            // the only non-ctl character we want to process otherwise is down which allows them to tab back in. If we don't do it this way then we get a reaction of exactly twice because
                            // otherwise both form and activecontrol will process the vkcode. The down code shouldn't be processed by the fromparenthandle code
                            if (SomeSpacing.IsNonNumericCharacterKey(e.vkCode) == false && e.vkCode != 40 && e.vkCode != 192 && e.vkCode != 38)
                            {
                                return false;
                            }

                            Control thisFocus = null;

                            // ActiveControl is only read once the pane's window handle exists;
                            // before that thisFocus stays null and the key is not handled.
                            if ( this.Handle != IntPtr.Zero )
                                thisFocus = TaskListContainer.ActiveControl;

                            // if this is null, we haven't got focus and we might just be out to lunch, thus we shouldn't process
                            if (thisFocus == null)
                            {
                                return false;
                            }
                            else if (thisFocus != null && thisFocus.Handle != IntPtr.Zero)
                            {
                                bool foundinnonZeroBranch = false;
                                string strActiveControl = thisFocus.Name;

                                // This first switch matches the name after RemoveEnd and is tried
                                // before the exact-name switch. A matching case sets
                                // foundinnonZeroBranch, which makes the code skip the second
                                // switch.
                                switch (strActiveControl.RemoveEnd())
                                {
                                    // This case applies only while the first additional entry is
                                    // visible: down moves into the entries and backtick moves to
                                    // the search box.
                                    case nameof(TaskListContainer.AdditionalTasksListbox) when this.TaskListContainer.AdditionalTasksHolder.FirstAdditionalEntry.Visible:
                                    {
                                        foundinnonZeroBranch = true;
                                        if (e.vkCode == 40)
                                        {
                                            // down
                                            this.TaskListContainer.AdditionalTasksHolder.FirstAdditionalEntry.Focus();
                                            returnResult = true;
                                        }

                                        if (e.vkCode == 192)
                                        {
                                            // backtick
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }

                                        break;
                                    }

                                    // The number at the end of the focused entry's name must be no
                                    // greater than the entry count, and a next entry must exist.
                                    // When these guards fail, the case below is tried for a
                                    // single-entry list.
                                    case nameof(TaskListContainer.AdditionalTasksHolder.FirstAdditionalEntry) when Convert.ToInt32(strActiveControl.GetEnd()) <=
                                        this.TaskListContainer.AdditionalTasksHolder.AdditionalEntriesCount &&
                                    this.TaskListContainer.AdditionalTasksHolder.NextAdditionalEntry != null:
                                    {
                                        foundinnonZeroBranch = true;
                                        if (e.vkCode == 40)
                                        {
                                            // down
                                            this.TaskListContainer.AdditionalTasksHolder.NextAdditionalEntry.Focus();
                                            returnResult = true;
                                        }

                                        if (e.vkCode == 38)
                                        {
                                            // up
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }

                                        if (e.vkCode == 192)
                                        {
                                            // backtick
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }
                                        break;
                                    }

                                    // With just one entry there is nowhere further to go, so up,
                                    // down and backtick all return focus to the search box.
                                    case nameof(TaskListContainer.AdditionalTasksHolder.FirstAdditionalEntry) when this.TaskListContainer.AdditionalTasksHolder.AdditionalEntriesCount == 1:
                                    {
                                        foundinnonZeroBranch = true;
                                        if (e.vkCode == 38)
                                        {
                                            // up
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }

                                        if (e.vkCode == 192)
                                        {
                                            // backtick
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }

                                        if (e.vkCode == 40)
                                        {
                                            // down
                                            TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                            returnResult = true;
                                        }

                                        break;
                                    }
                                    default:
                                        break;
                                }

                                // Controls not matched above are looked up by their full name. Up
                                // or backtick on a list moves to its replace box, and down or
                                // backtick on a replace box moves back to its list.
                                if (!foundinnonZeroBranch)
                                {
                                    switch (strActiveControl)
                                    {
                                        case nameof(TaskListContainer.MainMatchListbox):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up

                                                TaskListContainer.MainReplaceTextbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ReverseMatchListbox):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up

                                                TaskListContainer.ReverseReplaceTextbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ExtraMainMatchListbox):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up

                                                TaskListContainer.ExtraMainReplaceTextbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ExtraReverseMatchListbox):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up

                                                TaskListContainer.ExtraReverseReplaceTextbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        // A replace box hands focus down to its list only when
                                        // that list has items, so focus never lands on an empty
                                        // list.
                                        case nameof(TaskListContainer.MainReplaceTextbox) when this.TaskListContainer.MainMatchListbox.Items.Count > 0:
                                        {
                                            foundinnonZeroBranch = true;
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 40)
                                            {
                                                // down
                                                TaskListContainer.MainMatchListbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ReverseReplaceTextbox) when this.TaskListContainer.ReverseMatchListbox.Items.Count > 0:
                                        {
                                            foundinnonZeroBranch = true;
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 40)
                                            {
                                                // down
                                                TaskListContainer.ReverseMatchListbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ExtraMainReplaceTextbox) when this.TaskListContainer.ExtraMainMatchListbox.Items.Count > 0:
                                        {
                                            foundinnonZeroBranch = true;
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 40)
                                            {
                                                // down
                                                TaskListContainer.ExtraMainMatchListbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        case nameof(TaskListContainer.ExtraReverseReplaceTextbox) when this.TaskListContainer.ExtraReverseMatchListbox.Items.Count > 0:
                                        {
                                            foundinnonZeroBranch = true;
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 40)
                                            {
                                                // down
                                                TaskListContainer.ExtraReverseMatchListbox.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        // Up or backtick on the apply-style button returns focus
                                        // to the task pane's search entry.
                                        case nameof(TaskListContainer.TaskPane.StyleHolder.ApplyStyleButton):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up
                                                TaskListContainer.TaskPane.SearchEntry.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }

                                        // Up or backtick on the additional tasks list moves focus
                                        // to that tab's search box.
                                        case nameof(TaskListContainer.AdditionalTasksListbox):
                                        {
                                            if (e.vkCode == 192 // backtick
                                                || e.vkCode == 38)
                                            {
                                                // up
                                                this.TaskListContainer.AdditionalTasksHolder.SearchEntry.Focus();
                                                returnResult = true;
                                            }

                                            break;
                                        }
                                        default:
                                            break;
                                    }
                                }

                                // The three field helpers are tried in order and the first that
                                // returns true marks the key handled. They run even when a case
                                // above has already moved focus.
                                if (this.CheckReplaceFields(thisFocus, e.vkCode))
                                {
                                    returnResult = true;
                                }
                                else if (this.CheckNumberedListsFields(thisFocus, e.vkCode))
                                {
                                    returnResult = true;
                                }
                                else if (this.CheckTaskListContainerFields(thisFocus, e.vkCode))
                                {
                                    returnResult = true;
                                }
                            }
                            else
                            {
                                #region " handle calls from the gameshow options, and any other places. This usess findfocusedcontrol, which is perhaps more reliable than thisfocus which is possibly set during the end of the splash "
                                // Reached when the active control has no window handle, so the
                                // control that really holds focus is looked up from the system
                                // instead.
                                thisFocus = FindFocusedControl();
                                string strActiveControl = thisFocus.Name;

                                if (this.CheckNumberedListsFields(thisFocus, e.vkCode))
                                {
                                    returnResult = true;
                                }
                                else
                                {
                                    // The listed text and edit boxes return false, so typing in
                                    // them is not taken over by pane navigation.
                                    switch (strActiveControl)
                                    {
                                        case "FixText1":
                                        case "FixText2":
                                        case "FixText3":
                                        case "FixText4":
                                        case nameof(TaskListContainer.FilterEditBox):
                                        case "ctl04_ctl00_OutputEditBox":
                                        case nameof(TaskListContainer.MainReplaceTextbox):
                                        case nameof(TaskListContainer.ReverseReplaceTextbox):
                                        case nameof(TaskListContainer.ExtraMainReplaceTextbox):
                                        case nameof(TaskListContainer.ExtraReverseReplaceTextbox):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MinQuoteMarkLengthTextbox):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MaxQuoteMarkLengthTextbox):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MinBracesTextbox):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MaxBracesTextbox):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MinQuoteMarkLengthTextboxEX):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MaxQuoteMarkLengthTextboxEX):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MinBracesTextboxEX):
                                        case nameof(TaskListContainer.IndicatorsHolder) + "/" + nameof(TaskListContainer.MaxBracesTextboxEX):
                                        case nameof(TaskListContainer.InternetSearch.InternetEditBox):
                                        {
                                            returnResult = false;
                                            break;
                                        }
                                        default:
                                        {
                                            if (this.CheckReplaceFields(thisFocus, e.vkCode))
                                            {
                                                returnResult = true;
                                            }
                                            else if (this.CheckTaskListContainerFields(thisFocus, e.vkCode))
                                            {
                                                returnResult = true;
                                            }
                                            else
                                            {
                                                // A backtick that no helper handled moves focus to
                                                // the current tile's checks, unless FillHolder is
                                                // showing. The method still returns false for it.
                                                if (e.vkCode == 192 && !this.TaskListContainer.FillHolder.Visible)
                                                {
                                                    TaskListContainer.CurrentActiveTile.FocusTileChecks();
                                                }

                                                returnResult = false;
                                            }

                                            break;
                                        }
                                    }
                                }

                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the navigation code is shown to the user with its
                            // message and stack trace. The method then returns whatever
                            // returnResult held before the failure.
                            System.Windows.Forms.MessageBox.Show("Sorry! Keyboard type-out feature error. (Codes: 1013sht, 6glk, 7msn)" + Environment.NewLine + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace);
                        }
                    }

                    break;
                }
            }
        }

        Console.WriteLine(returnResult);
        return returnResult;
    }

    /// <summary>
    /// Stores the keyboard-mode flag and shows or hides the matching indicator with the same value.
    /// </summary>
    internal void KeyboardOnOff(bool value)
    {
        blnKeyBoardMode = value;
        Indicators.KeyboardVisible=value;
    }

    internal void ChangesOnOff(bool value)
    {
        blnChangesOnly = false;
        Indicators.ChangesVisible = false;
    }
    #endregion
}
