/*
 * Runs the task pane's document-cleaning and report tasks when their buttons or menu items are
 * used. Every try-wrapped click handler follows one shape: it does its work, calls
 * UpdateCompletedTask to mark the selected task entry green, resets the cursor on failure before
 * showing the error form, and resets it again in finally. The space and hidden-text cleanups each
 * build a WildcardFR from the model's document and selection settings. They run it with screen
 * updates turned off, then report how many locations changed. The report tasks build text from the
 * document or from summaryOfChangesLog and show it in a FindReplaceWin on the dispatcher thread.
 */
namespace PerfectIt
{
    using System;
    using static TorvoTor.PerfectIt.Styles.Helpers.StyleServiceExtensions;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Threading;
    using AddinExpress.WD;
    using DynamicData;
    using TorvoTor.Controls.Helpers;
    using TorvoTor.Logging.NLog.Tracer.Adapters;
    using TorvoTor.PerfectIt.DataTypes;
    using TorvoTor.PerfectIt.DataTypes.Application;
    using TorvoTor.PerfectIt.Interop.Word;
    using TorvoTor.PerfectIt.Styles;
    using Models;
    using PerfectIt.DataTypes;
    using PerfectIt.Reports;
    using Shared.Hosts;
    using Word;
    using Word.Services;
    using Word.TaskPaneUI;
    using static TorvoTor.Logging.NLog.Tracer.Adapters.LoggerAdapter;
    using static LanguageExt.CondExt;

    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        #region Object Event Handlers

