using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using AddinExpress.WD;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Tasks;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Sections;
using TorvoTor.PerfectIt.DataTypes.Tasks;
using TorvoTor.PerfectIt.Styles.Helpers;
using TorvoTor.PerfectIt.Styles.Serialization.Xml.PerfectIt5;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Word.Configuration;
using PerfectIt.Word.TaskPaneUI;
using PerfectIt.Word.UI;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;
using Task = System.Threading.Tasks.Task;

namespace PerfectIt
{
    public partial class PerfectItTaskPane : ADXWordTaskPane
    {
        // This is called when the Add-in is started to sync the UI with the Model
        private void FinishBringingEverythingUpToDate(TorvoTor.Licensing.DataTypes.LicenseData d)
        {
            LogHelper.WriteLog(Logger, $"UI:Initialise");

            // Checks are taken from the style in the Model before line 53 swaps it for the default
            // style, so the selection reflects the style that was current on entry, minus the
            // user's excluded checks.
            Model.SelectedChecks = ChecksToIncludeHelper.RemoveExcludedChecksFrom(
                        ChecksToIncludeHelper.GetChecksToIncludeFromStyle(StyleService, Model.CurrentStyle, FeaturesService.Features.Checks), PreferencesService.SelectedChecks);

            //get dll version
            System.Reflection.Assembly assembly = Assembly.GetExecutingAssembly();
            AssemblyName assemblyName = assembly.GetName();
            string version = assemblyName.Version.Major.ToString();
            PIVersion = Convert.ToInt32(version);

            // Fresh per-session count maps keyed by check, so totals from an earlier session never
            // carry over into this one.
            Model.CountTotalLocations = new Dictionary<CheckId, int[]>();
            Model.CountFixedLocations = new Dictionary<CheckId, int[]>();

            //set these as new for each new session else get stuck with null object if cancel mid way through.
            oBalloons = new TorvoTor.Controls.Balloons();

            //sets default style
            Model.CurrentStyle = SingletonServices.DefaultMyStyle;

            // Registered users and valid trials get the full style list. Everyone else sees only
            // the current style, which at this point is always the default style.
            if (LicenseModel.IsRegistered || LicenseModel.TrialValid)
            {
                // The argument is the inverse of IsFirstRun, so on a first run the list is filled
                // with false.
                FillListOfStyles(!(LicenseModel.IsFirstRun));
                TimeToTurnOffBalloonHelp();
                AnyStyleBalloonTip();
            }
            else
            {
                // Unlicensed path: the dropdown holds a single entry and its text is set by hand,
                // since FillListOfStyles is not called.
                StartPage.dropdownSelectStyle.Items.Add(TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.StyleListItem.New(Model.CurrentStyle, false));
                StartPage.dropdownSelectStyle.Text = Model.CurrentStyle.Name;
            }

            // Both branches end on the Start screen.
            MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
        }

        // Run the tasks queued up to run
        async private Task MoveIt()
        {
            await GoThroughTaskList();

            // Progress is shown only after every queued task has been awaited.
            ShowProgress(true);

            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
        }

        async private Task RunWorkTaskHandler()
        {
            await RunWorkTask();
        }

        async private Task DoTrialCheckHandler((GatherData gather, SectionsData sections, TestData test) s)
        {
            (var sent, var response, PerfectIt5Styles received, var fullMessage) = await TrialCheckAccessor.DoPermissivelyWithReceivedAndFullMessage((s.gather, s.sections), s.test);

            // Sent, response, received styles and full message are logged together whatever the
            // trial check returned.
            LogHelper.WriteServerApiCall(Logger, sent, response, received, fullMessage);
        }

        private void PerfectItTaskPane_Resize(object sender, EventArgs e)
        {
            var pane = sender as PerfectItTaskPane;

            if (pane != null)
            {
                // Whether the powered-by image fits depends on the pane size at the current DPI,
                // so it is re-evaluated on every resize.
                var showPoweredBy  = DpiScalingHelper.ShouldDisplayPoweredByImage(pane, TorvoTor.Controls.Utilities.Utils.DPI);
                StartPage.PoweredByPane.Visible = showPoweredBy;
            }
        }

        /// <summary>
        /// After the error dialog, the continuation clears ShuttingDown, re-enables the pane and
        /// its look and feel, and returns to the Start screen. A failure therefore never leaves the
        /// user on a half-updated screen.
        /// </summary>
        private Either<TorvoTor.DataTypes.Failure, Unit> DispatchAndCatchWithContinue(Action process) =>
            DispatchAndCatchWithContinue(process,
                async () =>
                {
                    StartPage.ShuttingDown = false;
                    //resetting screens
                    IsEnabled();
                    await EnableLookAndFeel();
                    MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                });

