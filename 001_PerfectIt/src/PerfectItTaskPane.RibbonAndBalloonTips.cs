/*
 * Keeps the Word task pane's ribbon buttons, start-screen images, task list boxes and one-time
 * balloon tips in step with the current style and the add-in's run history. The ribbon methods
 * search PerfectItRibbon's own groups by caption and change button captions or Enabled flags. The
 * tip methods read counters and flags from PreferencesService.TrackedItems, with "PerfectIt
 * Starts" raised by AddOneToProgramRunCount and read by both tip methods and
 * TimeToTurnOffBalloonHelp. A chosen tip is not shown at once: it is stored in timerBalloon, the
 * shared blnShowedAStyleTipAtStart flag blocks the other tip, and timer1 is enabled so that
 * timer1_Tick shows the balloon later and stops the timer.
 */
using System;
using static TorvoTor.Controls.Balloons;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.WD;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Interop.Word;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Core.Gather;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Shared.Helpers;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Word;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane, IDocNamedTaskPane
    {
        /// <summary>
        /// Refreshes two areas from one style id: the start page gets the style's own images only
        /// when the style is found, and the powered-by pane uses the first item of the
        /// child-and-parent lookup only when that lookup succeeds; either part is skipped on its
        /// own failure.
        /// </summary>
        private void RefreshStartScreenImages(StyleId currentStyleId)
        {
            var style = StyleService.GetStyle(currentStyleId);
            style.IfSome(s => StartPage.RefreshStartScreenImages(LicenseModel, s));

            var result = StyleService.GetChildAndParentStyles(currentStyleId);
            result.IfRight(r => StartPage.PoweredByPane.RefreshStartScreenImages(r.Item1));
        }

        /// <summary>
        /// Converting a null cast result to Option gives None, so an event whose arguments are not
        /// StyleNameChangedEventArgs changes nothing.
        /// </summary>
        private void StyleSheetEditor_StyleNameChanged(object sender, EventArgs e)
        {
            ((Option<StyleNameChangedEventArgs>)(e as StyleNameChangedEventArgs)).IfSome(c =>
            {
                // Preferences and the model are both updated so the renamed style stays selected
                // now and at the next start.
                // UpdateCurrentStyle sets the default style too, which the next start reads (FillListOfStyles).
                UpdateCurrentStyle(c.NewStyleId);
                Model.CurrentStyle = c.NewStyleId;
            });
        }

        /// <summary>
        /// Warns only while a check is in progress (CurrentCheck is not Empty), since a change to
        /// the included checks made in the editor does not affect the check already running.
        /// </summary>
        private void HasChecksToIncludeBeenChanged(StyleSheetEditor styleSheetEditor)
        {
            if (Model.CurrentCheck != CheckType.Empty && styleSheetEditor.IsChecksToIncludeChanged)
            {
                TorvoTor.Controls.Helpers.DialogHelper.ShowBox(this,
                    TextResource.ChecksToIncludeHasChangedWarning);
            }
        }

        /// <summary>
        /// Swaps the caption of the one summary button in the "Reports" group between "Summary of
        /// Possible Errors" and "Summary of Changes". For example, wanting "Summary of Changes"
        /// renames a button captioned "Summary of Possible Errors"; if a button with the wanted
        /// caption is met first, the search stops and nothing changes.
        /// </summary>
        private void ChangeRibbonButton(string buttonNameWanted)
        {
            if (PerfectItRibbon != null)
            {
                foreach (ADXRibbonGroup group in PerfectItRibbon.PerfectItOwnRibbon.Controls)
                {
                    if (group.Caption == "Reports")
                    {
                        foreach (ADXRibbonButton button in group.Controls)
                        {
                            // The wanted caption is already shown, so no rename is needed and the
                            // inner loop ends.
                            if (buttonNameWanted == button.Caption)
                            {
                                break;
                            }

                            Boolean need = false;
                            switch (button.Caption)
                            {

                                case "Summary of Possible Errors":
                                    if (buttonNameWanted == "Summary of Changes")
                                        need = true;
                                    break;
                                case "Summary of Changes":
                                    if (buttonNameWanted == "Summary of Possible Errors")
                                        need = true;
                                    break;
                            }
                            // Only one button is renamed; the break ends the inner loop, but other
                            // groups captioned "Reports" would still be searched.
                            if (need)
                            {
                                button.Caption = buttonNameWanted;
                                break;
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Enables or disables every button and drop-down in the "Style Sheets" group except the
        /// "Manage Styles" button, which stays in whatever state it has.
        /// </summary>
        private void SwitchOffOnRibbonButtons(Boolean blnOn)
        {
            if (PerfectItRibbon != null)
            {
                foreach (ADXRibbonGroup group in PerfectItRibbon.PerfectItOwnRibbon.Controls)
                {
                    if (group.Caption == "Style Sheets")
                    {
                        foreach (var item in group.Controls)
                        {
                            // The match is on the exact runtime type name, so only controls of
                            // exactly these two types are changed; any other control in the group
                            // is left alone.
                            if (item.GetType().ToString() == "AddinExpress.MSO.ADXRibbonButton")
                            {
                                var thisButton = (ADXRibbonButton)item;
                                if (thisButton.Caption != "Manage Styles")
                                    thisButton.Enabled = blnOn;
                            }
                            else if (item.GetType().ToString() == "AddinExpress.MSO.ADXRibbonDropDown")
                            {
                                var thisList = (ADXRibbonDropDown)item;
                                thisList.Enabled = blnOn;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as SwitchOffOnRibbonButtons, but for buttons in the "Reports" group only;
        /// drop-downs there are not touched.
        /// </summary>
        private void EnableDisableRibbonWhileRunning(Boolean blnEnable)
        {
            if (PerfectItRibbon != null)
            {
                foreach (ADXRibbonGroup group in PerfectItRibbon.PerfectItOwnRibbon.Controls)
                {
                    if (group.Caption == "Reports")
                    {
                        foreach (var item in group.Controls)
                        {
                            if (item.GetType().ToString() == "AddinExpress.MSO.ADXRibbonButton")
                            {
                                var thisButton = (ADXRibbonButton)item;
                                if (thisButton.Caption != "Manage Styles")
                                    thisButton.Enabled = blnEnable;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A missing current style falls back to StyleDefinition.Empty so the license guard always
        /// gets a value. The guard runs either the action that opens the style sheet editor window
        /// or an empty action.
        /// </summary>
        public void buttonSections_Click(object sender, EventArgs e)
        {
            var style = StyleService.GetStyle(Model.CurrentStyle)
                .IfNone(StyleDefinition.Empty);
            LicenseDataHelpers.StyleLockedGuard(LicenseModel, style,
                () => ShowSettingsToolWindow(DialogType.Legal, SettingsTool.StyleSheetEditor), () => { });

            // The images are refreshed from the saved preference while the drop-down uses the
            // model's style, so both views are updated after the editor window may have changed
            // the style.
            RefreshStartScreenImages(PreferencesService.CurrentStyle);
            RefreshStylesDropDown(Model.CurrentStyle);
        }

        /// <summary>
        /// This and the next four methods show exactly one of the five task list boxes, hide the
        /// other four and bring the shown one to the front.
        /// </summary>
        public void MainMatchListboxVisible()
        {
            TaskListContainer.MainMatchListbox.Visible = true;
            TaskListContainer.ExtraMainMatchListbox.Visible = false;
            TaskListContainer.ReverseMatchListbox.Visible = false;
            TaskListContainer.ExtraReverseMatchListbox.Visible = false;
            TaskListContainer.AdditionalTasksListbox.Visible = false;
            TaskListContainer.MainMatchListbox.BringToFront();
        }

        public void ExtraMainMatchListboxVisible()
        {
            TaskListContainer.MainMatchListbox.Visible = false;
            TaskListContainer.ExtraMainMatchListbox.Visible = true;
            TaskListContainer.ReverseMatchListbox.Visible = false;
            TaskListContainer.ExtraReverseMatchListbox.Visible = false;
            TaskListContainer.AdditionalTasksListbox.Visible = false;
            TaskListContainer.ExtraMainMatchListbox.BringToFront();
        }

        public void ReverseMatchListboxVisible()
        {
            TaskListContainer.MainMatchListbox.Visible = false;
            TaskListContainer.ExtraMainMatchListbox.Visible = false;
            TaskListContainer.ReverseMatchListbox.Visible = true;
            TaskListContainer.ExtraReverseMatchListbox.Visible = false;
            TaskListContainer.AdditionalTasksListbox.Visible = false;
            TaskListContainer.ReverseMatchListbox.BringToFront();
        }

        public void ExtraReverseMatchListboxVisible()
        {
            TaskListContainer.MainMatchListbox.Visible = false;
            TaskListContainer.ExtraMainMatchListbox.Visible = false;
            TaskListContainer.ReverseMatchListbox.Visible = false;
            TaskListContainer.ExtraReverseMatchListbox.Visible = true;
            TaskListContainer.AdditionalTasksListbox.Visible = false;
            TaskListContainer.ExtraReverseMatchListbox.BringToFront();
        }

        public void AdditionalTasksListboxVisible()
        {
            TaskListContainer.MainMatchListbox.Visible = false;
            TaskListContainer.ExtraMainMatchListbox.Visible = false;
            TaskListContainer.ReverseMatchListbox.Visible = false;
            TaskListContainer.ExtraReverseMatchListbox.Visible = false;
            TaskListContainer.AdditionalTasksListbox.Visible = true;
            TaskListContainer.AdditionalTasksListbox.BringToFront();
        }

        /// <summary>
        /// A missing count is read as whatever Get returns by default before one is added; the new
        /// total is written straight back to the tracked items.
        /// </summary>
        private void AddOneToProgramRunCount()
        {
            Int32 intRunCount;
            intRunCount = PreferencesService.TrackedItems.Get<Int32>("PerfectIt Starts");
            intRunCount += 1;
            PreferencesService.TrackedItems.Set("PerfectIt Starts", intRunCount);
        }

        /// <summary>
        /// Offers the legal-sections balloon once, and only when all of these hold: balloon help is
        /// on, the current style name has no "Legal" in it (case-sensitive), the tip was never
        /// shown, no other tip was picked this start, and this is at least the second start.
        /// </summary>
        public void LegalStyleBalloonTip()
        {
            if (PreferencesService.BalloonHelp == true)
            {
                if (Model.CurrentStyle.Name.IndexOf("Legal") == -1)
                {
                    if (PreferencesService.TrackedItems.Get<Boolean>("Showed Legal Document Balloon Tip") == false)
                    {
                        if (blnShowedAStyleTipAtStart == false)
                        {
                            Int32 intRunCount = PreferencesService.TrackedItems.Get<Int32>("PerfectIt Starts");
                            if (intRunCount > 1)
                            {
                                try
                                {
                                    // Check if word is even running
                                    if (Model.docTesting == null)
                                    {
                                        // we need a System.Runtime.InteropServices because Word isn't visible when no doc is opened
                                        try
                                        {
                                            SetWordApp();
                                            Model.docTesting = WordApp.Application.ActiveDocument;
                                        }
                                        catch (COMException cEx)
                                        {
                                            Model.docTesting = null;
                                        }
                                    }
                                    // do not run checks if no doc is opened
                                    if (Model.docTesting != null)
                                    {

                                        Boolean blnProceed = true;
                                        // Documents protected in any way other than tracked
                                        // revisions are not read.
                                        if ((Int32)Model.docTesting.ProtectionType != WdProtectionType.wdAllowOnlyRevisions
                                            && (Int32)Model.docTesting.ProtectionType != WdProtectionType.wdNoProtection)

                                        {
                                            blnProceed = false;
                                        }
                                        if (blnProceed)
                                        {
                                            Model.docRange = Model.docTesting.Range();
                                            // This is a character count of the whole document
                                            // text, not a word count, so the limit applies to
                                            // characters.
                                            var intWordCount= Model.docRange.Text.Length;
                                            // Empty or one-character text and text of 190000
                                            // characters or more are skipped, which keeps the
                                            // legal-document test off very long documents.
                                            if (intWordCount > 1 && intWordCount < 190000)
                                            {
                                                var blnIsItALegalDoc = GatherFromString
                                                    .IsItALegalDocument(Model.docRange.Text);
                                                if (blnIsItALegalDoc)
                                                {
                                                    // The tip is marked as shown before it is displayed,
                                                    // so it is never offered again, even if the timer
                                                    // never fires.
                                                    timerBalloon = BalloonPurpose.OfferLegalSections;
                                                    PreferencesService.TrackedItems.Set(
                                                        "Showed Legal Document Balloon Tip", true);
                                                    blnShowedAStyleTipAtStart = true;
                                                    timer1.Enabled = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Offers the custom-style help balloon when the current style is the generic "my style"
        /// entry, the tip was never shown, no other tip was picked this start, the add-in has
        /// started at least three times, and the user has never changed style.
        /// </summary>
        private void AnyStyleBalloonTip()
        {
            if (PreferencesService.BalloonHelp == true)
            {
                if (Model.CurrentStyle.ToString() == StyleListHelper.MyStyleName)
                {
                    if (PreferencesService.TrackedItems.Get<Boolean>("Showed Style List Tip")
                        == false)
                    {
                        if (blnShowedAStyleTipAtStart == false)
                        {
                            Int32 intRunCount = PreferencesService.TrackedItems.Get<Int32>("PerfectIt Starts");
                            if (intRunCount > 2)
                            {
                                if (PreferencesService.TrackedItems
                                    .Get<Boolean>("Ever Changed Style") == false)
                                {
                                    timerBalloon = BalloonPurpose.OfferCustomStyleHelp;
                                    PreferencesService.TrackedItems.Set("Showed Style List Tip", true);
                                    blnShowedAStyleTipAtStart = true;
                                    timer1.Enabled = true;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Shows the balloon picked by the tip methods, then stops the timer so each tip is shown
        /// once per enabling.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ShowBalloon(timerBalloon);
            timer1.Enabled = false;
        }

        /// <summary>
        /// Turns balloon help off only when the start count is exactly 15; the check has to run on
        /// that start, because a count past 15 never matches.
        /// </summary>
        private void TimeToTurnOffBalloonHelp()
        {
            if (PreferencesService.BalloonHelp == true)
            {
                var intRunCount = PreferencesService.TrackedItems.Get<Int32>("PerfectIt Starts");
                if (intRunCount == 15)
                    PreferencesService.BalloonHelp = false;
            }
        }

        /// <summary>
        /// Cancels the splitter drag when the new width is judged invalid for the pane's client
        /// width and its minSize and maxSize limits, so the pane keeps its size.
        /// </summary>
        private void PerfectItTaskPane_ADXSplitterMove(object sender, ADXWordTaskPane.ADXSplitterMoveEventArgs e)
        {
            e.Cancel = AdxTaskPaneHelper.IsInvalidSize(e.NewRegionSize.Width, ClientSize.Width, minSize, maxSize);
        }

        /// <summary>
        /// The null-conditional and the Option conversion turn missing event arguments or a null
        /// definition into None, so a balloon naming the new style appears only when a definition
        /// is present.
        /// </summary>
        private void Style_CustomStyleCreated(object sender, EventArgs e)
        {
            ((Option<StyleDefinition>)(e as StyleCustomizationPreparer.StyleCreatedEventArgs)?.StyleDefinition)
                .IfSome(s => TorvoTor.Controls.Helpers.DialogHelper.ShowBalloon(TopMenuPanel,
                    TextResourceExtensions.Format(TextResource.CustomStyleCreatedText, new[] { s.Id.Name }),
                    TextResource.NewCustomStyleTitle));
        }
    }
}