        /// <summary>
        /// When you press the 'TwoSpacesToOne' button in the Document Cleaning section
        /// </summary>
        public void TwoSpacesToOne_Click(object sender, System.EventArgs e)
        {
            // The inner catch sets the default cursor before the error form appears, and the
            // finally sets it again on both the success and failure paths.
            try
            {
                try
                {
                    // Passing false runs only the pass that collapses runs of spaces, so spaces
                    // just before a paragraph mark are left alone.
                    TwoSpacesToOne(false);
                    // This is reached only if the cleanup did not throw, so a failed run leaves
                    // the task entry's light unchanged.
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces two contiguous spaces with one space
        /// Identifies spaces at the end of a paragraph if asked to do so
        /// </summary>
        public void TwoSpacesToOne(bool trailingSpaces = false)
        {
            // Each cleanup helper creates a fresh WildcardFR and copies the same three settings
            // from the model. A change to how these searches are configured has to be repeated in
            // all three helpers.
            int iLocations;
            WildcardFR oWild;

            oWild = new WildcardFR(SpellingService, Logger, StyleService);
            oWild.selectionSearch = Model.blnSelectionSearch;
            oWild.WordApp = WordApp.Application;
            oWild.docTesting = Model.docTesting;
            // The lambda below may assign the count, but the compiler cannot prove it runs, so the
            // variable needs a value before it is read for the message.
            iLocations = 0;
            // Both replacement passes share one screen-update-disabled run, and the count leaves
            // the lambda through the captured local.
            WordApp.RunProcessWithScreenUpdateDisabled(() => {
                // In Word wildcard syntax " {2,}" matches two or more spaces in a row, so "a   b"
                // with three spaces becomes "a b" and counts as one location.
                iLocations = oWild.ReplaceWild(" {2,}", @" ");
                // The trailing-space pass is skipped once the user has cancelled the first pass.
                if (oWild.CancelClicked == false && trailingSpaces == true)
                {
                    // " {1,}^13" matches one or more spaces followed by a paragraph mark and puts
                    // back "^p", so only the spaces go and the paragraph break stays. Its count is
                    // added to the first pass, giving one total for the message.
                    iLocations = iLocations + oWild.ReplaceWild(" {1,}^13", @"^p");
                }
            });

            // The unit is singular only for exactly one, so the message reads "changed 1
            // location." but "changed 0 locations." or "changed 3 locations.".
            string lis = " location";
            if ((iLocations != 1))
            {
                lis = lis + "s";
            }

            // The count is shown even when it is zero, so the user always gets a result.
            DialogHelper.ShowBox(this, applicationName + " changed " + iLocations + lis + ".", "", MessageBoxButtons.OK, MessageBoxIcon.None);

            // Problems WildcardFR hit during the run are reported after the count message, using
            // the text held by the shared Logger.
            if (oWild.HitError == true)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
            }
        }

        /// <summary>
        /// Removes character styled as Hidden
        /// </summary>
        private void RemoveHiddenText()
        {
            int iLocations;
            WildcardFR oWild;

            // Same setup as the other cleanup helpers, but the only pass is WildcardFR's
            // hidden-text removal.
            oWild = new WildcardFR(SpellingService, Logger, StyleService);
            oWild.selectionSearch = Model.blnSelectionSearch;
            oWild.WordApp = WordApp.Application;
            oWild.docTesting = Model.docTesting;
            iLocations = 0;
            WordApp.RunProcessWithScreenUpdateDisabled(() => { 
                // The reported count is whatever RemoveHiddenText returns.
                iLocations = oWild.RemoveHiddenText(); 
            });

            string lis = " location";
            if ((iLocations != 1))
            {
                lis = lis + "s";
            }

            DialogHelper.ShowBox(this, applicationName + " changed " + iLocations + lis + ".", "", MessageBoxButtons.OK, MessageBoxIcon.None);

            if (oWild.HitError == true)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
            }
        }

        /// <summary>
        /// Removes spaces before points and colons unless these are in numbers for section, subsection etc like 1.1 or 1:1
        /// </summary>
        private void SpacesBeforePunctuation()
        {
            int iLocations;
            WildcardFR oWild;

            // Same setup again; which spaces count as "before punctuation" is decided inside
            // WildcardFR.SpacesBeforePunctuation, not here.
            oWild = new WildcardFR(SpellingService, Logger, StyleService);
            oWild.selectionSearch = Model.blnSelectionSearch;
            oWild.WordApp = WordApp.Application;
            oWild.docTesting = Model.docTesting;
            iLocations = 0;
            WordApp.RunProcessWithScreenUpdateDisabled(() => {
                iLocations = oWild.SpacesBeforePunctuation();
            });

            string lis = " location";
            if ((iLocations != 1))
            {
                lis = lis + "s";
            }

            // Uses the same "location"/"locations" wording as the other cleanup helpers.
            DialogHelper.ShowBox(this, applicationName + " changed " + iLocations + lis + ".", "", MessageBoxButtons.OK, MessageBoxIcon.None);

            if (oWild.HitError == true)
            {
                ShowErrorFormAndContinue(Logger.ToText(), true, () => { });
            }
        }

        /// <summary>
        /// Marks the currently selected additional task as done. It runs on the dispatcher because
        /// it touches the task list box. It resets Model.PointInFunctionOnScreen to 0 in every
        /// case. If the selection is not an ErrorItem, including when nothing is selected, the
        /// reset is the only effect.
        /// </summary>
        private void UpdateCompletedTask()
        {
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => {
                Model.PointInFunctionOnScreen = 0;
                if (TaskListContainer.AdditionalTasksListbox.SelectedItem is ErrorItem oE)
                {
                    // The selected entry is rebuilt with a green light at its own index in Replace
                    // mode. Its text, error type, button and click handler carry over from the old
                    // item, so only the light changes.
                    FillItem(TaskListContainer.AdditionalTasksListbox, oE.ShowText, TrafficLight.Green, oE.ErrorType, AddOrReplace.Replace, oAdditionalTasksListDetails, Model.CurrentCheck, oE.ShowButton, TaskListContainer.AdditionalTasksListbox.SelectedIndex, oE.OnClick);
                }
            });
        }

        /// <summary>
        /// When you press the 'RemoveSpacesAtEndOfParagraphs' button in the Document Cleaning section.
        /// Removes spaces at end of paragraph
        /// </summary>
        private void RemoveSpacesAtEndOfParagraphs_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // Passing true adds the second pass that strips spaces sitting right before
                    // paragraph marks.
                    TwoSpacesToOne(true);
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When the user clicks on the Accept Tracked Changes button
        /// This will accept all Tracked Changes in the document
        /// This operation is non reversible
        /// </summary>
        private void AcceptTrackedChanges_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    DialogResult dia;