        private Either<TorvoTor.DataTypes.Failure, T> DispatchAndCatchWithContinue<T>(Func<T> process) =>
            DispatchAndCatchWithContinue(process,
                async () =>
                {
                    StartPage.ShuttingDown = false;
                    //resetting screens
                    IsEnabled();
                    await EnableLookAndFeel();
                    MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                });

        private async Task<Either<TorvoTor.DataTypes.Failure, Unit>> DispatchAndCatchWithContinue(Func<Task> process) =>
            await DispatchAndCatchWithContinue(process,
                async () =>
                {
                    StartPage.ShuttingDown = false;
                    //resetting screens
                    IsEnabled();
                    await EnableLookAndFeel();
                    MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                });

        private async Task<Either<TorvoTor.DataTypes.Failure, T>> DispatchAndCatchWithContinue<T>(Func<Task<T>> process) =>
            await DispatchAndCatchWithContinue(process,
                async () =>
                {
                    StartPage.ShuttingDown = false;
                    //resetting screens
                    IsEnabled();
                    await EnableLookAndFeel();
                    MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
                });

        // We take the whole of the move of the Model AND the UI updates since the calls to those will likely
        // throw as well. As such we need to handle exceptions fromn() both.
        private Either<TorvoTor.DataTypes.Failure, Unit> DispatchAndCatchWithContinue(Action process, Action continueAction)
        {
            // Both the model change and the UI updates run inside process on the dispatcher. An
            // exception from either shows the error form, runs continueAction, and comes back as
            // the Failure side of the Either.
            return PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvoke((ex) =>
                                ShowErrorFormAndContinue(ex, this, false, () =>
                                {
                                    continueAction();
                                }), dispatcher, process);
        }

        private Either<TorvoTor.DataTypes.Failure, T> DispatchAndCatchWithContinue<T>(Func<T> process, Action continueAction)
        {
            return PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvoke((ex) =>
                                ShowErrorFormAndContinue(ex, this, false, () =>
                                {
                                    continueAction();
                                }), dispatcher, process);
        }

        // Repeat of DispatchAndCatchWithContinue: the fuller copy in PerfectItTaskPane.xaml.cs is built; this one stays out.
#if PIT_REPEAT
        private async Task<Either<TorvoTor.DataTypes.Failure, Unit>> DispatchAndCatchWithContinue(Func<Task> process, Action continueAction)
        {
            return await PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvokeAsync((ex) =>
                                ShowErrorFormAndContinue(ex, this, false, () =>
                                {
                                    continueAction();
                                }), dispatcher, process);
        }
#endif

        // Repeat of DispatchAndCatchWithContinue: the fuller copy in PerfectItTaskPane.xaml.cs is built; this one stays out.
#if PIT_REPEAT
        private async Task<Either<TorvoTor.DataTypes.Failure, T>> DispatchAndCatchWithContinue<T>(Func<Task<T>> process, Action continueAction)
        {
            return await PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvokeAsync((ex) =>
                                ShowErrorFormAndContinue(ex, this, false, () =>
                                {
                                    continueAction();
                                }), dispatcher, process);
        }
#endif

        /// <summary>
        /// Unlike the WithContinue overloads, the continuation here is empty, so after an error the
        /// pane stays on whatever screen and enabled state it had.
        /// </summary>
        private Either<TorvoTor.DataTypes.Failure, Unit> DispatchAndCatch(Action process) =>
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvoke(
                (ex) => ShowErrorFormAndContinue(ex, this, false, () => { }), dispatcher, process);

        private Either<TorvoTor.DataTypes.Failure, T> DispatchAndCatch<T>(Func<T> process) =>
            PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvoke(
                (ex) => ShowErrorFormAndContinue(ex, this, false, () => { }), dispatcher, process);

        // Repeat of DispatchAndCatch: the fuller copy in PerfectItTaskPane.AsyncDispatch.cs is built; this one stays out.
#if PIT_REPEAT
        private async Task<Either<TorvoTor.DataTypes.Failure, Unit>> DispatchAndCatch(Func<Task> process) =>
            await PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvokeAsync(
                (ex) => ShowErrorFormAndContinue(ex, this, false, () => { }), dispatcher, process);
#endif

        // Repeat of DispatchAndCatch: the fuller copy in PerfectItTaskPane.AsyncDispatch.cs is built; this one stays out.
#if PIT_REPEAT
        private async Task<Either<TorvoTor.DataTypes.Failure, T>> DispatchAndCatch<T>(Func<Task<T>> process) =>
            await PerfectIt.Shared.ExceptionHandling.ExceptionHelpers.TryDispatcherInvokeAsync(
                (ex) => ShowErrorFormAndContinue(ex, this, false, () => { }), dispatcher, process);
#endif

