// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks.Configuration;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles.Helpers;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Models;
using PerfectIt.Properties;
using PerfectIt.Shared;
using PerfectIt.Shared.Helpers.Licensing;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.DataTypes.Helpers;
using PerfectIt.Word.TaskPaneUI;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// How many checks RunAllTests found selected in the check lists.
        /// </summary>
        private int iFlipperCount;

        /// <summary>
        /// Whether the check just run left issues to list.
        /// </summary>
        private bool bnErrList;

        /// <summary>
        /// Set while the find and replace pane is in use, so the pane can return to the task list
        /// after a replacement.
        /// </summary>
        private bool UsingFindAndReplace;

        /// <summary>
        /// The pane last brought to the front; shared by the panes of all documents.
        /// </summary>
        private static PerfectItTaskPane ForegroundTaskPane;

        /// <summary>
        /// Where the document stands after the pane asked for it to be saved.
        /// </summary>
        private SavingState Saved;

        private enum SavingState
        {
            Unsaved,
            Saved,
            AlreadyExist,
            NotNow
        }

        private enum IsEnabledInstructions
        {
            ResetValidation,
            KeepValidation
        }

        private enum DockingState
        {
            Show
        }

        private enum DockingView
        {
            Right
        }

        /// <summary>
        /// The wording switch of the save prompts: a copy that is not for sale (a trial) is asked
        /// to save to the Desktop.
        /// </summary>
        private static class Language
        {
            internal static bool NotForSale => !SingletonServices.LicenseModel.IsRegistered && SingletonServices.LicenseModel.TrialValid;
        }

        /// <summary>
        /// The trial check's server call. No trial server answers from here, so every call is
        /// refused: what would have been sent comes back with the refusal and no styles.
        /// </summary>
        private sealed class TrialCheck
        {
            public Task<(string sent, string response, PerfectIt5Styles received, string fullMessage)> DoPermissivelyWithReceivedAndFullMessage(
                (GatherData gather, SectionsData sections) data, TestData test)
            {
                var sent = $"{test.TestType.Id}";
                const string response = "Refused";

                return Task.FromResult((sent, response, new PerfectIt5Styles(null), $"Trial check of {sent}: {response}"));
            }
        }

        private readonly TrialCheck TrialCheckAccessor = new TrialCheck();

        /// <summary>
        /// Shows the wait cursor until disposed, then puts the cursor back to the default.
        /// </summary>
        private sealed class HourglassState : IDisposable
        {
            private HourglassState()
            {
                Cursor.Current = Cursors.WaitCursor;
            }

            public static HourglassState New() => new HourglassState();

            public void Dispose() => Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs the current check and gives back the gathered data, the sections and the check's
        /// test data, or the failure; the task list's model records the run.
        /// </summary>
        private async Task<Either<Failure, (GatherData, SectionsData, TestData)>> RunChecks()
        {
            var style = StyleService.GetStyle(Model.CurrentStyle)
                .IfNone(StyleDefinition.Empty);

            var result = await PerfectIt.Word.Services.CheckRunnerService.RunCheck(
                ErrorInfo,
                UpdateWaitInstruction,
                ProgressUpdateService.TrackProgress,
                Logger,
                SpellingService,
                oDocInfo,
                Model.CurrentGatherData,
                Model.Sections,
                Model.CommonCheckData.ToTestData(docTextForRegex, Model.CurrentCheck),
                style,
                Model.docTesting,
                Model.docRange,
                gbLngWordVer,
                Settings.Default.MultiDoc,
                MultiDocSettings,
                x => MultiDocWriter.AddServerTestResult(x),
                LicenseModel);

            // The task list records that the check has run and whether the run succeeded.
            TaskListContainer.Model.CheckExecuted = true;
            TaskListContainer.Model.Success = result.IsRight;

            return result;
        }

        /// <summary>
        /// The check's place in the list of all checks; the check arrays of the common check data
        /// are indexed by it.
        /// </summary>
        private int GetArrayEntry(CheckType check) => TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.All.IndexOf(check);

        /// <summary>
        /// Runs one check of a run of all checks. The check's data is taken when it is called, so
        /// each call runs its own check; its results are located in the document (ProcessCheckResultsForReport) and kept
        /// in the model under the check's id, and the data the checks share (acronym list and definitions, sentences, hyphen matches) goes on
        /// to the next check, as in the pane's run (selectionChanged). The run of all checks goes on only when the check has ended, the pane's messages being
        /// handled meanwhile.
        /// </summary>
        private void RunOneTest(CheckType check)
        {
            Model.CurrentCheck = check;

            var run = RunChecks();
            while (!run.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }

            run.GetAwaiter().GetResult().Match(
                Right: s =>
                {
                    var (gatherData, sections, testData) = s;

                    Model.Sections = sections;
                    var itemPos = Model.CommonCheckData.ItemPos;
                    Model.CheckData.AddOrUpdate(testData.TestType.Id, testData.ToCheckDataModel());
                    // Located as the pane's run locates them, before they are counted; a failure is logged there.
                    ProcessCheckResultsForReport(gatherData, testData);
                    Model.CommonCheckData.ItemPos = itemPos;
                },
                Left: f => Logger.LogError($"Error trying to run test: {f.Message}"));
        }

        /// <summary>
        /// The button of a row in a match list: an item with its own action runs it, an amber
        /// item is fixed and a green one is undone.
        /// </summary>
        private async Task MoveMatch(object sender, ListBoxButtonEventArgs e)
        {
            if (sender is ListBox listbox)
            {
                listbox.SelectedIndex = e.Index;
            }

            if (e.Item.OnClick != null)
            {
                e.Item.OnClick(sender, e);
            }
            else if (e.Item.Light == TrafficLight.Amber)
            {
                await AmendClick(FixButtonAction.Fix, e);
            }
            else if (e.Item.Light == TrafficLight.Green)
            {
                await AmendClick(FixButtonAction.Undo, e);
            }
        }

        /// <summary>
        /// Opens the checks chooser for the Word checks; the choice is saved to the preferences and
        /// taken into the model.
        /// </summary>
        private bool ChooseChecksActions()
        {
            var intPtr = TorvoTor.Controls.Utilities.WinAPI.GetActiveWindow(WordApp.OfficeWindowClassName);

            return RibbonFunctions.ChooseChecks(
                applicationName: applicationName,
                styleService: StyleService,
                featuresService: FeaturesService,
                loadSelectedChecks: () =>
                {
                    PreferencesService.Read();
                    return PreferencesService.SelectedChecks;
                },
                saveSelectedChecks: (selectedChecks) =>
                {
                    PreferencesService.SelectedChecks = selectedChecks;
                    PreferencesService.Write();
                    // The model takes the new choice the same way as at start-up: the chosen
                    // checks that the current style includes.
                    Model.SelectedChecks = ChecksToIncludeHelper.RemoveExcludedChecksFrom(
                        ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks), selectedChecks);
                    return Unit.Default;
                },
                currentStyle: Model.CurrentStyle,
                activeWindow: intPtr);
        }

        private bool ChooseOptionsActions() => RibbonFunctions.ChooseOptions(applicationName);

        /// <summary>
        /// Runs the task selected in the finalization task list.
        /// </summary>
        private async Task RunWorkTask()
        {
            var listbox = TaskListContainer.AdditionalTasksListbox;

            if (listbox.SelectedIndex > -1 && listbox.Items[listbox.SelectedIndex] is ErrorItem item && item.OnClick != null)
            {
                item.OnClick(listbox, EventArgs.Empty);
            }

            await Task.CompletedTask;
        }

        /// <summary>
        /// Runs each task of the finalization task list in turn.
        /// </summary>
        private async Task GoThroughTaskList()
        {
            var listbox = TaskListContainer.AdditionalTasksListbox;

            for (int i = 0; i < listbox.Items.Count; i++)
            {
                listbox.SelectedIndex = i;
                await RunWorkTask();
            }
        }

        /// <summary>
        /// Shows a message box and logs which one it was by its key; the result is the button the
        /// user pressed.
        /// </summary>
        private DialogResult ShowMessageBox(string message, string caption, string key,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1, MessageBoxOptions options = 0,
            bool displayHelpButton = false, MessageBoxButtonHelper helper = MessageBoxButtonHelper.Practice)
        {
            Logger.LogInfo($"UI:MessageBox {key} ({helper})");

            return MessageBox.Show(message, caption, buttons, icon, defaultButton, options, displayHelpButton);
        }

        private void ShowProgress(bool show)
        {
            if (show)
            {
                oWait.Show();
            }
            else
            {
                oWait.Hide();
            }
        }

        /// <summary>
        /// Resets the pane to a usable state: pending edits are validated (unless the pane waits
        /// for a form to be filled in) and the pane is enabled again.
        /// </summary>
        private void IsEnabled(IsEnabledInstructions instructions = IsEnabledInstructions.ResetValidation)
        {
            if (instructions != IsEnabledInstructions.KeepValidation)
            {
                ValidateChildren();
            }

            Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Switches the ribbon's style and report buttons back on and redraws the pane.
        /// </summary>
        private Task EnableLookAndFeel()
        {
            SwitchOffOnRibbonButtons(true);
            EnableDisableRibbonWhileRunning(true);
            Refresh();

            return Task.CompletedTask;
        }

        /// <summary>
        /// Selects in the document the found item selected in the list on top.
        /// </summary>
        private Task IsGoTo()
        {
            var (listbox, ranges, _, _, _) = NameOfTopListbox();

            if (listbox.SelectedIndex > -1 && ranges != null &&
                Model.PointInFunctionOnScreen <= ranges.GetUpperBound(0) && listbox.SelectedIndex <= ranges.GetUpperBound(1) &&
                ranges[Model.PointInFunctionOnScreen, listbox.SelectedIndex] != null)
            {
                SelectRange(ranges[Model.PointInFunctionOnScreen, listbox.SelectedIndex]);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Records the pane's docking on its item, so it opens there next time.
        /// </summary>
        private void DockingChangeStates(DockingState state, DockingView view)
        {
            RegionState = state == DockingState.Show ? ADXRegionState.Normal : RegionState;

            if (Item != null && view == DockingView.Right)
            {
                Item.Position = ADXWordTaskPanePosition.Right;
            }
        }

        private Task BrandLogos()
        {
            RefreshStartScreenImages(Model.CurrentStyle);

            return Task.CompletedTask;
        }

        /// <summary>
        /// After a replacement in the find and replace pane the document text and the fix buttons
        /// of the current list are brought up to date.
        /// </summary>
        private void AfterReplace()
        {
            RefreshDocText();
            EnableButtons(Model.CurrentCheck);
        }

        /// <summary>
        /// With true: whether the document has no saved file of its own (never saved, or
        /// read-only). With false: whether it has one.
        /// </summary>
        private bool NoDocSaveed(bool notSaved)
        {
            var document = Model.docTesting;
            var hasNoFile = document == null || string.IsNullOrEmpty(document.Path) || document.ReadOnly;

            return hasNoFile == notSaved;
        }

        /// <summary>
        /// Unlocking goes through the licence: a style the licence does not unlock stays locked and
        /// the user is told so.
        /// </summary>
        private Task UnlockStyle(bool showLockedMessage)
        {
            var style = StyleService.GetStyle(Model.CurrentStyle)
                .IfNone(StyleDefinition.Empty);

            LicenseDataHelpers.StyleLockedGuard(LicenseModel, style,
                () => RefreshStylesDropDown(Model.CurrentStyle),
                () =>
                {
                    if (showLockedMessage)
                    {
                        ShowUnlockStyleMessageBox();
                    }
                });

            return Task.CompletedTask;
        }

        private Task StyleManagement()
        {
            ManageStylesClick(this, EventArgs.Empty);

            return Task.CompletedTask;
        }

        private void ApplyStyleToDoc(StyleId styleId)
        {
            UpdateCurrentStyle(styleId);
            RefreshStylesDropDown(styleId);
        }

        /// <summary>
        /// The pane's width goes through the splitter move, so the size limits apply as if the
        /// user dragged it.
        /// </summary>
        private void AdjustSplitterDistance(int distance)
        {
            PerformSplitterMove(new System.Drawing.Size(Width + distance, Height));
        }

        /// <summary>
        /// The checks to run are the selected checks that the style and the licensed features
        /// still offer; a selected check no longer offered is dropped from the selection.
        /// </summary>
        private CheckType[] RegisterChecksetHit(out bool changesToActiveChecks)
        {
            var available = ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks);
            var active = ChecksToIncludeHelper.RemoveExcludedChecksFrom(available, Model.SelectedChecks);

            changesToActiveChecks = active.Count != Model.SelectedChecks.Count;
            if (changesToActiveChecks)
            {
                Model.SelectedChecks = active;
            }

            // The run's checks go to the list of their kind, which RunAllTests runs them from: tables
            // and formatting each have their own list, the others are consistency checks. A list
            // holding checks has its name as its text.
            var lists = TaskListContainer;
            foreach (var list in new[] { lists.ListboxAppearance, lists.ListboxFormatting, lists.ListboxConsistency, lists.ListboxTablesFigures, lists.ListboxUkEnglish, lists.ListboxUsEnglish })
            {
                list.Items.Clear();
                list.Text = string.Empty;
            }

            Model.CommonCheckData.ItemPos = new int[CheckTypes.All.Count];
            foreach (var check in active)
            {
                var list = check.Category == CheckCategories.Tables ? lists.ListboxTablesFigures
                    : check.Category == CheckCategories.Formats || check.Category == CheckCategories.Lists || check.Category == CheckCategories.HeadingFormatting || check.Category == CheckCategories.ListFormatting ? lists.ListboxFormatting
                    : lists.ListboxConsistency;
                list.Items.Add(check);
                list.Text = list.Name;
            }

            return active.ToArray();
        }

        /// <summary>
        /// Applies the Aspose licence; false when Aspose refuses it.
        /// </summary>
        private bool SetupAsposeLicense()
        {
            try
            {
                new Aspose.Words.License().SetLicense("Aspose.Words.lic");
                return true;
            }
            catch (Exception e)
            {
                Logger.LogError($"Exception {e.Message} at SetupAsposeLicense");
                return false;
            }
        }

        /// <summary>
        /// Readies the run of all checks: the start item reads Restart, the run shows RunCheck's
        /// wait form, and the document's text as it stands is gathered once for all the checks, as
        /// RunCheck gathers it.
        /// </summary>
        private void InitialiseTestbutton()
        {
            TopMenuPanel.startMenuItem.Text = "Restart";
            if (oWait == null)
                oWait = new TorvoTor.Controls.Forms.WaitForm("", string.Format("{0} is checking your document", applicationName));
            RefreshDocText();
            oDocInfo = new GatherInfo(Model.docTesting, SpellingService, Logger) { progressUpdateService = ProgressUpdateService, WordApp = WordApp.Application, oPrefs = PreferencesService };
            oDocInfo.UpdateForm += ProgressUpdateService.TrackProgress;
            (Model.CurrentGatherData, Model.Sections) = oDocInfo.GetDocumentInfo(string.Empty, StyleService.GetStyle(Model.CurrentStyle).IfNone(StyleDefinition.Empty))
                .Map(x => (TorvoTor.PerfectIt.Core.DataTypes.GatherDataConverters.ToLegacyGatherData(x.Item1), x.Item2))
                .IfLeft((new GatherData(), SectionsData.Empty));
            Model.Sections = TorvoTor.PerfectIt.Core.Helpers.SectionsDataExtensions.FillHeaderRanges(Model.Sections, Model.CurrentGatherData.arrExpectedParaTypes);
        }

        private void ProConsultant()
        {
            Logger.LogInfo($"UI:RunAllTests for {applicationName}");
        }

        /// <summary>
        /// The results of a run of all checks: the locations each check of the run found are added
        /// up by kind of check and shown in the summary report.
        /// </summary>
        private void ResultsOutput2(object sender, EventArgs e)
        {
            iSpellingTotal = iHyphenationTotal = iDefinitionTotal = iCapitalisationTotal = iPunctuationTotal = iLanguageTotal = 0;
            var lists = TaskListContainer;
            foreach (var check in new[] { lists.ListboxAppearance, lists.ListboxFormatting, lists.ListboxConsistency, lists.ListboxTablesFigures, lists.ListboxUkEnglish, lists.ListboxUsEnglish }
                         .SelectMany(list => list.Items.OfType<CheckType>()))
            {
                var found = Model.CheckData.TryGetValue(check.Id, out var data) ? data.intCountTotal : 0;
                if (check.Category == CheckCategories.Hyphenation) iHyphenationTotal += found;
                else if (check.Category == CheckCategories.Spelling) iSpellingTotal += found;
                else if (check.Category == CheckCategories.Abbreviations) iDefinitionTotal += found;
                else if (check.Category == CheckCategories.Capitals) iCapitalisationTotal += found;
                else if (check.Category == CheckCategories.Comments) iLanguageTotal += found;
                else iPunctuationTotal += found;
            }

            ReportButton_Click(sender, e);
        }

        /// <summary>
        /// The abbreviation checks' run (the task list's "AllAbb"): as any run, it passes the licence
        /// reminder and takes the active document whole, then ends in the table of abbreviations,
        /// which hides the run's wait form (made here, as RunCheck makes it, when no run came before).
        /// </summary>
        private void AbbreviationChecksTable(object sender, EventArgs e)
        {
            if (AllowStart())
            {
                oWait ??= new TorvoTor.Controls.Forms.WaitForm("", string.Format("{0} is checking your document", applicationName));
                GenerateAbbreviationTable_Click(sender, e);
            }
        }

        /// <summary>
        /// Grows the pane to its default size for results, scaled for the DPI.
        /// </summary>
        private void ExpandPanelForResults()
        {
            if (Width < minDefaultSize)
            {
                Width = minDefaultSize;
            }

            if (Height < minDefaultHeight)
            {
                Height = minDefaultHeight;
            }
        }

        private void UpdateWordCharCount()
        {
            var words = Model.docTesting.ComputeStatistics(TorvoTor.PerfectIt.Interop.Word.WdStatistic.wdStatisticWords, Type.Missing);
            var characters = Model.docTesting.ComputeStatistics(TorvoTor.PerfectIt.Interop.Word.WdStatistic.wdStatisticCharacters, Type.Missing);

            Logger.LogInfo($"Document words: {words}, characters: {characters}");
        }
    }
}