                    // With no revisions the handler only tells the user, and the protection check
                    // and confirmation are skipped.
                    if (Model.docTesting.Revisions.Count > 0)
                    {
                        // A document protected to allow only tracked changes is refused with a
                        // message instead of attempting to accept them.
                        if (Model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions)
                        {
                            dia = DialogHelper.ShowBox(this, "All changes will be accepted. This cannot be undone. Are you sure you want to continue?", "Accept changes?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Only a Yes or OK answer accepts the changes. Any other answer leaves
                            // the document as it was.
                            if (DialogHelper.IsYesOrOK(dia))
                                acceptAllChanges();
                        }
                        else
                        {
                            DialogHelper.ShowBox(this, "This document is protected and " + applicationName + " cannot remove tracked changes", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                    else
                    {
                        DialogHelper.ShowBox(this, "No tracked changes have been found", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                    // This runs on every path that did not throw, including "none found",
                    // protected and declined, so the task is marked green in each of those cases.
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When the user clicks on the RemoveComments button
        /// This will iterate through all comments in the document and delete them
        /// This operation is non reversible
        /// </summary>
        private void RemoveComments_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    DialogResult dia;
                    // With no comments the user just gets a message; the delete and its
                    // confirmation are skipped.
                    if (Model.docTesting.Comments.Count > 0)
                    {
                        dia = DialogHelper.ShowBox(this, "This will remove all comment boxes and cannot be undone. Are you sure you want to continue?", "Delete comments?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        // Deletion happens only after a Yes or OK answer.
                        if (DialogHelper.IsYesOrOK(dia))
                        {
                            deleteAllComments();
                        }
                    }
                    else
                        DialogHelper.ShowBox(this, "No comments have been found", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    // As with tracked changes, the entry is marked green whether comments were
                    // deleted, declined or absent.
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When the user clicks on the UpdateCrossReferences button
        /// This will iterate all cross-references in the document and update them
        /// </summary>
        private void UpdateCrossReferences_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // The flag is set only when a matching field is found, so it separates
                    // "updated" from "none found" for the message.
                    var found = false;
                    foreach (Field myField in Model.docTesting.Fields)
                    {
                        // Only REF and SEQ fields are refreshed, each with its own Update call.
                        // Other field types such as TOC or PAGE are left untouched.
                        if (myField.Type == WdFieldType.wdFieldRef || myField.Type == WdFieldType.wdFieldSequence)
                        {
                            myField.Update();
                            found = true;
                        }
                    }
                    // The message reflects whether any matching field existed, not whether any
                    // field's result actually changed.
                    if (found)
                        DialogHelper.ShowBox(this, "All cross-references have been updated", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    else
                        DialogHelper.ShowBox(this, "No cross-references were found in the document", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When you press the 'SummaryOfChanges' button
        /// This shows a report summarising the changes that were made
        /// </summary>
        private void SummaryOfChanges_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // A null or empty log means no changes or suggestions were recorded, so no
                    // report window opens.
                    if (!string.IsNullOrEmpty(summaryOfChangesLog))
                    {
                        var reportText = "";
                        var wordsInDocument = 0;
                        try
                        {
                            // The style setting says whether to ignore footnotes, so its negation
                            // tells ComputeStatistics whether to include footnote and endnote
                            // words in the count.
                            bool includeFootnotesAndEndnotes = !StyleService.GetCurrentStyleIgnoreFootnotes(Model.CurrentStyle);
                            wordsInDocument = Model.docTesting.ComputeStatistics(WdStatistic.wdStatisticWords, includeFootnotesAndEndnotes);
                        }
                        catch
                        {
                            // If counting fails for any reason, the report is still produced with
                            // a word count of 0.
                            wordsInDocument = 0;
                        }
                        // The replacement is written back to the field itself, so it persists for
                        // later calls as well as this report.
                        summaryOfChangesLog = summaryOfChangesLog.Replace("Us@ge tip", "Usage tip");
                        // LogSummary builds a header from the counts, the word total and the start
                        // and end times. Apply appends the stored log to it, and every "\n" then
                        // becomes "\r\n", so "a\nb" turns into "a\r\nb".
                        reportText = SummaryOfChangesService.LogSummary(applicationName, Model.CountTotalLocations, Model.CountFixedLocations, wordsInDocument, startTime, endTime)
                            .Apply(summary => summary + summaryOfChangesLog)
                            .Replace("\n", "\r\n");
                        // The report window is created and shown through the dispatcher because it
                        // is a WPF window whose WindowState is set.
                        PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => {
                            var frd = new FindReplaceWin(Logger, true, false);
                            // The report text and both filter settings are assigned before the
                            // summary tab is chosen, loaded and shown.
                            frd.summaryOfChangesLogStatic = reportText;
                            frd.reportWordsFilter = true;
                            frd.reportWordsFilterType = "changes";
                            frd.ShowTabPage("wb_tabpage_Summary");
                            frd.Load_Summary("wb_tabpage_Summary");
                            frd.WindowState = System.Windows.WindowState.Normal;
                            frd.Show();
                        });
                    }
                    else
                        DialogHelper.ShowBox(this, applicationName + " did not find any suggestions or make any changes.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When you press the 'RemoveSpacesBeforePunctuation' button in the Document Cleaning section
        /// </summary>
        // From function SpacesBeforePunctuation()
        private void RemoveSpacesBeforePunctuation_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // SpacesBeforePunctuation shows its own count message, and the entry is marked
                    // green only after it returns without throwing.
                    SpacesBeforePunctuation();
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When the user clicks on the RemoveDocumentProperties button
        /// This will iterate through all document properties, including custom and delete them
        /// This operation is non reversible
        /// </summary>
        private void RemoveDocumentProperties_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    MetaData metaData;
                    // Built-in properties are deleted first, then custom ones. The confirmation
                    // below appears only if both calls complete without throwing.
                    metaData = new MetaData(Model.docTesting);
                    metaData.DeleteProperties();
                    metaData.DeleteCustomProperties();
                    DialogHelper.ShowBox(this, "Document properties have been cleared.\n\nRun Word's Document Inspector if you want to remove other metadata.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public void GenerateAbbreviationTable_Click(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // The table is generated before the task entry is updated, and a failure
                    // during generation shows the error form instead.
                    GenerateAbbreviationTable();
                    UpdateCompletedTask();
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// When you press the 'Buy Now' button
        /// </summary>
        private void BuyNowButton_Click(System.Object sender, System.EventArgs e)
        {
            // The clicked control is passed straight to BuyButton.
            BuyButton(sender);
        }

        #region Abbreviations

        /// <summary>
        /// This produces a table of abbreviations
        /// </summary>
        public async void tableOfAbbreviationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A menu item with no Tag, or the ribbon's button, runs the "AllAbb" check set.
            // Otherwise the menu item's Tag text names the checks to run.
            await TaskListContainer.TurboListChecks(((sender as ToolStripMenuItem)?.Tag == null ? "AllAbb" : (sender as ToolStripMenuItem).Tag.ToString()), false);
            // This runs only after the awaited checks have finished.
            UpdateCompletedTask();
        }
        #endregion

        public void CompileTextInComments_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // With no document under test yet, the Word application is set up first and
                    // its active document becomes the document under test for this and later
                    // tasks.
                    if (Model.docTesting == null)
                    {
                        SetWordApp();
                        Model.docTesting = WordApp.Application.ActiveDocument;
                    }
                    // Failures while building or opening the report show a short "could not
                    // complete" message instead of the error form, and the task entry is not
                    // marked green in that case.
                    try
                    {
                        // An empty or null report means the document has no comments, so the user
                        // gets a message instead of a window.
                        var commentsReport = TextInCommentsReport.Generate(Model.docTesting);
                        if (!string.IsNullOrEmpty(commentsReport))
                        {
                            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.InvokeOnDispatcher(dispatcher, () => {
                                var frd = new FindReplaceWin(Logger);
                                // The report is passed through reportText, and the window opens on
                                // the same summary tab the changes report uses.
                                frd.reportText = commentsReport;

                                frd.ShowTabPage("wb_tabpage_Summary");
                                frd.Load_Summary("wb_tabpage_Summary");
                                frd.WindowState = System.Windows.WindowState.Normal;
                                frd.Show();
                            });
                        }
                        else
                            DialogHelper.ShowBox(this, applicationName + " did not find any comments.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                        // The entry is marked green both when the report window opens and when no
                        // comments were found.
                        UpdateCompletedTask();
                    }
                    catch (Exception)
                    {
                        DialogHelper.ShowBox(this, applicationName + " could not complete the task.", "", MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                catch (Exception receivedValue2)
                {
                    Cursor.Current = Cursors.Default;
                    ShowErrorFormAndContinue(receivedValue2, sender, true, () => { });
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion
    }
}
