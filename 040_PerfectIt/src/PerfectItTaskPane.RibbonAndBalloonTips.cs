/*
 * Ribbon control state, task-pane listbox switching, promotional balloon tips and task-pane
 * hosting details for the PerfectIt pane in Word. Most methods share one tracing pattern: a
 * TraceEnter call with a parameter template and values, a Stopwatch timestamp, a TraceLeave
 * carrying the exception before a bare rethrow on failure, and a plain TraceLeave on success. The
 * balloon tips share state. LegalStyleBalloonTip and ShowMyStyleBalloonTip read persisted counters
 * and flags from PreferencesService.TrackedItems, then set balloonPurpose, balloonShown and
 * balloonTimer. OnBalloonTimerTick later displays the chosen balloon, so a tip is scheduled first
 * and shown on the next tick. The "StyleSelections" counter raised by IncrementLaunchCount is what
 * gates both tips and the balloon-help cutoff.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor.Controls;
using TorvoTor.Controls.Balloons;
using TorvoTor.Controls.Helpers;
using TorvoTor.Controls.Utilities;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using LanguageExt;
using Microsoft.Office.Interop.Word;
using static TorvoTor.PerfectIt.Core.Gather.GatherFromString;
using static PerfectIt.Helpers.DpiScalingHelper;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, ITaskPaneHost
    {
        #region Ribbon Related

        /// <summary>
        /// Toggles the on/off button of the "PerfectIt" ribbon group to the caption in sTurnOff. A
        /// button is renamed only when its caption is the opposite state. For example, "Turn On
        /// PerfectIt" becomes "Turn Off PerfectIt" when sTurnOff is "Turn Off PerfectIt". Any other
        /// sTurnOff value changes nothing.
        /// </summary>
        private void SetMatchButtonCaption(string sTurnOff)
        {
            // Named-placeholder template that the trace logger pairs with the values array passed
            // next to it.
            const string aToggleToMethodParameters = "message = \"{message}\"";
            traceLogger.TraceEnter(
                "PerfectItTaskPane.ToggleToTurnOffState",
                null,
                new[] { aToggleToMethodParameters },
                new object[] { sTurnOff });
            // Raw Stopwatch tick count taken at entry; TraceLeave receives it with a second
            // timestamp so the logger can compute the elapsed time.
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // With no ribbon object the method does nothing and still logs a normal leave.
                // Groups are matched by their exact caption text.
                if (perfectItRibbon != null)
                    foreach (AddinExpress.MSO.ADXRibbonGroup RibbonGroup in perfectItRibbon.PerfectItOwnRibbon.Controls)
                        if (RibbonGroup.Caption == "PerfectIt")
                            foreach (ADXRibbonButton RibbonButton in RibbonGroup.Controls)
                            {
                                // If a button already carries the requested caption, the scan of
                                // this group stops, so repeating a call leaves the ribbon as it
                                // is.
                                if (sTurnOff == RibbonButton.Caption) break;

                                // Only the two known toggle captions qualify. A request for the
                                // state the button is already in was handled by the check above.
                                if ((RibbonButton.Caption == "Turn On PerfectIt" &&
                                     sTurnOff == "Turn Off PerfectIt") ||
                                    (RibbonButton.Caption == "Turn Off PerfectIt" &&
                                     sTurnOff == "Turn On PerfectIt"))
                                {
                                    RibbonButton.Caption = sTurnOff;
                                    // Stops after the first rename, so at most one button per
                                    // "PerfectIt" group changes.
                                    break;
                                }
                            }
            }
            catch (Exception aExc)
            {
                // Logs the leave with the exception attached before rethrowing, so failed calls
                // still get a timed trace entry.
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.ToggleToTurnOffState",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.ToggleToTurnOffState",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Enables or disables every button and drop-down in the "Additional Tools" ribbon group,
        /// except the button captioned "&amp;Options", which is left in whatever state it already
        /// has.
        /// </summary>
        private void SetSecondaryGroupEnabled(bool bEnable)
        {
            const string aEnableRibbonCommandButtonMethodParameters = "bEnable = {bEnable}";
            traceLogger.TraceEnter(
                "PerfectItTaskPane.EnableRibbonCommandButton",
                null,
                new[] { aEnableRibbonCommandButtonMethodParameters },
                new object[] { bEnable });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Controls are told apart by comparing their runtime type's full name as a string.
                // Only these two exact types are touched; any other control kind in the group is
                // skipped.
                if (perfectItRibbon != null)
                    foreach (AddinExpress.MSO.ADXRibbonGroup RibbonGroup in perfectItRibbon.PerfectItOwnRibbon.Controls)
                        if (RibbonGroup.Caption == "Additional Tools")
                            foreach (object oRibbonControl in RibbonGroup.Controls)
                                if (oRibbonControl.GetType().ToString() == "AddinExpress.MSO.ADXRibbonButton")
                                {
                                    // The cast is safe here because the type-name test above has
                                    // just matched ADXRibbonButton.
                                    var RibbonButton = (ADXRibbonButton)oRibbonControl;
                                    // The ampersand marks the access key in the caption, so the
                                    // comparison must include it to recognise the Options button.
                                    if (RibbonButton.Caption != "&Options")
                                        RibbonButton.Enabled = bEnable;
                                }
                                else if (oRibbonControl.GetType().ToString() == "AddinExpress.MSO.ADXRibbonDropDown")
                                {
                                    // The drop-down's Enabled is set through its
                                    // ADXRibbonCustomDropDown base type.
                                    var RibbonDropDown = (ADXRibbonDropDown)oRibbonControl;
                                    ((ADXRibbonCustomDropDown)RibbonDropDown).Enabled = bEnable;
                                }
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.EnableRibbonCommandButton",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.EnableRibbonCommandButton",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        //Enable or Disable the buttons of the PerfectIt ribbon group
        private void SetPrimaryButtonEnabled(bool bEnable)
        {
            // Same walk as SetSecondaryGroupEnabled, but applied to the "PerfectIt" group and
            // limited to buttons. Drop-downs in that group keep their state, and "&Options" is
            // again left alone.
            const string aEnableMainRibbonCommandButtonMethodParameters = "bEnable = {bEnable}";
            traceLogger.TraceEnter(
                "PerfectItTaskPane.EnableMainRibbonCommandButton",
                null,
                new[] { aEnableMainRibbonCommandButtonMethodParameters },
                new object[] { bEnable });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Without a ribbon object nothing changes and a normal leave is logged.
                if (perfectItRibbon != null)
                    foreach (AddinExpress.MSO.ADXRibbonGroup RibbonGroup in perfectItRibbon.PerfectItOwnRibbon.Controls)
                        if (RibbonGroup.Caption == "PerfectIt")
                            foreach (object oRibbonControl in RibbonGroup.Controls)
                                if (oRibbonControl.GetType().ToString() == "AddinExpress.MSO.ADXRibbonButton")
                                {
                                    var RibbonButton = (ADXRibbonButton)oRibbonControl;
                                    // The Options button stays usable whichever way bEnable goes.
                                    if (RibbonButton.Caption != "&Options")
                                        RibbonButton.Enabled = bEnable;
                                }
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.EnableMainRibbonCommandButton",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.EnableMainRibbonCommandButton",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        #endregion

        #region Task Pane Button Events

        /// <summary>
        /// Opens style customisation for the current style. A preparer is built from the style
        /// service and the default MyStyle, and asked to prepare Model.CurrentStyle.
        /// </summary>
        public void buttonSections_Click(object sender, EventArgs e)
        {
            traceLogger.TraceEnter(
                "PerfectItTaskPane.ButtonSectionsClick",
                null,
                new[] { "sender = {sender}", "e = {e}" },
                new object[] { sender, e });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // The preparer needs both the style service and the configured default MyStyle
                // before Prepare can be called.
                var presenter = new TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleCustomizationPreparer(
                        StyleService,
                        Configuration.SingletonServices.DefaultMyStyle);
                    // Prepare returns an Either-shaped result. Match runs exactly one branch:
                    // Right hands the prepared value to CreateStyle, and Left passes the failure
                    // to HandlePrepareFailure.
                    var outcome = presenter.Prepare(Model.CurrentStyle);
                    outcome.Match(
                        Right: r => CreateStyle(r),
                        Left: l => HandlePrepareFailure(l));
                // Runs after either branch, so the current style is re-applied whether preparation
                // succeeded or failed, unless one of the branches threw.
                ApplyStyleSelection(Model.CurrentStyle);
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.ButtonSectionsClick",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.ButtonSectionsClick",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Shows only the main match listbox. Each of the five *Visible methods sets one listbox
        /// visible and the other four hidden, so exactly one is shown afterwards.
        /// </summary>
        public void MainMatchListboxVisible()
        {
            traceLogger.TraceEnter(
                "PerfectItTaskPane.mainMatchListboxVisible",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // GetTaskListPane is called for every assignment rather than cached, so each line
                // acts on whatever pane that method returns at that moment.
                GetTaskListPane().mainMatchListbox.Visible = true;
                GetTaskListPane().extraMainMatchListbox.Visible = false;
                GetTaskListPane().reverseMatchListbox.Visible = false;
                GetTaskListPane().extraReverseMatchListbox.Visible = false;
                GetTaskListPane().AdditionalTasksListbox.Visible = false;
                // Raising the shown listbox to the top of the z-order keeps it in front of the
                // hidden ones that share its area.
                GetTaskListPane().mainMatchListbox.BringToFront();
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.mainMatchListboxVisible",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.mainMatchListboxVisible",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /*
         * Here are some functions that control the display of different list boxes; buttons showing up in different listboxes.
         */
        public void ExtraMainMatchListboxVisible()
        {
            // Shows only the extra main match listbox and hides the other four.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.extraMatchListboxVisible",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                GetTaskListPane().mainMatchListbox.Visible = false;
                GetTaskListPane().extraMainMatchListbox.Visible = true;
                GetTaskListPane().reverseMatchListbox.Visible = false;
                GetTaskListPane().extraReverseMatchListbox.Visible = false;
                GetTaskListPane().AdditionalTasksListbox.Visible = false;
                // Brings the newly visible listbox in front of its siblings.
                GetTaskListPane().extraMainMatchListbox.BringToFront();
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.extraMatchListboxVisible",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.extraMatchListboxVisible",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        public void ReverseMatchListboxVisible()
        {
            // Shows only the reverse match listbox and hides the other four.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.reverseMatchListboxVisible",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                GetTaskListPane().mainMatchListbox.Visible = false;
                GetTaskListPane().extraMainMatchListbox.Visible = false;
                GetTaskListPane().reverseMatchListbox.Visible = true;
                GetTaskListPane().extraReverseMatchListbox.Visible = false;
                GetTaskListPane().AdditionalTasksListbox.Visible = false;
                // Raises the reverse match listbox above the others.
                GetTaskListPane().reverseMatchListbox.BringToFront();
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.reverseMatchListboxVisible",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.reverseMatchListboxVisible",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        public void ExtraReverseMatchListboxVisible()
        {
            // Shows only the extra reverse match listbox and hides the other four.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.extraReverseMatchListboxVisible",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                GetTaskListPane().mainMatchListbox.Visible = false;
                GetTaskListPane().extraMainMatchListbox.Visible = false;
                GetTaskListPane().reverseMatchListbox.Visible = false;
                GetTaskListPane().extraReverseMatchListbox.Visible = true;
                GetTaskListPane().AdditionalTasksListbox.Visible = false;
                // Raises the extra reverse match listbox above the others.
                GetTaskListPane().extraReverseMatchListbox.BringToFront();
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.extraReverseMatchListboxVisible",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.extraReverseMatchListboxVisible",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        public void AdditionalTasksListboxVisible()
        {
            // Shows only the additional tasks listbox and hides the four match listboxes.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.AdditioanlTasksListboxVisible",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                GetTaskListPane().mainMatchListbox.Visible = false;
                GetTaskListPane().extraMainMatchListbox.Visible = false;
                GetTaskListPane().reverseMatchListbox.Visible = false;
                GetTaskListPane().extraReverseMatchListbox.Visible = false;
                GetTaskListPane().AdditionalTasksListbox.Visible = true;
                // Raises the additional tasks listbox above the match listboxes.
                GetTaskListPane().AdditionalTasksListbox.BringToFront();
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.AdditioanlTasksListboxVisible",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.AdditioanlTasksListboxVisible",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        #endregion

        #region Assorted Utilities

        /// <summary>
        /// Track style selector use.
        /// </summary>
        private void IncrementLaunchCount()
        {
            // Adds one to the persisted "StyleSelections" counter. That counter is read by
            // LegalStyleBalloonTip (needs more than 1), ShowMyStyleBalloonTip (needs more than 2)
            // and ResetBalloonHelpAtLimit (acts at exactly 15).
            traceLogger.TraceEnter(
                "PerfectItTaskPane.TrackStyleSelectorUse",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Read, add one, write back. For example, a stored 2 becomes 3, which is the first
                // value that passes ShowMyStyleBalloonTip's threshold.
                int iStyleSelections = PreferencesService.TrackedItems.Get<int>("StyleSelections");
                iStyleSelections = iStyleSelections + 1;
                PreferencesService.TrackedItems.Set("StyleSelections", iStyleSelections);
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.TrackStyleSelectorUse",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.TrackStyleSelectorUse",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Add a prompt for the Legal style if the active document looks like a legal document and the prompt has not been shown before.
        /// </summary>
        public void LegalStyleBalloonTip()
        {
            // Schedules the Legal-style prompt. Each guard must pass, in order. Balloon help must
            // be on. The current style name must not contain "Legal". The persisted promo flag
            // must be unset. No balloon may yet be shown by this pane. The style selector must
            // have been used more than once. The active document must be unprotected or allow only
            // revisions, and its text must be of moderate length and pass IsItALegalDocument.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.LegalStyleBalloonTip",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // IndexOf(string) is a case-sensitive culture comparison, so only a style name
                // containing "Legal" with that capitalisation skips the prompt.
                if (PreferencesService.BalloonHelp == true)
                    if (Model.CurrentStyle.Name.IndexOf("Legal") == -1)
                        if (!PreferencesService.TrackedItems.Get<bool>("PromoBalloonShown"))
                            if (balloonShown == false)
                            {
                                var iStyleSelections = PreferencesService.TrackedItems.Get<int>("StyleSelections");
                                // With a counter of 0 or 1 nothing happens; a counter of 2 or more
                                // lets the document checks run.
                                if (iStyleSelections > 1)
                                    try
                                    {
                                        // The document is cached on the model and only looked up
                                        // when none is held yet.
                                        if (Model.docTesting == null)
                                            try
                                            {
                                                // Reads the host application's active document. A
                                                // COMException, which Word raises when no document
                                                // is active, leaves the cached document null so the
                                                // checks below are skipped.
                                                wordApp = WordAppObj as Microsoft.Office.Interop.Word.Application;
                                                Model.docTesting = wordApp.ActiveDocument;
                                            }
                                            catch (COMException)
                                            {
                                                Model.docTesting = null;
                                            }

                                        if (Model.docTesting != null)
                                        {
                                            var bCheckProtection = true;
                                            var SelectionProtection = Model.docTesting.ProtectionType;
                                            // Only documents with no protection, or protection
                                            // that allows only revisions, go on to be read.
                                            // Comment-only, form or read-only protection leaves
                                            // bCheckProtection false.
                                            switch (SelectionProtection)
                                            {
                                                case WdProtectionType.wdNoProtection:
                                                case WdProtectionType.wdAllowOnlyRevisions:
                                                    break;
                                                default:
                                                    bCheckProtection = false;
                                                    break;
                                            }

                                            if (bCheckProtection)
                                            {
                                                // Passing Type.Missing for both ends makes Range
                                                // cover the document's whole main text.
                                                object rangeStart = Type.Missing;
                                                object rangeEnd = Type.Missing;
                                                Model.docRange = Model.docTesting.Range(ref rangeStart, ref rangeEnd);
                                                var iRangeTextLength = Model.docRange.Text.Length;
                                                // The text must be 2 to 189,999 characters long. A
                                                // document holding only its final paragraph mark has
                                                // length 1 and is skipped, and one of 200,000
                                                // characters is skipped too, so the classifier is
                                                // never run on very large texts.
                                                if (iRangeTextLength > 1 && iRangeTextLength < 190000)
                                                {
                                                    var bIsLegaDocumt = IsItALegalDocument(Model.docRange.Text);
                                                    if (bIsLegaDocumt)
                                                    {
                                                        // The purpose is recorded for the timer tick, which
                                                        // reads it when it displays the balloon.
                                                        balloonPurpose = BalloonPurpose.Legal;
                                                        // The promo flag is persisted when the tip is
                                                        // scheduled, before it is displayed, so the prompt
                                                        // is offered at most once across sessions.
                                                        PreferencesService.TrackedItems.Set(
                                                            "PromoBalloonShown",
                                                            true);
                                                        balloonShown = true;
                                                        // The balloon is not shown here. Enabling the timer
                                                        // defers display to OnBalloonTimerTick.
                                                        balloonTimer.Enabled = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                            }
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.LegalStyleBalloonTip",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.LegalStyleBalloonTip",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Add a prompt for server test if my style is selected often enough but no test completed.
        /// </summary>
        private void ShowMyStyleBalloonTip()
        {
            // Schedules the server-test prompt when MyStyle is the current style, balloon help is
            // on, the prompt has not been shown before, no balloon is pending in this pane, the
            // selector has been used more than twice and no server test has completed.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.MyStyleBalloonTip",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                if (PreferencesService.BalloonHelp == true)
                    if (Model.CurrentStyle.ToString() == Helpers.StyleListHelper.MyStyleName)
                        if (!PreferencesService.TrackedItems.Get<bool>("MyStyleBalloonShown"))
                            if (balloonShown == false)
                            {
                                var iStyleselections = PreferencesService.TrackedItems.Get<int>("StyleSelections");
                                // A counter of 3 or more qualifies. At 2 the tip waits, so the
                                // Legal tip, which needs only 2, gets the first chance.
                                if (iStyleselections > 2)
                                    if (!PreferencesService.TrackedItems.Get<bool>("ServerTestCompleted"))
                                    {
                                        balloonPurpose = BalloonPurpose.MyStyle;
                                        // Like the Legal prompt, the flag is persisted at
                                        // scheduling time so the tip is offered only once.
                                        PreferencesService.TrackedItems.Set(
                                            "MyStyleBalloonShown",
                                            true);
                                        balloonShown = true;
                                        // Display is deferred to the timer tick, which reads
                                        // balloonPurpose.
                                        balloonTimer.Enabled = true;
                                    }
                            }
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.MyStyleBalloonTip",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.MyStyleBalloonTip",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Event to be fired after the server test tip is set to on.
        /// </summary>
        private void OnBalloonTimerTick(object sender, EventArgs e)
        {
            // Displays the balloon chosen by whichever tip method enabled the timer, then turns
            // the timer off so the tick does not repeat.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.Timer_Tick",
                null,
                new[] { "sender = {sender}", "e = {e}" },
                new object[] { sender, e });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // balloonPurpose must be set before the timer is enabled, because this tick reads
                // it.
                ShowBalloon(balloonPurpose);
                balloonTimer.Enabled = false;
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.Timer_Tick",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.Timer_Tick",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Turn balloon help off once the style selections reach the limit.
        /// </summary>
        private void ResetBalloonHelpAtLimit()
        {
            // Switches balloon help off when the "StyleSelections" counter equals exactly 15. At
            // 14 or at 16 the setting is left unchanged.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.DoNotShowPromoTips",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Does nothing when balloon help is already off, so a user's own choice is not
                // rewritten.
                if (PreferencesService.BalloonHelp == true)
                {
                    var iStyleSelections = PreferencesService.TrackedItems.Get<int>("StyleSelections");
                    if (iStyleSelections == 15)
                        PreferencesService.BalloonHelp = false;
                }
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.DoNotShowPromoTips",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.DoNotShowPromoTips",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        #endregion

        /// <summary>
        /// Supplies the Add-in Express framework with TaskpaneContainer as the control type that
        /// hosts this pane's content.
        /// </summary>
        protected override Type GetContainerControlType()
        {
            traceLogger.TraceEnter(
                "PerfectItTaskPane.GetContainerControlType",
                null,
                null,
                null);
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            Type containerType;
            try
            {
                containerType = typeof(TaskpaneContainer);
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.GetContainerControlType",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            // The leave entry records the returned type as its value, with a null template name.
            traceLogger.TraceLeave(
                "PerfectItTaskPane.GetContainerControlType",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                new string[] { null },
                new object[] { containerType });
            return containerType;
        }

        /// <summary>
        /// In an Office host with major version 16 or later that uses the dark gray colour scheme,
        /// the pane takes the theme's region background. Every other case falls back to the base
        /// colour.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                if (addinModule.HostMajorVersion >= 16)
                {
                    var officeColorScheme = addinModule.OfficeColorScheme;
                    if (officeColorScheme == OfficeColorScheme.DarkGray)
                        return ThemeStyle.Region.BackColor;
                }

                return base.BackColor;
            }
        }

        /// <summary>
        /// Keep the pane within its minimum and maximum size while the splitter is moved.
        /// </summary>
        private void OnSplitterMove(object sender, ADXSplitterMoveEventArgs e)
        {
            // Cancels splitter drags that would shrink the pane below compactWidth or grow it
            // beyond maxPaneSize.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.ADXSplitterMove",
                null,
                new[] { "sender = {sender}", "e = {e}" },
                new object[] { sender, e });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // With no Item the size limits are not applied, but needsRedraw is still set
                // below.
                if (Item != null)
                {
                    var splitterDifference = 0;
                    switch (Item.Position)
                    {
                        case ADXWordTaskPanePosition.Left:
                        case ADXWordTaskPanePosition.Right:
                            // A positive difference means the pane is shrinking. For example, if
                            // ClientSize.Width were 300 and the new width 250, the difference is
                            // 50. If compactWidth were 280, 250 falls below it and the move is
                            // cancelled.
                            splitterDifference = ClientSize.Width - e.NewRegionSize.Width;
                            // A drag within the limits, or one that moves away from a violated
                            // limit, is allowed.
                            if (splitterDifference > 0 && e.NewRegionSize.Width < compactWidth)
                                e.Cancel = true;
                            else if (splitterDifference < 0 && e.NewRegionSize.Width > maxPaneSize)
                                e.Cancel = true;
                            break;


                        case ADXWordTaskPanePosition.Top:
                        case ADXWordTaskPanePosition.Bottom:
                            // Docked at the top or bottom, the height is the dimension that
                            // changes, and it is checked against the same compactWidth and
                            // maxPaneSize limits.
                            splitterDifference = ClientSize.Height - e.NewRegionSize.Height;
                            if (splitterDifference > 0 && e.NewRegionSize.Height < compactWidth)
                                e.Cancel = true;
                            else if (splitterDifference < 0 && e.NewRegionSize.Height > maxPaneSize)
                                e.Cancel = true;
                            break;
                    }
                }

                // Set on every splitter move, cancelled or not, so the pane is marked for repaint
                // whatever the outcome.
                needsRedraw = true;
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.ADXSplitterMove",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.ADXSplitterMove",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// handles the completion of a style editing operation.
        /// </summary>
        private void OnStyleCreated(
            object sender,
            EventArgs e)
        {
            // Reacts to a finished style creation by showing a balloon, anchored on the top menu,
            // that names the new custom style.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.StyleCustomizationPreparer_AfterStyleEdited",
                null,
                new[] { "sender = {sender}", "e = {e}" },
                new object[] { sender, e });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Event arguments of any other type yield null through the as-cast and the
                // null-conditional access.
                var styleCreated = (Option<StyleDefinition>)(e as TorvoTor.PerfectIt.StyleSheetEditor.Presenters.StyleCustomizationPreparer.StyleCreatedEventArgs)
                    ?.StyleDefinition;
                // The balloon appears only when the option holds a style. With None nothing is
                // shown.
                styleCreated.IfSome(
                    style =>
                    {
                        DialogHelper.ShowBalloon(
                            GetTopMenu(),
                            StylesUIMessageTextResource.CustomStyleCreatedText(style.Id.Name),
                            StylesUITitleTextResource.NewCustomStyle);
                    });
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.StyleCustomizationPreparer_AfterStyleEdited",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.StyleCustomizationPreparer_AfterStyleEdited",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        private void UpdatePoweredByVisibility(object sender, EventArgs e)
        {
            // Shows or hides the powered-by pane according to ShouldDisplayPoweredByImage, given
            // this control and the current DPI.
            traceLogger.TraceEnter(
                "PerfectItTaskPane.MainForm_BehindFormDisplaying",
                null,
                new[] { "sender = {sender}", "e = {e}" },
                new object[] { sender, e });
            var aStopwatch = System.Diagnostics.Stopwatch.GetTimestamp();
            try
            {
                // Only acts when the event comes from a PerfectItTaskPane; events from any other
                // sender leave the pane's visibility unchanged.
                if (sender is PerfectItTaskPane userControl)
                    GetPoweredByPane().Visible = ShouldDisplayPoweredByImage(
                        userControl,
                        Utils.DPI);
            }
            catch (Exception aExc)
            {
                traceLogger.TraceLeave(
                    "PerfectItTaskPane.MainForm_BehindFormDisplaying",
                    null,
                    aStopwatch,
                    System.Diagnostics.Stopwatch.GetTimestamp(),
                    new[] { "Exception = {exception}" },
                    new object[] { aExc });
                throw;
            }

            traceLogger.TraceLeave(
                "PerfectItTaskPane.MainForm_BehindFormDisplaying",
                null,
                aStopwatch,
                System.Diagnostics.Stopwatch.GetTimestamp(),
                null,
                null);
        }

        /// <summary>
        /// Sets Enabled back to true before hiding, so the pane is not left disabled. The cap
        /// companion is hidden too, when it is not null.
        /// </summary>
        private void HideTaskPane()
        {
            Enabled = true;
            Hide();
            cap?.Hide();
        }

        /// <summary>
        /// Forwards a server test result to MultiDocWriter.AddServerTestResult.
        /// </summary>
        private void QueueServerTestResult(TestData obj0) => MultiDocWriter.AddServerTestResult(obj0);

        /// <summary>
        /// Reports the exception against this pane, with false as the final flag.
        /// </summary>
        private void HandleError(Exception obj0) => ReportException(obj0, this, false);

        /// <summary>
        /// Forwards to the same MultiDocWriter.AddServerTestResult call as QueueServerTestResult.
        /// </summary>
        private void SaveServerTestResult(TestData obj0) => MultiDocWriter.AddServerTestResult(obj0);

        /// <summary>
        /// Takes the combined gather, sections and test results, stores the sections on the model,
        /// and returns RunCheck's Either, with a Failure on the left or a string on the right.
        /// </summary>
        private Either<Failure, string> ProcessSectionsAndTests(
            ValueTuple<GatherData, SectionsData, TestData> 
            vtSectionResults)
        {
            var (gatherData, sectionsData, testData) = vtSectionResults;
            // Model.Sections is assigned before RunCheck is called, so the new sections are on the
            // model by the time the check runs.
            Model.Sections = sectionsData;
            return RunCheck(gatherData, testData);
        }

        /// <summary>
        /// Reports the exception against this pane with the same false flag as HandleError.
        /// </summary>
        private void HandleUnexpectedError(Exception obj0) => ReportException(obj0, this, false);
    }
}
