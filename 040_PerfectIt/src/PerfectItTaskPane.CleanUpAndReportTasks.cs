/*
 * Click handlers for the task pane's clean-up and report actions, plus the gate that decides
 * whether a check may run on the active Word document. Each handler works on Model.docTesting
 * inside the same nested try/catch/finally shape: it does its action, shows a result message, then
 * calls RefreshErrorList to redraw the selected task in the list. Failures go to ReportException
 * and the cursor is reset on every exit path. CheckLicenseAndDocument must succeed before checks
 * run: it may show the nag screen, load the licence and bind and validate the document.
 * ResetScreen returns the pane to its start view.
 */
using System;
using System.Windows.Forms;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.Styles.Helpers;
using PerfectIt.Helpers;
using PerfectIt.Models;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        #region Helper methods

        /// <summary>
        /// Redraws the currently selected task as finished. The work runs through
        /// dispatcher.Invoke, which waits for it, so the list is updated before the calling handler
        /// returns. Handlers call this only on their success path, not from their catch blocks.
        /// </summary>
        private void RefreshErrorList()
        {
            dispatcher.Invoke(new Action(delegate
            {
                // The screen position is reset even when nothing is selected.
                Model.PointInFunctionOnScreen = 0;

                // The as cast gives null both when nothing is selected and when the selection is
                // not an ErrorItem; either way no item is redrawn.
                var listItem = GetTaskListPane().ejc.SelectedItem as ErrorItem;

                if (listItem != null)
                {
                    // Every argument is copied from the selected item except the light, which is
                    // forced to Green, and the Replace mode with the current SelectedIndex, so the
                    // item is rewritten in place rather than added.
                    AddOrReplaceErrorItem(GetTaskListPane().ejc, listItem.ShowText, TrafficLight.Green,
                                            listItem.ErrorType, AddOrReplace.Replace, this.additionalTasksListBoxProperties, listItem.ShowButton, GetTaskListPane().ejc.SelectedIndex, listItem.OnClick);
                }

            }));
        }

        private void TwoSpacesToOne_Click2(object sender, EventArgs e)
        {
            // The outer finally resets the cursor even if ReportException itself throws; the inner
            // catch resets it first so the cursor is normal while the error is reported.
            try
            {
                try
                {
                    TwoSpacesToOne(true);

                    // Dislay output
                    RefreshErrorList();
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        private void AcceptAllChanges_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // With zero revisions there is nothing to accept, so only the no_changes
                    // message is shown.
                    if (Model.docTesting.Revisions.Count > 0)
                    {
                        // Only the allow-only-revisions protection blocks accepting here; any
                        // other protection type still reaches the confirmation box.
                        if (Model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions)
                        {
                            DialogResult response = DialogHelper.ShowBox(this,
                                "Are you sure you want to accept all changes in this document?",
                                Properties.Resources.cmdAcceptAll_Click_Confirm,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // acceptAllChanges runs only when the reply counts as Yes or OK;
                            // answering No leaves the revisions untouched.
                            if (DialogHelper.IsYesOrOK(response))
                                acceptAllChanges();
                        }
                        else
                        {
                            // The warning text is the resource string followed by the document
                            // name and the fixed explanation.
                            DialogHelper.ShowBox(this,
                                                        Properties.Resources.cmdAcceptAll_Warning + documentName + "\r\n\r\nThe document has protection set and changes cannot be accepted. Please first disable protection through 'Word > Review > Restrict Editing/Protect Document' and then try again.",
                                                        string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                    }
                    else
                    {
                        DialogHelper.ShowBox(this, Properties.Resources.no_changes, string.Empty,
                            MessageBoxButtons.OK, MessageBoxIcon.None);
                    }

                    // Dislay output
                    RefreshErrorList();

                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        private void UpdateFields_Click(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    bool updated = false;

                    // Every field is visited but only REF and SEQ fields are updated. For example,
                    // a document whose only fields are page numbers leaves updated false and gets
                    // the nothing-more-to-refresh message.
                    foreach (Field d in Model.docTesting.Fields)
                    {
                        if (d.Type == WdFieldType.wdFieldRef || d.Type == WdFieldType.wdFieldSequence)
                        {
                            d.Update();
                            updated = true;
                        }
                    }

                    if (updated == true)
                        DialogHelper.ShowBox(this,
                            Properties.Resources.Refreshcross_references, string.Empty, MessageBoxButtons.OK,
                            MessageBoxIcon.None);
                    else
                        DialogHelper.ShowBox(this,
                            Properties.Resources.Refreshcrossreferences_nomore,
                            string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

                    // Dislay output
                    RefreshErrorList();

                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        private void ShowLogSummary_Click(object sender, EventArgs e)
        {
            try
            {

                try
                {                    // Copy the full log of changes to the clipboard
                    // A null or empty log means nothing was changed, so the message prefixed with
                    // the document name is shown and nothing is copied.
                    if (this.strLog != null && this.strLog != "" && this.strLog.Length > 0)
                    {
                        // Replace log messages
                        this.strLog = this.strLog.Replace(Properties.Resources.frmMain_Paragraphsstarted,
                            Properties.Resources.frmMain_Paragraphsstarted_Clean);

                        // holds the summary text for the dispatcher
                        var summaryState = new SummaryState();

                        // number of words taken from the document
                        int numberOfWordsInDocument;
                        // A failed word count is not fatal: it falls back to 0, and the summary is
                        // still built with that count.
                        try
                        {
                            // The flag is the inverse of the style's ignore-footnotes setting, so
                            // a style that ignores footnotes gives false and footnote words are
                            // left out of the count. It is boxed into an object because
                            // ComputeStatistics takes it by ref.
                            var includeFootnotes = !StyleService.GetCurrentStyleIgnoreFootnotes(Model.CurrentStyle);
                            object includeFootnotesValue = includeFootnotes;
                            numberOfWordsInDocument =
                                Model.docTesting.ComputeStatistics(WdStatistic.wdStatisticWords, ref includeFootnotesValue);
                        }
                        catch
                        {
                            numberOfWordsInDocument = 0;
                        }

                        // The summary from LogSummary is handed to AppendLog through Apply, and
                        // the same wording replacement used on strLog is then applied to
                        // AppendLog's result.
                        summaryState.Summary = CheckRunner
                            .LogSummary(FeaturesService.ApplicationName, Model.arrCountTotalLocations, Model.arrCountFixedLocations, numberOfWordsInDocument, startTime, endTime).Apply(
                                AppendLog).Replace(
                                Properties.Resources.frmMain_Paragraphsstarted,
                                Properties.Resources.frmMain_Paragraphsstarted_Clean);

                        // Copy to the clipboard
                        dispatcher.Invoke(new Action(summaryState.CopyToClipboard));
                    }
                    else
                        DialogHelper.ShowBox(this, this.documentName + Properties.Resources.cmdCopyLog_Click_nothing_changed, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    
                    // Dislay output
                    RefreshErrorList();

                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        /// <summary>
        /// small holder class for the log summary
        /// </summary>
        private class SummaryState
        {
            /// <summary>
            /// Must hold non-empty text when CopyToClipboard runs, because Clipboard.SetText throws
            /// on null or empty text.
            /// </summary>
            internal string Summary;

            public void CopyToClipboard()
            {
                Clipboard.SetText(this.Summary);
                // Cleared after copying so the holder does not keep the summary text.
                this.Summary = string.Empty;
            }
        }

        private void RunCheckAgain_Click(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Re-running this check removes spaces before punctuation, then the selected
                    // task is redrawn.
                    RemoveSpaceBeforePunctuation();

                    // Dislay output
                    RefreshErrorList();
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        private void RemoveMetaData_Click(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    // Built-in properties are deleted before custom ones. The confirmation appears
                    // only if both calls return, because an exception jumps straight to the catch.
                    var myMeta = new MetaData(Model.docTesting);

                    myMeta.DeleteProperties();
                    myMeta.DeleteCustomProperties();

                    DialogHelper.ShowBox(this,
                        Properties.Resources.RefreshMetadata, string.Empty,
                        MessageBoxButtons.OK, MessageBoxIcon.None);

                    // Dislay output
                    RefreshErrorList();
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        private void RunCibCheck_Click(object sender, EventArgs e)
        {
            // The sender is passed on unchanged; the help link depends on which control raised the
            // click.
            OpenHelpLink(sender);
        }

        public void CompileTextInComments_Click(object sender, EventArgs e)
        {
            try
            {

                try
                {
                    // Load in our document and right click object
                    var objMenu = new PerfectItTaskPane.CompileCommentsStateMachine();
                    // ReportText collects the whole report; an empty string at the end means no
                    // comment had text.
                    objMenu.ReportText = string.Empty;
                    // check for active doc object
                    if (this.Model.docTesting == null)
                    {
                        // When no document is bound yet, the active document of the hosting Word
                        // application is taken and stored on the model for later handlers.
                        this.wordApp = base.WordAppObj as Microsoft.Office.Interop.Word.Application;
                        // Get access to the designated document
                        this.Model.docTesting = this.wordApp.ActiveDocument;
                    }
                    // check if there are comments in the document
                    try
                    {
                        // Each comment is read inside its own try, so a comment that throws is
                        // skipped and the others are still reported.
                        foreach (Microsoft.Office.Interop.Word.Comment obj in this.Model.docTesting.Comments)
                        {
                            try
                            {
                                // Load in data for display:
                                // ---> 1. Referred to text (commented text)
                                string strScope = obj.Scope.Text;
                                // ---> 2. Comment Author
                                string strCommentAuthor = obj.Author;
                                // ---> 3. Comment text
                                string strCommentText = obj.Range.Text;
                                // Check for empty comments
                                if (!string.IsNullOrEmpty(strCommentText))
                                {
                                    // Add index
                                    objMenu.ReportText = objMenu.ReportText + "Comment [" + obj.Index.ToString() + "]: " + strCommentText;
                                    // Format  where there is also an author
                                    if (!string.IsNullOrEmpty(strCommentAuthor))
                                    {
                                        // The author line ends with two blank lines. The commented
                                        // text is added only when there is an author, for example
                                        // Comment [3]: text, then By 'Ann', then Text commented
                                        // upon: word.
                                        objMenu.ReportText = objMenu.ReportText + "    By '" + strCommentAuthor + "'" + Environment.NewLine + Environment.NewLine;
                                        // Now append the text commented upon
                                        if (!string.IsNullOrEmpty(strScope))
                                        {
                                            // Check it's not empty after trimming
                                            if (!string.IsNullOrEmpty(strScope.Trim()) && strScope.Length > 1)
                                            {
                                                // The scope must be non-blank after trimming and
                                                // longer than one character before trimming, so a
                                                // scope of "a" is left out even when an author is
                                                // present.
                                                objMenu.ReportText = objMenu.ReportText + "Text commented upon: " + strScope.Trim() + Environment.NewLine + Environment.NewLine + Environment.NewLine;
                                            }
                                        }
                                    }
                                    // Each comment with text gets one more line break, whether or
                                    // not author and scope were added.
                                    objMenu.ReportText = objMenu.ReportText + Environment.NewLine;
                                }
                            }
                            catch (Exception)
                            {
                                // Do nothing
                            }
                        }
                        // Check if we have any comments compiled
                        if (!string.IsNullOrEmpty(objMenu.ReportText))
                        {
                            // send result to the invoker
                            dispatcher.Invoke(new Action(objMenu.ShowReport));
                        }
                        else
                            DialogHelper.ShowBox(this, documentName + Properties.Resources.cmdCopyComments_Click_nocomments, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);

                        // Dislay output
                        RefreshErrorList();
                    }
                    catch (Exception)
                    {
                        // Reached when the comment collection itself cannot be read; this path
                        // shows a different message and skips RefreshErrorList.
                        DialogHelper.ShowBox(this, documentName + Properties.Resources.cmdCopyComments_Click_nocomments_anymore, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                }
                catch (Exception ex)
                {
                    Cursor.Current = Cursors.Default;
                    ReportException(ex, sender, true);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            } // try-catch-finally
        }

        #endregion Helper methods

        #region Tab_To_Run_In_Checks
        // Triggered by the onload event
        private bool CheckLicenseAndDocument()
        {
            // Assume true
            var boolGoAhead = true;

            // Nag screen section
            if (isLoaded == false && nagType != PerfectIt.DataTypes.NagType.None)
            {
                // The nag screen is shown only while isLoaded is false and a nag type is set; the
                // using block disposes the form after all of its results have been read.
                using (var frmNag = new NagScreen(nagType, Logger, LicenseActivationService, LicenseRegistration, LicenseModel))
                {
                    // Abort cancels the run. A Yes or OK result sets isLoaded, so later calls skip
                    // the nag screen.
                    if (frmNag.ShowDialog() == DialogResult.Abort)
                        // Cancel everything        
                        boolGoAhead = false;
                    else
                    {
                        if (DialogHelper.IsYesOrOK(frmNag.DialogResult))
                            // Skip any more nag screens for the next go including logs
                            isLoaded = true;
                    }
                    // Reset so a stale result is not read again.
                    frmNag.DialogResult = DialogResult.None;
                    // HitError overrides the dialog result: it stops the run and shows the error
                    // form with the logger's text.
                    if (frmNag.HitError)
                    {
                        boolGoAhead = false;
                        
                        // Display the general error message and report the install failure
                        ShowErrorFormAndContinue(Logger.ToText(), true);
                    }
                    else
                    {
                        // Without an error the licence is re-read and verified even after Abort. A
                        // verified licence changes the pane title and sets hideSecondaryButtons.
                        LoggerFileRedirect.SwitchToFileLogger(Logger);

                        LicenseModel.CurrentLicense = LicenseRegistration.ReadInstalledLicense();
                        if (LicenseModel.CurrentLicense != null && LicenseRegistration.VerifyLicense(LicenseModel.CurrentLicense))
                        {
                            Text = this.documentName + VersionHelper.Beta + " (licensed to " + LicenseModel.CurrentLicense.Name;
                            hideSecondaryButtons = true;
                        }
                    }
                }
            }

            // We have data to run on in the doc (options workings)
            if (boolGoAhead == true)
            {
                // (1) Set the object of the document (we do this just in case PerfectIt is activated after the document is loaded [scenario 1])
                if (Model.docTesting == null)
                {
                    // A COMException while reading ActiveDocument is turned into null, which leads
                    // to the cannot-access message below.
                    try
                    {
                        // (2) See we can actually get at the document
                        Model.docTesting = this.wordApp.ActiveDocument;
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        Model.docTesting = null;
                    }
                }

                // (3) Do a continuation check
                if (Model.docTesting != null)
                {
                    // (4) We must not allow running in protected modes
                    switch (Model.docTesting.ProtectionType)
                    {
                        // Only an unprotected document may be checked; every other protection type
                        // stops the run.
                        case WdProtectionType.wdNoProtection:
                            {
                                // Do nothing
                                break;
                            }
                        default:
                            {
                                boolGoAhead = false;
#pragma warning disable 618
                                // Messages appear only when MultiDoc is off, so in multi-document
                                // mode these refusals are silent.
                                if (PerfectIt.Properties.Settings.Default.MultiDoc == false)
                                    DialogHelper.ShowBox(this, "The document is protected. Due to Word limitations, " + this.documentName + " is unable to run.",
                                       string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
#pragma warning restore 618
                                break;
                            }
                    }
                    // (5) Make sure the document contains text
                    if (boolGoAhead)
                    {
                        // Range with both bounds missing covers the whole main text of the
                        // document.
                        Model.docRange = Model.docTesting.Range(Type.Missing, Type.Missing);

                        // Word's document text ends in a paragraph mark, so a length of 1 means an
                        // empty document. Text "a" plus the mark has length 2 and passes.
                        if (!(Model.docRange.Text.Length > 1))
                        {
                            boolGoAhead = false;

                            if (PerfectIt.Properties.Settings.Default.MultiDoc == false)
                            {
                                DialogHelper.ShowBox(this,
                                     "The document is completely empty. " + this.documentName + " requires the document to contain at least one word in order to run.",
                                       string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                            }

                        }
                    } // bool is fine
                } // currently a null document
                else
                {
                    boolGoAhead = false;
                    if (PerfectIt.Properties.Settings.Default.MultiDoc == false)
                    {
                        DialogHelper.ShowBox(this, "PerfectIt has been unable to access your document in Word. " + this.documentName +
                                               " is unable to run.",
                                       string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
                    }
                  
                }

                // Final check
                if (boolGoAhead == false)
                {
                    // In multi-document mode a refusal clears the current check's results count
                    // instead of showing a message.
                    if (PerfectIt.Properties.Settings.Default.MultiDoc)
                    {
                        this.Model.GetCurrentCheckDataModel().arrResultsCount = null;
                    }
                }

            }
            // True only when no step refused the run; callers use it to decide whether a check may
            // start.
            return boolGoAhead;
        }

        #endregion Tab_To_Run_In_Checks

        #region Multicheck Stuff

        private void ShowMultiDocSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The settings dialog is modal and centred on the pane. The multi-check pane is
                // refreshed after the dialog closes, however it was closed.
                using (var view = new PerfectIt.MultiDoc.MultiDocSettingsView(this.MultiDocSettings, this.MultiDocController))
                {
                    view.StartPosition = FormStartPosition.CenterParent;
                    view.ShowDialog();
                    multiCheckPane.RefreshData();
                }
            }
            catch (Exception exception)
            {
                // This handler leaves the cursor as it is and sends any error straight to
                // ReportException.
                ReportException(exception, sender, true);
            }
        }

        #endregion

        private void HidePane_Click(object sender, EventArgs e)
        {
            // The pane is hidden before the reset so it is in its start state when shown again.
            base.Visible = false;
            ResetScreen();
        }

        /// <summary>
        /// Used by several handlers to leave any running check.
        /// </summary>
        internal void ResetScreen()
        {
            // accessed in numerous main methods
            Model.CurrentCheck = TorvoTor.PerfectIt.DataTypes.Checks.CheckType.Empty;

            // Return to this data
            MakeScreen(PerfectIt.DataTypes.CurrentViews.Unknown);

            // Focus goes back to a control on the start buttons pane once the view has been
            // rebuilt.
            GetStartButtonsPane().ehs.Focus();
        }
    }
}
