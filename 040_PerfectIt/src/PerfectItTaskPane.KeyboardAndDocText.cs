/*
 * A Word task pane that turns list-box selections into navigation or task tooltips and builds the
 * document text that the checks search. It also sets show-markup and ruler state around a check
 * and fills or updates error rows in list boxes. The helpers size list items and pick icons by
 * DPI, and they switch keyboard mode and the pane's native enabled state. PrepareDocumentText and
 * ApplyRevisionsMode share Model, and both read the document through Model.docTesting and
 * Model.docRange.
 */
using AddinExpress.WD;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Tasks;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using PerfectIt.Helpers;
using PerfectIt.Properties;
using PerfectIt.TaskPaneUI;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        #region Event Handlers

        /// <summary>
        /// Acts only when lstCAMELCASE is the top list box: it sets activeListIndex to 4 and then
        /// jumps to the extra reverse match. Any exception goes to ReportException with the sender.
        /// </summary>
        private void HandleFirstListboxSelected(object sender, EventArgs e)
        {
            try
            {
                if (GetTaskListPane().IsItTopListbox(GetTaskListPane().lstCAMELCASE))
                {
                    activeListIndex = 4;
                    NavigateToExtraReverseMatch();
                }
            }
            catch (Exception ex)
            {
                ReportException(ex, sender, true);
            }
        }

        /// <summary>
        /// Mirrors the handler above for lstABBR, using the same index 4 but navigating to the
        /// extra main match instead.
        /// </summary>
        private void HandleSecondListboxSelected(object sender, EventArgs e)
        {
            try
            {
                if (GetTaskListPane().IsItTopListbox(GetTaskListPane().lstABBR))
                {
                    activeListIndex = 4;
                    NavigateToExtraMainMatch();
                }
            }
            catch (Exception ex)
            {
                ReportException(ex, sender, true);
            }
        }

        private void HandleTaskListSelected(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, so the guard skips lookup.
                // Otherwise the row position itself becomes the task id, so row 2 looks up TaskId
                // 2.
                if (GetTaskListPane().IsItTopListbox(GetTaskListPane().lstGroupNames) && GetTaskListPane().lstGroupNames.SelectedIndex > -1)
                {
                    CurrentCheckInfoPane cip = GetCurrentCheckInfoPane();

                    Option<TaskType> tt = TaskTypes.GetById(TaskId.New(GetTaskListPane().lstGroupNames.SelectedIndex));
                    // If no task type has that id, the description of TaskType.Empty is shown
                    // instead of throwing.
                    cip.SetToolTipText(tt.IfNone(TaskType.Empty).Description.Value);
                }
            }
            catch (Exception ex)
            {
                ReportException(ex, sender, true);
            }
        }

        /// <summary>
        /// Polls StyleService until the style exists or maxAttempts retries are used, sleeping one
        /// second and logging an instruction after each miss. With maxAttempts 3 that is up to four
        /// lookups and about three seconds of blocking on the calling thread. With 0 or a negative
        /// value only the first lookup runs. The result is None if the style never appears.
        /// </summary>
        private Option<StyleDefinition> WaitForStyleDefinition(StyleId styleId, int maxAttempts)
        {
            int recursion = 0;
            Option<StyleDefinition> MyStyle = StyleService.GetStyle(styleId);

            while (MyStyle.IsNone && recursion < maxAttempts) {
                cap.AddInstruction("No style definition (" + styleId.Name, string.Empty);
                System.Threading.Thread.Sleep(1000);
                MyStyle = StyleService.GetStyle(styleId);
                recursion++;
            }

            return MyStyle;
        }

        /// <summary>
        /// Refreshes section bookmarks, then sets currentFilter (raw document text) and
        /// currentTitle (text without insertion markers) for the checks to search.
        /// </summary>
        private void PrepareDocumentText()
        {
            int theSectIntCount = Model.docTesting.Bookmarks.Count;

            // In changes-only mode the count is raised to the highest n among bookmarks named
            // PERFIT<n>, compared case-insensitively. For example, three bookmarks including
            // perfit12 give 12.
            if (blnChangesOnly == true)
            {
                if (theSectIntCount > 0)
                {
                    foreach (Bookmark theSectBooky in Model.docTesting.Bookmarks)
                    {
                        // Any failure on one bookmark, such as OverflowException from
                        // Convert.ToInt32 on a very long digit run, is swallowed and the scan
                        // continues.
                        try
                        {
                            string theSectBok = theSectBooky.Name.ToUpper();
                            int theSectBokLength = theSectBok.Length;
                            int theSectBokInt = 0;
                            // Length above 6 requires at least one character after the prefix.
                            if (theSectBokLength > 6 && theSectBok.Substring(0, 6) == "PERFIT")
                            {
                                string theSectBokOmni = theSectBok.Substring(6, (theSectBokLength - 6));
                                // A non-numeric suffix leaves theSectBokInt at 0, so it can never
                                // raise the count.
                                if (theSectBokOmni.IsNumeric())
                                {
                                    theSectBokInt = Convert.ToInt32(theSectBokOmni);
                                }
                                if (theSectBokInt > theSectIntCount)
                                    theSectIntCount = theSectBokInt;
                            }
                        }
                        catch { }
                    }
                }
            }

            // Because && binds tighter than ||, this runs when the count is positive or when
            // existing sections already hold bookmark ranges. A null Sections is replaced by
            // SectionsData.Empty first.
            if ((theSectIntCount > 0) || Model.Sections != null && Model.Sections.BookmarkRanges.Any())
            {
                Model.Sections = (Model.Sections ?? SectionsData.Empty).PopulateBookmarks(Model.docTesting.Bookmarks);
            }

            // When not busy, the range is reset to the whole main story and both strings are
            // rebuilt. When busy, only currentFilter is re-read from the current range and
            // currentTitle keeps its old value.
            if (!isBusy)
            {
                Model.docRange.SetRange(0, Model.docTesting.Content.End);

                currentFilter = Model.docRange.Text;
                currentTitle = currentFilter.Replace(TrackedChangeReplacements.CHANGE_INS, string.Empty);

                // Footnote and endnote text is appended to both strings unless the current style
                // ignores footnotes or no gathered text exists.
                if (!StyleService.GetCurrentStyleIgnoreFootnotes(Model.CurrentStyle) && GetGatherInfo() != null && !string.IsNullOrEmpty(GetGatherInfo().footAndEndnoteText))
                {
                    currentFilter += GetGatherInfo().footAndEndnoteText;
                    currentTitle += GetGatherInfo().footAndEndnoteText;
                }
            } else
                currentFilter = Model.docRange.Text;
        }

        /// <summary>
        /// Sets Model.blnSelectionSearch from the revisions-mode preference and the document's
        /// revision state. It then hides markup and rulers when search turns on, or restores them
        /// when it turns off.
        /// </summary>
        private void ApplyRevisionsMode()
        {
            // The previous value lets the code tell a fresh switch-on or switch-off from a repeat
            // call.
            bool blnCurrentSel = Model.blnSelectionSearch;

            if (PreferencesService.RevMode == RevisionsMode.Always)
                Model.blnSelectionSearch = true;
            else if (PreferencesService.RevMode == RevisionsMode.Start)
            {
                // Start mode turns search on if the range has any revisions or tracking is on.
                // Otherwise the existing value is left alone.
                if (Model.docRange.Revisions.Count > 0 || Model.docTesting.TrackRevisions == true)
                    Model.blnSelectionSearch = true;
            }
            else if (PreferencesService.RevMode == RevisionsMode.Never)
            {
                Model.blnSelectionSearch = false;
                // Never mode forces search off. With more than 5 revisions or tracking on, and
                // markup visible, the user is asked; a yes saves Start as the new preference and
                // turns search on for this run.
                if (Model.docRange.Revisions.Count > 5 || Model.docTesting.TrackRevisions == true)
                {
                    if (Model.docTesting.ShowRevisions == true)
                    {
                        DialogResult dr = DialogHelper.ShowBox(this, ("Your document is in track changes mode. PerfectIt's checks won't display correctly while show markup is on, do you want to turn show markup off for " + documentName + "'s checks, they'll be turned back on automatically afterwards?"), "PerfectIt", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogHelper.IsYesOrOK(dr))
                        {
                            PreferencesService.RevMode = RevisionsMode.Start;
                            PreferencesService.Write();

                            Model.blnSelectionSearch = true;
                        }
                    }
                }
            }

            if (Model.blnSelectionSearch)
            {
                // The original markup and ruler state is saved only on the off-to-on switch, so a
                // repeat call cannot overwrite it with the already-hidden values.
                if (!blnCurrentSel)
                {
                    PreferencesService.StartedWithRevisions = Model.docTesting.ShowRevisions;
                    PreferencesService.StartedWithRulers = wordApp.ActiveWindow.DisplayRulers;
                }

                // Markup is hidden only in Always mode or when the document started with markup
                // shown.
                if (PreferencesService.RevMode == RevisionsMode.Always || PreferencesService.StartedWithRevisions == true)
                {
                    // The notice appears only while its preference is set and the MultiDoc setting
                    // is off. Confirming with the stop-showing box ticked clears the preference
                    // and saves it.
                    if (PreferencesService.RevisionsModeWarning && !Settings.Default.MultiDoc)
                    {
                        using (ConfirmBox cb = new ConfirmBox("PerfectIt has turned off show markup for " + documentName + "'s tests because you need " + documentName + " to see all potential changes.", false, "Okay", false, string.Empty, string.Empty)
                        {
                            StartPosition = FormStartPosition.CenterParent
                        })
                        {
                            if (DialogHelper.IsYesOrOK(cb.ShowDialog()))
                            {
                                PreferencesService.RevisionsModeWarning = !cb.StopShowingCheckbox;
                                PreferencesService.Write();
                            }
                        }
                    }

                    Model.blnSelectionSearch = true;
                    Model.docTesting.ShowRevisions = false;
                    wordApp.ActiveWindow.DisplayRulers = false;
                }
            }
            else
            {
                // On the on-to-off switch, the user is told, and markup and rulers are restored
                // only if they were on when search began.
                if (blnCurrentSel == true)
                {
                    DialogHelper.ShowBox(this, "Turned show markup back on after PerfectIt's check." + documentName, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

                    if (PreferencesService.StartedWithRevisions == true)
                        Model.docTesting.ShowRevisions = true;
                    if (PreferencesService.StartedWithRulers == true)
                        wordApp.ActiveWindow.DisplayRulers = true;
                }
            }
        }

        private void GetListBoxItemCount(ListBox lb)
        {
            int items = lb.Items.Count;
        }

        /// <summary>
        /// Gives five task-list controls a row height of 20 passed through GetDPISize, so rows
        /// follow the screen scale.
        /// </summary>
        private void ApplyListItemHeights()
        {
            GetTaskListPane().btnNormalSettings.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
            GetTaskListPane().btnResetFindReplaces.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
            GetTaskListPane().lstABBR.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
            GetTaskListPane().lstCAMELCASE.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
            GetTaskListPane().lstGroupNames.ItemHeight = TorvoTor.Controls.Utilities.Utils.GetDPISize(20);
        }
        #endregion
        /// <summary>
        /// Returns one of three icon kinds (imgType 0, 1 or 2) for the current DPI tier: at most
        /// 96, 120 and up, 144 and up, or 192 and up. Higher tiers are tested first so the ranges
        /// don't overlap; at 150 DPI, imgType 1 gives LoadImage14. Any other imgType returns null.
        /// </summary>
        private Image GetDpiIcon(int imgType)
        {
            var scaleFactor = TorvoTor.Controls.Utilities.Utils.DPI;

            if (scaleFactor <= 96)
            {
                switch (imgType)
                {
                    case 0:
                        return ImageResources.LoadImage16();
                    case 1:
                        return ImageResources.LoadImage12();
                    case 2:
                        return ImageResources.LoadImage20();
                }
            } else if (scaleFactor >= 192)
            {
                switch (imgType)
                {
                    case 0:
                        return ImageResources.LoadImage19();
                    case 1:
                        return ImageResources.LoadImage15();
                    case 2:
                        return ImageResources.LoadImage23();
                }
            } else if (scaleFactor >= 144)
            {
                switch (imgType)
                {
                    case 0:
                        return ImageResources.LoadImage18();
                    case 1:
                        return ImageResources.LoadImage14();
                    case 2:
                        return ImageResources.LoadImage22();
                }
            } else if (scaleFactor >= 120)
            {
                switch (imgType)
                {
                    case 0:
                        return ImageResources.LoadImage17();
                    case 1:
                        return ImageResources.LoadImage13();
                    case 2:
                        return ImageResources.LoadImage21();
                }
            }
            return null;
        }

        #region Private & Public Methods
        /// <summary>
        /// Splits theFoundWord on '|' into show, bold and end text. One part fills only the show
        /// text, and three parts fill all three. Any other count uses the whole string minus "||"
        /// as show text, so "a|b" stays "a|b". A null or empty word becomes "ERROR".
        /// </summary>
        private void AddOrReplaceErrorItem(ListBox theListBox,
            string theFoundWord,
            TrafficLight theTrafficLight,
            ErrorType theErrorType,
            AddOrReplace theAddOrReplace,
            MyListBoxProperties theMyListBoxProperties,
            bool btnThatIsClicked,
            int intInTheListBox,
            EventHandler theClickEvent)
        {
            var strOne = string.Empty;
            var strTest = string.Empty;
            var strTui = string.Empty;

            if (string.IsNullOrEmpty(theFoundWord))
            {
                theFoundWord = "ERROR";
            }
            var arrTest = theFoundWord.Split('|');
            if (arrTest.GetUpperBound(0) == 0)
            {
                strOne = arrTest[0];
            } else if (arrTest.GetUpperBound(0) == 2)
            {
                strOne = arrTest[0];
                strTest = arrTest[1];
                strTui = arrTest[2];
            }
            else
            {
                strOne = theFoundWord.Replace("||", string.Empty);
            }
            // Add appends a new row with ampersand-escaped text. Replace updates the row at
            // intInTheListBox in place only if it is an ErrorItem, keeping its click handler when
            // null is passed.
            if (theAddOrReplace == AddOrReplace.Add)
            {
                theListBox.Items.Add(new ErrorItem(AmpersandEscaper.Escape(strOne), theTrafficLight, AmpersandEscaper.Escape(strTest), AmpersandEscaper.Escape(strTui), theErrorType, btnThatIsClicked, theClickEvent));
            }
            else if (theAddOrReplace == AddOrReplace.Replace)
            {
                if (theListBox.Items[intInTheListBox] is ErrorItem currentItem)
                {
                    currentItem.ShowText = AmpersandEscaper.Escape(strOne);
                    currentItem.BoldText = AmpersandEscaper.Escape(strTest);
                    currentItem.EndText = AmpersandEscaper.Escape(strTui);
                    currentItem.Light = theTrafficLight;
                    currentItem.ErrorType = theErrorType;
                    if (theClickEvent != null)
                    {
                        currentItem.OnClick = theClickEvent;
                    }
                }
                // The unescaped pieces are joined with no separator and stored at row
                // PointInFunctionOnScreen even when the row is not an ErrorItem. The refresh then
                // redraws the changed row.
                theMyListBoxProperties.arrListBoxCurrentText[Model.PointInFunctionOnScreen, intInTheListBox] = strOne + strTest + strTui;
                theListBox.Refresh();
            }
        }

        /// <summary>
        /// GetFocus returns the native handle with keyboard focus, and FromChildHandle walks up its
        /// parents to the owning Control, giving null if none is found.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            return (Control.FromChildHandle(WinAPI.GetFocus()));
        }

        /// <summary>
        /// Keeps the pane's flag and the indicators pane in the same keyboard mode.
        /// </summary>
        internal void SetKeyboardMode(bool enabled)
        {
            blnKeyBoardMode = enabled;
            GetIndicatorsPane().SetKeyboardMode(enabled);
        }

        /// <summary>
        /// The value is always stored, but the native window is enabled or disabled only once its
        /// handle exists; before that, only the field changes.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabledState;
            }

            set
            {
                enabledState = value;
                if (IsHandleCreated)
                    WinAPI.EnableWindow(Handle, enabledState);
            }
        }

        #endregion
    }
}
