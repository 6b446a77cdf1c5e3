/*
 * Holds the editor form's row and style actions. Add and edit requests for the wildcard and
 * never-find grids are routed to shared row helpers, and callbacks pass a return state to
 * ChangeResult, a state and view model to DisplayCheckResult, or a Failure to DisplayFailure.
 * Description and logo saves go to styleDetailsService only when the value differs from
 * StyleDetailsModel, and success triggers RefreshStyle. SetStyleOptions chains grid-update steps
 * through Either so that the first failure stops the rest.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using TorvoTor.Controls;
using TorvoTor.Controls.Helpers;
using TorvoTor.DataTypes;
using TorvoTor.PerfectIt.Core.DataTypes.Styles;
using TorvoTor.PerfectIt.Core.Helpers;
using TorvoTor.PerfectIt.DataTypes.Checks;
using TorvoTor.PerfectIt.DataTypes.Helpers;
using TorvoTor.PerfectIt.DataTypes.Styles;
using TorvoTor.PerfectIt.Styles;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes;
using TorvoTor.PerfectIt.StyleSheetEditor.DataTypes.Legacy;
using TorvoTor.PerfectIt.StyleSheetEditor.Helpers;
using TorvoTor.PerfectIt.StyleSheetEditor.Home;
using TorvoTor.PerfectIt.StyleSheetEditor.Presenters;
using TorvoTor.PerfectIt.StyleSheetEditor.Services;
using TorvoTor.PerfectIt.StyleSheetEditor.ViewModels;
using LanguageExt;
using static TorvoTor.PerfectIt.StyleSheetEditor.Helpers.DataGridViewExtensions;
using static LanguageExt.Prelude;


namespace TorvoTor.PerfectIt.StyleSheetEditor
{
    public partial class StyleSheetEditor : Form
    {
        /// <summary>
        /// Returns the shared emptyBmp instance, the same bitmap UploadLogo compares the picture
        /// box against to tell that no icon was chosen.
        /// </summary>
        Bitmap EmptyBitmap()
        {
            return emptyBmp;
        }

        /// <summary>
        /// Fills the combo only when the never-find view model has a selected check; when the
        /// Option is None the combo is left as it is. Item1 of the selection is passed with that
        /// model's parent style and style name.
        /// </summary>
        void FillStyleComboBoxNever(ComboBox styleCombo)
        {
            NeverFindViewModel.ChecksSelectedItem.IfSome(
                x =>
                    FillStyleComboBox(styleCombo, x.Item1, NeverFindViewModel.ParentStyle, NeverFindViewModel.StyleName));
        }

        /// <summary>
        /// Same as the never-find variant but reads the selection, parent style and style name from
        /// WildcardViewModel.
        /// </summary>
        void FillStyleComboBoxWildcard(ComboBox styleCombo)
        {
            WildcardViewModel.ChecksSelectedItem.IfSome(
                x =>
                    FillStyleComboBox(styleCombo, x.Item1, WildcardViewModel.ParentStyle, WildcardViewModel.StyleName));
        }

        void AddNewWildCard()
        {
            AddRow();
        }

        void AddNewNeverFind()
        {
            AddNeverFind();
        }

        void EditWildCard()
        {
            EditRowForm();
        }

        void EditNeverFind()
        {
            EditNeverFindRowForm();
        }

        /// <summary>
        /// Rebuilds the form inputs from the row's cells, then opens the wildcard form under a wait
        /// cursor with the current style choice as parent.
        /// </summary>
        void EditWildCardRow(DataGridViewRow row)
        {
            var checkId = (CheckId)row.CheckId().ToValue();
            // When the unique-id cell does not parse as a Guid, the None branch yields
            // StyleUniqueId.Empty instead of throwing.
            var styleUniqueId = GuidHelper.Parse(row.UniqueId().ToValue()).Match<StyleUniqueId>(StyleUniqueId.New, StyleUniqueId.Empty);
            var groupChosen = StyleInstructions.New(row.StyleInstructions().ToValue());
            var valueChosen = row.PreferenceValue().ToValue();

            var parentStyle = StyleChoice();
            FormExtension.CursorWait(this, () => WildCardForm(parentStyle, checkId, styleUniqueId, groupChosen, valueChosen, true));
        }

        /// <summary>
        /// Only the return state in Item1 is used; the group option and style choice in the tuple
        /// are ignored, as in the other tuple handlers below.
        /// </summary>
        void WildCardChangeResult((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) e)
        {
            ChangeResult(e.Item1);
        }

        void WildCardFail(Failure m)
        {
            DisplayFailure(m);
        }

        void ChangeBalloonClosed((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) e)
        {
            ChangeResult(e.Item1);
        }

        void ChangeBalloonClosedFail(Failure m)
        {
            DisplayFailure(m);
        }

        void ChangeBalloonClosedStyle((CustomStyleReturnState, StyleCustomOption) e)
        {
            ChangeResult(e.Item1);
        }

        void ChangeBalloonClosedStyleFail(Failure m)
        {
            DisplayFailure(m);
        }

        void ChangeBalloonClosedStyleOption((CustomStyleReturnState, StyleCustomOption) e)
        {
            ChangeResult(e.Item1);
        }

        void ChangeBalloonClosedGroup((CustomStyleReturnState, Option<StyleChoiceGroup>, StyleChoice) e)
        {
            ChangeResult(e.Item1);
        }

        void ChangeBalloonClosedGroupFail(Failure m)
        {
            DisplayFailure(m);
        }

        void ChangeBalloonClosedGroupOption((CustomStyleReturnState, StyleCustomOption) e)
        {
            ChangeResult(e.Item1);
        }

        /// <summary>
        /// Deletes through the never-find service and table, then keeps the grid enabled only while
        /// the table still has rows, so deleting the last row disables it.
        /// </summary>
        void DeleteActionNe()
        {
            DeleteAction(neverFindService.Delete, neverFindDataTable, DataTable_ColumnChanged);
            neverFindDataGridView.Enabled = neverFindDataTable.Rows.Count > 0;
        }

        /// <summary>
        /// Wildcard counterpart of DeleteActionNe, using the wildcard service, table and
        /// column-changed handler.
        /// </summary>
        void DeleteActionWc()
        {
            DeleteAction(wildcardService.Delete, wildCardDataTable, WildCardDataTable_ColumnChanged);
            wildCardDataGridView.Enabled = wildCardDataTable.Rows.Count > 0;
        }

        void DeleteStyle()
        {
            RefreshStyle(this);
        }

        void DeleteStyleFail(Failure m)
        {
            DisplayFailure(m);
        }

        /// <summary>
        /// Gets description from textbox & saves it
        /// </summary>
        void SaveStyleDescription()
        {
            //if changed only
            var descriptionEntered = StyleDescription.New(descriptionTextbox.Text);

            // Returns early when the text equals the stored description, so an unchanged
            // description makes no service call and no refresh.
            if (descriptionEntered == StyleDetailsModel.Description)
                return;

            // Passes only the description, with the other two update arguments null; success shows
            // the result and then refreshes the style, failure shows the failure.
            styleDetailsService.Update(CurrentStyle, null, descriptionEntered, null)
                    .Match(r =>
                            DisplayCheckResult(r, () => RefreshStyle(this)),
                        m => DisplayFailure(m));
        }

        void RefreshStyleThis()
        {
            RefreshStyle(this);
        }

        void DisplayFailureVoid(Failure m)
        {
            DisplayFailure(m);
        }

        /// <summary>
        /// Saves the style icon as the style's branding image
        /// </summary>
        void UploadLogo()
        {
            var bm = styleIconPictureBox.Image as Bitmap;
            // The first of three early exits: nothing is uploaded while the picture box still
            // holds the empty placeholder bitmap.
            if (GraphicHelpers.IsEqual(bm, emptyBmp))
            {
                return;
            }

            var logo = StyleDetailsModel.Logo;
            // With no stored logo the result is false, so any non-empty picture goes on to upload;
            // with a stored logo an identical image stops here.
            var response = logo.Match(p => GraphicHelpers.IsEqual(p, bm), () => false);
            if (response)
            {
                return;
            }

            // A null bm, from an empty picture box or an image that is not a Bitmap, gives a null
            // sequence and returns without uploading.
            var byteImage = bm?.ToSeq();
            if (byteImage == null)
            {
                return;
            }

            styleDetailsService.Update(CurrentStyle, null, null, BrandingImage.New(byteImage.Value))
                .Match(r => DisplayCheckResult(r, () => RefreshStyle(this)),
                    m => DisplayFailure(m));
        }

        void LogUploadIconSuccess((CustomStyleReturnState, StyleDetailsViewModel) m)
        {
            DisplayCheckResult(m, () => RefreshStyle(this));
        }

        void LogUploadIconFail(Failure m)
        {
            DisplayFailure(m);
        }

        void DisplayStyleSelection(CustomComboBoxItemInt m)
        {
            styleComboxBox.Items.Add(m);
        }

        /// <summary>
        /// Runs thirteen UpdateGridData calls in order, each wrapped in a Bind, so a Left at any
        /// step skips every later step and is returned. Each step ignores its input and calls
        /// UpdateGridData again, and m is only logged. On full success the result is that of the
        /// final "Reloading style sheet done" call.
        /// </summary>
        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> SetStyleOptions(IEnumerable<StyleItemViewModel> m)
        {
            LogMethodCall(m);

            var result = UpdateGridData("Reloading style sheet");

            result = result.Bind(x => PopulateStyleTable(x));
            result = result.Bind(x => PopulateChecks(x));
            result = result.Bind(x => PopulateFineTuningTable(x));
            result = result.Bind(x => UpdateGridData("Populating style options"));
            result = result.Bind(x => UpdateGridData("Populating style choices"));
            result = result.Bind(x => PopulateNeverFindTable(x));
            result = result.Bind(x => UpdateGridData("Populating wildcard choices"));
            result = result.Bind(x => UpdateGridData("Populating custom options"));
            result = result.Bind(x => PopulateWildcardTable(x));
            result = result.Bind(x => SetStyleData(x));
            result = result.Bind(x => UpdateGridData("Refreshing grids"));

            return result.Bind(x => UpdateGridData("Reloading style sheet done"));
        }

        /// <summary>
        /// Ignores m and only calls UpdateGridData with its own message; the other Populate and
        /// SetStyleData steps below work the same way.
        /// </summary>
        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> PopulateStyleTable((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Populating style table");
        }

        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> PopulateChecks((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Populating checks");
        }

        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> PopulateFineTuningTable((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Populating fine tuning table");
        }

        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> PopulateNeverFindTable((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Populating never find table");
        }

        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> PopulateWildcardTable((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Populating wildcard table");
        }

        Either<Failure, (CustomStyleReturnState, StyleFineTuning)> SetStyleData((CustomStyleReturnState, StyleFineTuning) m)
        {
            return UpdateGridData("Setting style data");
        }

        void DisplayNeverFindFailure(Failure m)
        {
            DisplayFailure(m);
        }

        private Either<Failure, IEnumerable<StyleItemViewModel>> GetStyleFineTuningInfo(StyleDefinition m)
        {
            // Fetches style items for the given style's id with null as the third argument, and
            // Map keeps only the first tuple item while passing a failure through unchanged.
            var stylesAndCheckInfo = StyleSheetEditorPresenterUtilities.FetchStyleItems(styleReaderWriterService, m.Id, null);

            return stylesAndCheckInfo.Map(x => x.Item1);
        }

        Either<Failure, IEnumerable<StyleItemViewModel>> GetWildCardStyleInfo()
        {
            // Same fetch as GetStyleFineTuningInfo but keyed by the legacyId field instead of a
            // passed style.
            var stylesAndCheckInfo = StyleSheetEditorPresenterUtilities.FetchStyleItems(styleReaderWriterService, legacyId, null);
            return stylesAndCheckInfo.Map(x => x.Item1);
        }

        /// <summary>
        /// With a logo present, asks the service to remove the branding icon and shows the result
        /// or failure. With no logo it reports a no-change state for the current style without
        /// calling the service.
        /// </summary>
        void FetchLogo()
        {
            //only if there is an icon
            if (StyleDetailsModel.Logo.IsNone)
            {
                // Passes null as the follow-up action, so no RefreshStyle callback is supplied
                // here, unlike the save paths.
                DisplayCheckResult((CustomStyleReturnStateCon.NoStyleChange(StyleDetailsModel.Style), StyleDetailsModel), null);

                return;
            }

            styleDetailsService.RemoveBrandingIcon(StyleDetailsModel, CurrentStyle)
                .Match(
                    r => DisplayCheckResult(r, null),
                    DisplayFailureVoid);
        }

        void DisplayStyleBrandingBalloonIfParent(StyleDetailsViewModel m)
        {
            // ShowParentBrandingBalloon is a pair: Item1 decides whether a balloon appears, and
            // Item2 is passed to ShowBallon anchored at the remove-icon button.
            if (m.ShowParentBrandingBalloon.Item1)
                ShowBallon(btnRemoveStyleIcon, m.ShowParentBrandingBalloon.Item2);
        }

        void ChangeResultDeleteCustomStyle((CustomStyleReturnState, StyleDetailsViewModel) m)
        {
            DisplayCheckResult(m, null);
        }

        void DeleteCustomStyleFail(Failure m)
        {
            DisplayFailure(m);
        }

        /// <summary>
        /// Only the return state is forwarded; the StyleFineTuning in Item2 is dropped.
        /// </summary>
        void FineTuningChangeResult((CustomStyleReturnState, StyleFineTuning) m)
        {
            ChangeResult(m.Item1);
        }
    }
}
