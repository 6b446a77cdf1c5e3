/*
 * Event handlers for the task pane that change which check runs, start or restart checking, and
 * apply style choices, all reading and writing the shared Model (CurrentCheck, SelectedChecks,
 * PointInFunctionOnScreen, CommonCheckData). Each handler is async void and reports its own
 * exceptions through ReportException. When starting or restarting fails and the current check's id
 * is below 57, the pane moves on to the next check and runs it. Switching checks refreshes the
 * results for the old check before the new one becomes current.
 */
using System;
using System.Threading.Tasks;
using TorvoTor.Controls.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using LanguageExt;
using PerfectIt.Helpers;
using PerfectIt.Presenters;
using View = PerfectIt.DataTypes.CurrentViews;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// With no current check, this turns cycleAllTests off and revalidates the document;
        /// otherwise it clears the 59 passed-test flags and redraws the screen.
        /// </summary>
        private async void OnRangeOptionChanged(object x, EventArgs y)
        {
            try
            {
                if (Model.CurrentCheck == CheckType.Empty)
                {
                    Model.cycleAllTests = false;

                    await ValidateDocumentAsync();
                }
                else
                {
                    Model.CommonCheckData.arrTestsPassed = new bool[59];

                    ResetScreen();
                }
            }
            catch (Exception e)
            {
                ReportException(e, x, false);
            }
        }

        private async Task SwitchToCheckAsync(string checkDisplayName)
        {
            // An unknown display name falls back to CheckType.Empty through IfNone rather than
            // throwing.
            CheckType selectedCheck = TorvoTor.PerfectIt.Core.Checks.Configuration.CheckTypes.GetByDisplayName(checkDisplayName).IfNone(CheckType.Empty);

            // This must run before SetCurrentCheck, because it uses the outgoing check.
            RefreshResultsList(Model.CurrentCheck);

            SetCurrentCheck(selectedCheck);

            int checkId = (int)selectedCheck.Id;

            // These check ids start from an empty acronym list and a 1x1 definitions array.
            switch (checkId)
            {
                case 23:
                case 25:
                case 27:
                case 29:
                case 31:
                    Model.CommonCheckData.ListOfAllAcronyms = string.Empty;
                    Model.CommonCheckData.arrAcronymDefinitions = new string[1, 1];
                    break;
            }

            MakeScreen(View.Unknown);
            Refresh();

            // The check is added only if it is absent, so repeated switches leave no duplicates.
            if (!Model.SelectedChecks.Contains(Model.CurrentCheck))
                    Model.SelectedChecks.Add(Model.CurrentCheck);

            await RunCheckAsync();

            GetFixPane().currentCheckBox.Checked = true;
        }

        private async void OnStartClicked(object x, EventArgs y)
        {
            try
            {
                RefreshResultsList(Model.CurrentCheck);

                // The first balloon is marked as shown before startup begins.
                balloonControl.BalloonsShown[0] = true;
                // StartupAsync is run through the dispatcher, and errors passed to the callback
                // are reported with the pane as sender.
                await ExceptionHelpers
                    .TryDispatcherInvoke(e => ReportException(e, this, false), dispatcher, StartupAsync);
            }
            catch (Exception e)
            {
                ReportException(e, x, true);

                // If startup fails on a check whose id is 57 or higher, no further check is
                // attempted.
                if ((int)Model.CurrentCheck.Id < 57)
                {
                    MoveToNextCheck();
                    await RunCheckAsync();
                }
            }

            // This line is reached both after success and after a handled failure.
            GetFixPane().currentCheckBox.Checked = true;
        }

        private async void OnCustomiseStyleClicked(object x, EventArgs y)
        {
            try
            {
            // NeverFindActions carries the pane, presenter and style id, and StyleChoiceHandler
            // uses it as its Context.
            var neverFindActions = new NeverFindActions();
            neverFindActions.pane = this;

            var customizationPreparer = new StyleCustomizationPreparer(StyleService,
                PerfectIt.Configuration.SingletonServices.DefaultMyStyle);
            customizationPreparer.CustomStyleCreated += OnStyleCreated;

            neverFindActions.presenter = new CustomizationMenuPresenter(StyleService, Model.CurrentStyle,
customizationPreparer);
            neverFindActions.styleId = Model.CurrentStyle;

            var styleChoice = new StyleChoiceHandler();
            styleChoice.Context = neverFindActions;

            int CheckId = (int)Model.CurrentCheck.Id;
                        
            // Id 16 takes the lower-cased result string at the on-screen point, and id 18 takes
            // that point's main match text. Id 29 applies the never-find choice without setting a
            // style, and every other id applies it and sets the style.
            switch (CheckId)
            {
                case 16:
                    styleChoice.FirstTerm = PerfectIt.Models.AppModelExtensions.GetCurrentCheckDataModel(Model).arrResultsString[Model.PointInFunctionOnScreen, 0].ToLower();
                    await this.CursorWaitAsync(styleChoice.ApplyFirstTerm);
                    break;
                case 18:
                    styleChoice.SecondTerm = PerfectIt.Models.AppModelExtensions.GetCurrentCheckDataModel(Model).arrMainMatches[Model.PointInFunctionOnScreen, 0].Text;
                    await this.CursorWaitAsync(styleChoice.ApplySecondTerm);
                    break;
                case 29:
                    await this.CursorWaitAsync(neverFindActions.ApplyNeverFindChoice);
                    break;
                default:
                    await this.CursorWaitAsync(neverFindActions.ApplyNeverFindChoiceAndSetStyle);
                    break;
            }

            // styleId is read back after the action has run, so any change the action made to it
            // is the one applied.
            ApplyStyleSelection(neverFindActions.styleId);
            ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.alwaysPreferMenuItem, false);
            ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.neverFindMenuItem, false);
            ThreadSafeHelpers.SetMenuItemEnabled(this, topMenu.customiseStyleMenuItem, false);
            }
            catch (Exception e)
            {
                ReportException(e, x, true);
            }
        }

        private async void OnRestartCheckClicked(object x, EventArgs y)
        {
            try
            {
                RefreshResultsList(Model.CurrentCheck);
                // Setting the position to -1 clears the on-screen point before the pane moves to
                // the next check.
                Model.PointInFunctionOnScreen = -1;

                MoveToNextCheck();

                await RunCheckAsync();
            }
            catch (Exception e)
            {
                ReportException(e, x, true);

                if ((int)Model.CurrentCheck.Id < 57)
                {
                    MoveToNextCheck();
                    await RunCheckAsync();
                }
            }
        }

        private async void OnTaskListChanged(object x, EventArgs y)
        {
            try
            {
                // Settings reload only when the active listbox is the top one, and activeListIndex
                // is set to 4 first.
                if (GetTaskListPane().IsItTopListbox(GetTaskListPane().activeListbox))
                {
                    activeListIndex = 4;
                    await ReloadSettingsAsync();
                }
            }
            catch (Exception e)
            {
                ReportException(e, x, true);
            }
        }
    }
}
