// Written new: members of the Word task pane that its parts call and the first commit does not
// hold. Only what the callers use, in the pane's own style.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TorvoTor.Controls.Forms;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.Checks;
using TorvoTor.PerfectIt.Core.DataTypes;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using LanguageExt;
using PerfectIt.Models;
using PerfectIt.Shared.Services.Reporting;
using PerfectIt.Word.Configuration;
using static TorvoTor.DataTypes.FailureType;
using SectionsData = TorvoTor.PerfectIt.DataTypes.Sections.SectionsData;

namespace PerfectIt
{
    public partial class PerfectItTaskPane
    {
        /// <summary>
        /// The state returned by the last customisation menu change (always prefer choices).
        /// </summary>
        private CustomStyleReturnState styleState;

        /// <summary>
        /// A confirmation queued by a customisation menu change, shown by whoever invokes it.
        /// </summary>
        private Action customizationMenuDialogNotification = () => { };

        /// <summary>
        /// The wait form shown while the list of styles is loading.
        /// </summary>
        private WaitForm _messageWaitForm;

        /// <summary>
        /// Cancels an earlier load of the list of styles when a new one starts.
        /// </summary>
        private CancellationTokenSource _stylesCancellation = new CancellationTokenSource();

        /// <summary>
        /// The current style as last read by RunCheck; None once a run could not read it, so the
        /// next run rebuilds the style cache first ("if Cache needs to be rebuilt").
        /// </summary>
        private Option<StyleDefinition> checkStyleExists = StyleDefinition.Empty;

        /// <summary>
        /// Whether RunCheck reads the document text again before checking.
        /// </summary>
        private bool refreshDocText = true;

        /// <summary>
        /// The definition of the current style read by RunCheck, or the empty style when it could
        /// not be read (consistency checks only).
        /// </summary>
        private StyleDefinition currentStyle => checkStyleExists.IfNone(StyleDefinition.Empty);

        /// <summary>
        /// The file name of the last HTML report created.
        /// </summary>
        private string ebFileName;

        /// <summary>
        /// Reads the definitions of the given styles; fails on the first style that cannot be read.
        /// </summary>
        private Either<Failure, Seq<StyleDefinition>> GetStyleDefinitions(IReadOnlyCollection<StyleId> styleIds)
        {
            var definitions = new List<StyleDefinition>();
            foreach (var styleId in styleIds)
            {
                var definition = StyleService.GetStyle(styleId);
                if (definition.IsNone)
                {
                    return Failure.New($"Cannot read the style {styleId.Name}.");
                }

                definitions.Add(definition.IfNone(StyleDefinition.Empty));
            }

            return definitions.ToSeq();
        }

        /// <summary>
        /// The styles the results are highlighted for: the current style.
        /// </summary>
        private Seq<StyleDefinition> GetHighlightedStyles(Seq<StyleDefinition> styles) =>
            styles.Filter(s => s.Id == Model.CurrentStyle);

        /// <summary>
        /// Where the pane's balloons appear over the top menu: 15 pixels in from its right edge
        /// and 70 pixels above it, as DialogHelper places them by default.
        /// </summary>
        private int defaultXCoordinates => TopMenuPanel.Width - 15;

        private int defaultYCoordinates => -70;

        /// <summary>
        /// The HTML report: its state, and the service that writes it.
        /// </summary>
        private ReportViewModel reportViewModel = ReportViewModel.Empty;

        private readonly ReportService reportService = new ReportService();

        /// <summary>
        /// Whether the HTML report formats the table of acronyms.
        /// </summary>
        private bool HighlightStyle = true;

        /// <summary>
        /// The clipboard format the current class data is copied under.
        /// </summary>
        private readonly string clipBoardDataWindow = DataFormats.Text;

        /// <summary>
        /// Puts the table of acronyms found in the document into the report.
        /// </summary>
        private void FormatAcronymsTable()
        {
            reportService.AcronymTable = FormatListOfAcronyms();
        }

        /// <summary>
        /// Puts the log of this run into the report.
        /// </summary>
        private void PrepareDataForReport()
        {
            reportService.ReportText = summaryOfChangesLog ?? string.Empty;
        }

        /// <summary>
        /// The settings dialogs the pane opens in a settings tool.
        /// </summary>
        internal enum DialogType
        {
            Legal
        }

        /// <summary>
        /// The tools whose settings windows the pane opens.
        /// </summary>
        internal enum SettingsTool
        {
            StyleSheetEditor
        }

        /// <summary>
        /// Opens the settings window of a tool at the given dialog: the legal settings are the
        /// style sheet editor's sections to skip, as ManageStyles' "Locations to skip" opens them.
        /// </summary>
        private void ShowSettingsToolWindow(DialogType dialogType, SettingsTool settingsTool)
        {
            switch (settingsTool)
            {
                case SettingsTool.StyleSheetEditor:
                    ShowStyleSheetEditor(dialogType == DialogType.Legal
                        ? TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode.styleLocationsToSkip
                        : TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy.EditorMode.Existing);
                    break;
            }
        }

        /// <summary>
        /// The replay of the result database of a multi-document fix run.
        /// </summary>
        private FixDatabaseConfiguration fixDatabase;

        /// <summary>
        /// Shows the message with which a replay of the result database finishes.
        /// </summary>
        private void ShowProgressFinish(string message)
        {
            oWait.AddInstruction(message, "");
        }

        /// <summary>
        /// The customisation menu presenter for the current style.
        /// </summary>
        private CustomizationMenuService GetCustomisationMenuPresenter() =>
            new CustomizationMenuService(StyleService, Model.CurrentStyle, new StyleCustomizationPreparer(StyleService, SingletonServices.DefaultMyStyle).Prepare);

        /// <summary>
        /// The text of a failure as shown to the user.
        /// </summary>
        private static string FailureToDisplayString(Failure failure) => failure.Message;

        /// <summary>
        /// The message box options for the pane's reading direction.
        /// </summary>
        private MessageBoxOptions RightToLeftOptions() =>
            RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0;

        /// <summary>
        /// Tells the user of a failure of the style service: warnings through the continuing
        /// error form, anything else in a plain message box.
        /// </summary>
        private Action<Failure> DealWithStyleServiceFailure() => failure =>
        {
            if (failure.FailureType == Warning)
            {
                ShowErrorFormAndContinue(failure.Message, true, () => { });
            }
            else
            {
                DialogHelper.ShowBox(this, failure.Message, "", MessageBoxButtons.OK, MessageBoxIcon.None);
            }
        };

        /// <summary>
        /// Hides the popup list of checks, so it is not open while the pane changes state.
        /// </summary>
        private void HidePopupList()
        {
            CurrentCheckInfo.PopupTreeView.Hide();
        }

        /// <summary>
        /// Takes the results of a check that has run into the model and shows them, as
        /// selectionChanged does for a check it runs itself.
        /// </summary>
        private async Task RefreshTaskList(TestData testing, GatherData dataForGathering, SectionsData sections)
        {
            // The task list records that the check has run and whether that succeeded.
            TaskListContainer.Model.CheckExecuted = true;
            TaskListContainer.Model.Success = true;
            await selectionChanged((dataForGathering, sections, testing));
        }
    }
}