        async private Task MoveToSelectedFoundtem()
        {
            LogHelper.WriteLog(Logger, $"UI: MoveToSelectedFoundtem");

            // ShuttingDown is set before IsEnabled and MakeScreen run, so both see it already
            // true. It stays true until a WithContinue recovery or another path clears it.
            StartPage.ShuttingDown = true;

            IsEnabled();
            MakeScreen(PerfectIt.DataTypes.CurrentViews.JumpToIssue);

            await IsGoTo();
        }

        private void ShowUnlockStyleMessageBox()
        {
            // The wait form may not exist, hence the null checks. Progress is reset before hiding
            // so its next showing starts from zero.
            oWait?.ResetProgress();
            oWait?.Hide();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // The pane is re-enabled and the cursor restored before the modal message, so the user
            // can respond to it.
            Enabled = true;

            ShowLockedStyleMessageBox();
        }

        private void EnableTaskPaneHandler()
        {
            EnableTaskpane();
            // The pane is enabled first and then hidden, so it is in an enabled state when next
            // shown.
            Hide();
        }

        private void AfterTrialCheck(TestData x) => MultiDocWriter.AddServerTestResult(x);

        async private Task ShowDockingRightHandler()
        {
            LogHelper.WriteLog(Logger, "UI:DockingLocationRight");

            // Need to change the closed state so that next time we open in the same place.
            DockingChangeStates(DockingState.Show, DockingView.Right);
            
            // A pane smaller than minSize is grown to 400 by 500, scaled for the current DPI.
            // Width and height are checked independently.
            if (Width < minSize)
            {
                Width = TorvoTor.Controls.Utilities.Utils.GetDPISize(400);
            }

            if (Height < minSize)
            {
                Height = TorvoTor.Controls.Utilities.Utils.GetDPISize(500);
            }

            await BrandLogos();
        }

        async private Task RenderAndEnableLookandFeelAfterPopulateListsAsync()
        {
            LogHelper.WriteLog(Logger, "UI:PopulateLists");

            await EnableLookAndFeel();

            MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
        }

        private void ShowDescription()
        {
            if (TaskListContainer.IsItTopListbox(TaskListContainer.AdditionalTasksListbox))
            {
                // A SelectedIndex of -1 means nothing is selected, and the description is left
                // unchanged. The list index is used directly as the task id. An id with no task
                // falls back to TaskType.Empty's description.
                if (TaskListContainer.AdditionalTasksListbox.SelectedIndex > -1)
                {
                    var TaskDescription = TaskTypes.GetById(TaskId.New(TaskListContainer.AdditionalTasksListbox.SelectedIndex)).IfNone(() => TaskType.Empty).Description.Value;
                    issueInfoViewModel = issueInfoViewModel.With(DescriptionOfIssue: TaskDescription);

                    CheckDetailsHolder.PopulateControls(issueInfoViewModel);
                }
            }
        }

        async private Task CopycreateMyStyleHandler()
        {
            // Validation is kept while the pane waits for the form to be filled in, and no screen
            // is shown in the meantime.
            IsEnabled(IsEnabledInstructions.KeepValidation);               //period when we wait for data to be entered into the form
            MakeScreen(PerfectIt.DataTypes.CurrentViews.None);
            await IsStyleManagement();
        }

        #region Sync code

        #region Docking Methods

        /// <summary>
        /// Is called when user selects a right click option in the tree for Style Management.
        /// </summary>
        async private Task IsStyleManagement()
        {
            LogHelper.WriteLog(Logger, "UI:StyleManagement");

            // The pane is enabled before the look and feel is restored and the Style Management
            // screen is built.
            Enabled = true; //resetting screens
            await EnableLookAndFeel();

            MakeScreen(PerfectIt.DataTypes.CurrentViews.StyleManagement);
        }

        async private Task IsTaskList()
        {
            LogHelper.WriteLog(Logger, "UI:TaskList");

            // Radio option only set after IsUnchanged.
            IsEnabled();
            MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);
        }

