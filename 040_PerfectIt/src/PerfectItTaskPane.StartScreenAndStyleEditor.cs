/*
 * Runs the task pane's start-screen and style-editor actions: closing at startup, forwarding
 * errors to ReportException, showing the start screen on the dispatcher and opening the style
 * sheet editor. EditStyle and CreateStyle share one flow: set Model.CurrentStyle, show the editor
 * modally while listening for renames, then redraw the start-screen images. Renames write the new
 * id to both PreferencesService and Model, so the redraw uses the renamed style.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Resources;
using LanguageExt;
using PerfectIt.DataTypes;
using PerfectIt.Helpers;
using PerfectIt.Styles;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        private async Task StartupAsync()
        {
            await ClosePaneAsync();
        }

        private void HandleException(Exception e)
        {
            ReportException(e, this, false);
        }

        private async void OnRunWithMessage(object sender, EventArgs e)
        {
            await RunAsyncWithMessage(sender.ToString());
        }

        /// <summary>
        /// An async void handler has no Task for its caller to await, so failures are caught here.
        /// Unlike the other handlers, they are reported with the sender and true rather than this
        /// and false.
        /// </summary>
        private async void PerfectItTaskPane_OnDockPositionChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigned before the awaited call, so the value is already set when pending
                // checks run.
                this.pageCount = 4;
                await RunPendingChecksAsync();
            }
            catch (Exception ex)
            {
                ReportException(ex, sender, true);
            }
        }

        private void HideWaitForm()
        {
            Enabled = true;
            cap.Hide();
        }

        /// <summary>
        /// The Task argument is ignored. ShowStartScreen runs through the dispatcher, and an
        /// exception goes to ReportException instead of propagating, leaving a Failure in the
        /// returned Either.
        /// </summary>
        private Either<Failure, LanguageExt.Unit> ShowStartScreenSafely(Task e)
        {
            return ExceptionHelpers.TryDispatcherInvoke(ex => ReportException(ex, this, false), dispatcher, ShowStartScreen);
        }

        private void ShowStartScreen()
        {
            // The style list is filled before the start view is built.
            FillListOfStyles(false);
            MakeScreen(CurrentViews.Start);
        }

        private void HandleUnexpectedError2(Exception e)
        {
            ReportException(e, this, false);
        }

        private string AppendLog(string msg)
        {
            // strLog goes after the message, so "Failed" with strLog "\nx" gives "Failed\nx".
            return msg + strLog;
        }

        private void ResetToUnknownScreen()
        {
            // The current check is cleared before the Unknown view is made, and the start button
            // is focused only after that.
            Model.CurrentCheck = CheckType.Empty;
            MakeScreen(CurrentViews.Unknown);
            GetStartButtonsPane().StartButton.Focus();
        }

        private void CheckStyleUpgrade(WaitForm e)
        {
            StyleUpgradeHelper.CheckStyleUpgradeProgress(dispatcher, e);
        }

        private void ApplyCurrentStyle()
        {
            this.UpdateStartScreenImages(this.PreferencesService.CurrentStyle);
        }

        private void OnCurrentStyleChanged(CurrentStyleChangedEventArgs e)
        {
            // The model is updated first so the saved preferences include the new style.
            Model.CurrentStyle = e.CurrentStyle;
            SaveStylePreferences();
        }

        /// <summary>
        /// Item1 is the style to open and Item2 marks it as a new custom style. The editor runs in
        /// Full mode, unlike CreateStyle's limited mode.
        /// </summary>
        private void EditStyle(ValueTuple<StyleDefinition, bool> e)
        {
            Model.CurrentStyle = e.Item1.Id;
            using (var styleSheetEditor = new TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor(StyleService,
                Logger, FeaturesService, () => PerfectIt.Configuration.SingletonServices.Help.BuildingAStyle()
                , Model.CurrentStyle, Configuration.SingletonServices.DefaultMyStyle, EditorMode.Full
                , GetBoolProvider(), GetBoolNotifier()))
            {
                styleSheetEditor.IsNewCustomStyle = e.Item2;
                // Subscribed only while the dialog is open, so a rename updates preferences and
                // model during editing. The handler is detached before the editor is disposed.
                styleSheetEditor.StyleNameChanged += this.OnStyleNameChanged;
                styleSheetEditor.LogoBackColor = this.BackColor;
                // Checks are compared only when the dialog closes with Yes or OK; a cancelled edit
                // skips the warning.
                if (DialogHelper.IsYesOrOK(styleSheetEditor.ShowDialog()))
                {
                    WarnIfChecksChanged(styleSheetEditor);
                }

                styleSheetEditor.StyleNameChanged -= this.OnStyleNameChanged;
            }

            // Runs whatever the dialog result, reading the preferences that a rename may have
            // changed.
            UpdateStartScreenImages(PreferencesService.CurrentStyle);
        }

        private void ShowFailure2(Failure failure)
        {
            // The failure type's name becomes the box title.
            DialogHelper.ShowBox(this, failure.Message, failure.FailureType.ToString(), MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        private void RefreshStartButtons(StyleDefinition e)
        {
            // Does nothing while startButtons is null.
            startButtons?.RefreshStartScreenImages(e);
        }

        private void OnStyleNameChanged(StyleNameChangedEventArgs e)
        {
            PreferencesService.CurrentStyle = e.NewStyleId;
            Model.CurrentStyle = e.NewStyleId;
        }

        /// <summary>
        /// Same flow as EditStyle, but the editor is opened with EditorMode.LimitedStyleEditing.
        /// </summary>
        private void CreateStyle(ValueTuple<StyleDefinition, bool> e)
        {
            Model.CurrentStyle = e.Item1.Id;
            using (var styleSheetEditor = new TorvoTor.PerfectIt.StyleSheetEditor.StyleSheetEditor(StyleService,
                Logger, FeaturesService, () => PerfectIt.Configuration.SingletonServices.Help.BuildingAStyle()
                , Model.CurrentStyle, Configuration.SingletonServices.DefaultMyStyle, EditorMode.LimitedStyleEditing
                , GetBoolProvider(), GetBoolNotifier()))
            {
                styleSheetEditor.IsNewCustomStyle = e.Item2;
                styleSheetEditor.StyleNameChanged += this.OnStyleNameChanged;
                styleSheetEditor.LogoBackColor = this.BackColor;
                if (DialogHelper.IsYesOrOK(styleSheetEditor.ShowDialog()))
                {
                    WarnIfChecksChanged(styleSheetEditor);
                }

                styleSheetEditor.StyleNameChanged -= this.OnStyleNameChanged;
            }

            UpdateStartScreenImages(PreferencesService.CurrentStyle);
        }

        private void ShowCustomStyleCreated(StyleDefinition e)
        {
            DialogHelper.ShowBalloon(GetTopMenu(), StylesUIMessageTextResource.CustomStyleCreatedText(e.Id.Name), StylesUITitleTextResource.NewCustomStyle);
        }
    }
}