        async private Task AskIfSaveDocument()
        {
            bool save = false;

            //this allows it to go back to the task list when a finding has been replaced in the find and replace pane
            if (UsingFindAndReplace && ForegroundTaskPane != null && ForegroundTaskPane == this)
            {
                ForegroundTaskPane = this;
                UsingFindAndReplace = false;

                AfterReplace(); //moved to taskpane as it needs to know the work or additional task is selected to update the totals in findandreplace
            }

            // The user is prompted when the document has not been saved or when a locked style is
            // being unlocked. The wording depends on the Language.NotForSale setting, whether this
            // is an unlock, and whether issues are still outstanding.
            if (NoDocSaveed(true) || Model.UnlockStyle)
            {
                string message, caption;

                if (Language.NotForSale == true)
                {
                    if (!Model.UnlockStyle)
                    {
                        message = "You opened a document that is either Protected or read-only. To use this feature, save the document to Desktop. Do you want to save it now?";
                    }
                    else
                    {
                        message = "To unlock this style, the File needs saving to a folder on your computer. Once saved, come back to this screen to complete the unlock steps. Do you want to Save Now?";
                    }
                }
                else
                {
                    if ((Model.UnlockStyle == true) && (Model.FoundIssuesCount > 0))
                    {
                        message = "Some issues have been found and you need to fix them.  Then, to unlock this style, the File needs saving to a folder on your computer. Once saved, come back to this screen to complete the unlock steps. Do you want to Save Now?";
                    }
                    else if (Model.UnlockStyle == false)
                    {
                        message = "You opened a document that is either Protected or read-only. To use this feature, save the document to your computer. Do you want to save it now?";
                    }
                    else
                    {
                        message = "To unlock this style, the File needs saving to a folder on your computer. Once saved, come back to this screen to complete the unlock steps. Do you want to Save Now?";
                    }
                }

                DialogResult result;
                caption = "Save document";

                //asks if get user want to save the document.
                result = ShowMessageBox(message, caption, "SaveDocument", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, true, PerfectIt.Word.DataTypes.Helpers.MessageBoxButtonHelper.Practice);

                // yes was pressed
                if (result == DialogResult.Yes)
                {
                    save = true;
                }
                else
                {
                    // Declining the prompt marks the document Unsaved. The NoDocSaveed(false) test
                    // below can still let the flow continue.
                    Saved = SavingState.Unsaved;
                }
            }

            // The flow continues if the user agreed to save, or if NoDocSaveed(false) is true without
            // a prompt. In the second case the state becomes AlreadyExist.
            if (save || NoDocSaveed(false))
            {
                {
                    if (save)
                    {
                        // Show a save document dialog
                        if (PerfectIt.WD.ShowSaveDocumentDialog() == false)
                        {
                            // Cancelling the save dialog returns at once. This skips the final
                            // reset, so Model.UnlockStyle keeps its value.
                            return;
                        }

                        Saved = SavingState.Saved;
                    }
                    else
                    {
                        Saved = SavingState.AlreadyExist;
                    }

                    if (Model.UnlockStyle == true)
                    {
                        // The unlock runs only after the document is in the Saved or AlreadyExist
                        // state.
                        await UnlockStyle(true);
                    }
                }
            }
            else
            {
                // do nothing with the details of the Document screen as we are Hiding
                // the Window
                StartPage.ShuttingDown = true;

                // just in case we were editing something and the user pressed the Close
                // task pane button
                IsEnabled();

                // and probably want to go to the task list.
                MakeScreen(PerfectIt.DataTypes.CurrentViews.Start);

                // Call to the doc.Close method is in NULLified.

                // Call to Hide will call DocumentBeforeClose which then
                // frees all the document-based resources.

                Hide();
                // NotNow marks that the pane was hidden rather than saved. The check below uses it
                // to skip the Style Management step.
                Saved = SavingState.NotNow;
            }

            if (Saved != SavingState.NotNow)
            {
                // After an unlock, the style is applied to the document and the Style Management
                // screen is shown again.
                if (Model.UnlockStyle == true)
                {
                    await StyleManagement();
                    ApplyStyleToDoc(Model.CurrentStyle);
                    IsStyleManagement();
                }
            }

            // The unlock request is cleared on every path except a cancelled save dialog.
            Model.UnlockStyle = false;
        }
        #endregion //Docking Methods


        #endregion //Sync code

        /// <summary>
        /// This is async void, so callers cannot await it, and an exception after the first await
        /// does not reach the caller.
        /// </summary>
        async private void AutosaveDocument()
        {
            // Asposetime
            if (SetupAsposeLicense() == true)
            {
                // The method does nothing further when NoDocSaveed(false) is true, and also when the
                // Aspose licence setup fails.
                if (NoDocSaveed(false))
                {
                    return;
                }

                //set topmost window to taskpane
                ForegroundTaskPane = this;

                //asks if get user want to save the document.

                _ = ShowMessageBox("Needs saving", "Document needs saving to folder.", "Autosave");
                // The state is set to Saved straight after the message, with no save dialog shown
                // in this method.
                Saved = SavingState.Saved;

                await StyleManagement();
                ApplyStyleToDoc(Model.CurrentStyle);
                IsStyleManagement();
            }
        }
    }
}
